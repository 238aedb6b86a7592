/*
 * Provides the exit prompt and an optional promotional banner inside it, and the object is kept
 * alive across scene loads. Start downloads a text reply from website, splits it at '|' into an
 * image link, an ad link and a show flag, then downloads the image. In OnGUI, a show flag of "0"
 * or empty gives a plain yes/no prompt, and any other value adds a background and a clickable
 * banner. Pausing through Escape or the exit button sets timeScale to 0 and sets sure, and "no"
 * resumes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] 
public class exit : MonoBehaviour {
	public Texture2D t;
	public Texture2D yes;
	public Texture2D no;
	public bool sure;
	public string website;
	public string myText;
	public int start;
	public int end;
	public string imageLink;
	public string adLink;
	public string showLink;
	public Texture2D imagine;
	public Texture2D backg;
	public string numejoc = "";

	void Awake () {
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// Expects a reply shaped like "img.jpg|link|flag". If a separator is missing, the coroutine
	/// stops and showLink stays empty, which keeps the plain prompt.
	/// </summary>
	IEnumerator  Start (){
		if (PlayerPrefs.GetInt("showAds") == 1) {
			AdMobAndroid.init ("YOUR_ADMOB_APP_ID");
			AdMobAndroid.requestInterstital ("YOUR_ADMOB_INTERSTITIAL_ID");
		}
		WWW reply = new WWW(website);
		yield return reply;
		myText = reply.text;
		start = 0;
		end = myText.IndexOf("|");
		if (end < 0) yield break;
		imageLink = myText.Substring(start,end);
		myText = myText.Substring(end+1);
		
		WWW banner = new WWW(imageLink);
		yield return banner;
		start = 0;
		end = myText.IndexOf("|");
		if (end < 0) yield break;
		adLink = myText.Substring(start,end);
		myText = myText.Substring(end+1);
		
		// Takes the text between the last '/' and the last ".jpg", so "x/y/game.jpg" gives "game",
		// which becomes the analytics label.
		numejoc = imageLink.Substring(imageLink.LastIndexOf("/")+1,imageLink.LastIndexOf(".jpg")-imageLink.LastIndexOf("/")-1);
		showLink = myText;
		imagine = banner.texture;
	}
	
	void  Update (){
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Time.timeScale = 0;
			sure = true;
			if (PlayerPrefs.GetInt("showAds") == 1) {
				// A shown interstitial is used up, so init and a new request follow to have one
				// ready for the next pause.
				AdMobAndroid.displayInterstital ();
				AdMobAndroid.init ("YOUR_ADMOB_APP_ID");
				AdMobAndroid.requestInterstital ("YOUR_ADMOB_INTERSTITIAL_ID");
			}
		}
	}

	void  OnGUI (){
		GUI.backgroundColor = new Color(0,0,0,0);
		
		if (showLink == "0" || string.IsNullOrEmpty(showLink)) {
			if (!sure){
				if (GUI.Button(new Rect(Screen.width*0,Screen.height*0,Screen.width*0.15f,Screen.height*0.1f), t)) {
					Time.timeScale = 0;
					if (PlayerPrefs.GetInt("showAds") == 1) {
						AdMobAndroid.displayInterstital ();
						AdMobAndroid.init ("YOUR_ADMOB_APP_ID");
						AdMobAndroid.requestInterstital ("YOUR_ADMOB_INTERSTITIAL_ID");
					}
					sure = true;
				}
			}else if (sure){
				if (GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0,Screen.width*0.15f,Screen.height*0.1f), yes)) {
					Application.Quit();
				}else if (GUI.Button(new Rect(Screen.width*0.5f,Screen.height*0,Screen.width*0.15f,Screen.height*0.1f), no)) {
					Time.timeScale = 1;
					sure = false;
				}
			}
		}else{
			// In this branch the exit button stays drawn while the panel is open, and the panel is
			// drawn in each frame where that button is not clicked.
			if (GUI.Button(new Rect(Screen.width*0,Screen.height*0,Screen.width*0.15f,Screen.height*0.1f), t)) {
				Time.timeScale = 0;
				if (PlayerPrefs.GetInt("showAds") == 1) {
					AdMobAndroid.displayInterstital ();
					AdMobAndroid.init ("YOUR_ADMOB_APP_ID");
					AdMobAndroid.requestInterstital ("YOUR_ADMOB_INTERSTITIAL_ID");
				}
				sure = true;
			}else if (sure){
				GUI.depth = 0;
				// These edits change the shared skin in place, so the zero padding and offsets
				// remain for later GUI drawing.
				GUI.skin.button.stretchWidth = true;
				GUI.skin.button.stretchHeight = true;
				
				GUI.skin.box.stretchWidth = true;
				GUI.skin.box.stretchHeight = true;
				
				Vector2 offset = GUI.skin.box.contentOffset;
				offset.x = 0;
				GUI.skin.box.contentOffset = offset;
				
				offset = GUI.skin.box.contentOffset;
				offset.y = 0;
				GUI.skin.box.contentOffset = offset;
				
				GUI.skin.box.padding.top = 0;
				GUI.skin.box.padding.bottom = 0;
				GUI.skin.box.padding.left = 0;
				GUI.skin.box.padding.right = 0;
				
				GUI.skin.button.padding.top = 0;
				GUI.skin.button.padding.bottom = 0;
				GUI.skin.button.padding.left = 0;
				GUI.skin.button.padding.right = 0;
				
				offset = GUI.skin.button.contentOffset;
				offset.x = 0;
				GUI.skin.button.contentOffset = offset;
				
				offset = GUI.skin.button.contentOffset;
				offset.y = 0;
				GUI.skin.button.contentOffset = offset;
				
				GUI.skin.button.alignment = TextAnchor.UpperCenter;
				
				
				GUI.skin.box.alignment = TextAnchor.UpperCenter;
				GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0,Screen.width*0.6f,Screen.height*0.9f),backg);
				if (GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0,Screen.width*0.15f,Screen.height*0.1f), yes)) {
					Application.Quit();
				}else if (GUI.Button(new Rect(Screen.width*0.5f,Screen.height*0,Screen.width*0.15f,Screen.height*0.1f), no)) {
					Time.timeScale = 1;
					sure = false;
				}
				// The banner is centred: x is 0.5 minus 0.27 of the width and its width is 0.54,
				// so it spans 23% to 77% of the screen.
				if (GUI.Button(new Rect(Screen.width*0.5f-Screen.width*0.27f,Screen.height*0.155f,Screen.width*0.54f,Screen.height*0.7f),imagine)) {
					GoogleAnalytics.instance.LogScreen ("Banner: " + numejoc);
					Application.OpenURL(""+adLink);
				}
			}
		}
		
	}

	void  Main (){
		sure = false;
		website = "http://www.studio.example/ads.php?platform=unity&market_id=com.studio.worldCup2014";
	}
}
