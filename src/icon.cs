/*
 * Runs a rotating cross-promotion display that survives scene loads. GetData downloads a
 * '|'-separated list of six entries, each made of an icon link, a large image link and a store
 * link, then fetches every icon and large image into ab and bigImage. On the preloader scene,
 * OnGUI shows all six icons for about eight seconds and then loads menu. On other scenes it shows
 * one icon at a scene-specific position, switches to the next every seven seconds, and on click
 * opens a full-screen image that pauses the game.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class icon : MonoBehaviour {

	public Texture[] ab = new Texture[6];
	public string[] imageLink = new string[6];
	public string[] bigImageLink = new string[6];
	public Texture[] bigImage = new Texture[6];
	public string[] marketLink = new string[6];
	public float timp = 7;
	public float pozitiaY = Screen.height*0.65f;
	public float pozitiaX = Screen.width*0.8f;
	public bool show;
	public Texture2D background;
	public Texture2D close;
	public Texture curIcon;
	public Texture curBigImage;
	public int ran;
	public string numejoc = "";
	public Texture prBackground;
	public float timp1;
	public bool accesat;
	public WWW[] getimage = new WWW[6];
	public WWW[] getinter = new WWW[6];

	void Awake () {
		DontDestroyOnLoad(gameObject);
	}
	void  Start (){
		StartCoroutine(GetData());
	}
	
	
	
	void  OnGUI (){
		if (Application.loadedLevelName == "preloader") {
			// Counts time spent on the preloader, and accesat makes the menu load run only once.
			timp1 += Time.deltaTime;
			if (timp1 > 8) {
				// Setting timp to 7 makes the first icon change happen as soon as the next scene's
				// OnGUI adds any time.
				timp = 7;
				if (!accesat) {
					accesat = true;
					Application.LoadLevel ("menu");
				}
			}
			GUI.backgroundColor = new Color(0,0,0,0);
			GUI.Box(new Rect(Screen.width*0.15f,Screen.height*0.77f,Screen.width*0.7f, Screen.height*0.2f), prBackground);
			if (GUI.Button (new Rect(Screen.width*0.5f-Screen.height*0.125f, Screen.height*0.45f, Screen.height*0.3f, Screen.height*0.3f), ab[0])) {
				// Each preloader button takes the analytics label from its large image link, using
				// the name between the last '/' and ".jpg", then opens the matching store link.
				numejoc = bigImageLink[0].Substring(bigImageLink[0].LastIndexOf("/")+1,bigImageLink[0].LastIndexOf(".jpg")-bigImageLink[0].LastIndexOf("/")-1);
				GoogleAnalytics.instance.LogScreen ("Preloader: " + numejoc);
				Application.OpenURL ("" + marketLink[0]);
			}
			
			if (GUI.Button (new Rect(Screen.width*0.5f-Screen.height*0.125f, Screen.height*0.14f, Screen.height*0.3f, Screen.height*0.3f), ab[1])) {
				numejoc = bigImageLink[1].Substring(bigImageLink[1].LastIndexOf("/")+1,bigImageLink[1].LastIndexOf(".jpg")-bigImageLink[1].LastIndexOf("/")-1);
				GoogleAnalytics.instance.LogScreen ("Preloader: " + numejoc);
				Application.OpenURL ("" + marketLink[1]);
			}
			
			if (GUI.Button (new Rect(Screen.width*0.19f, Screen.height*0.14f, Screen.height*0.3f, Screen.height*0.3f), ab[2])) {
				numejoc = bigImageLink[2].Substring(bigImageLink[2].LastIndexOf("/")+1,bigImageLink[2].LastIndexOf(".jpg")-bigImageLink[2].LastIndexOf("/")-1);
				GoogleAnalytics.instance.LogScreen ("Preloader: " + numejoc);
				Application.OpenURL ("" + marketLink[2]);
			}
			
			if (GUI.Button (new Rect(Screen.width*0.19f, Screen.height*0.45f, Screen.height*0.3f, Screen.height*0.3f), ab[3])) {
				numejoc = bigImageLink[3].Substring(bigImageLink[3].LastIndexOf("/")+1,bigImageLink[3].LastIndexOf(".jpg")-bigImageLink[3].LastIndexOf("/")-1);
				GoogleAnalytics.instance.LogScreen ("Preloader: " + numejoc);
				Application.OpenURL ("" + marketLink[3]);
			}
			
			if (GUI.Button (new Rect(Screen.width*0.65f, Screen.height*0.14f, Screen.height*0.3f, Screen.height*0.3f), ab[4])) {
				numejoc = bigImageLink[4].Substring(bigImageLink[4].LastIndexOf("/")+1,bigImageLink[4].LastIndexOf(".jpg")-bigImageLink[4].LastIndexOf("/")-1);
				GoogleAnalytics.instance.LogScreen ("Preloader: " + numejoc);
				Application.OpenURL ("" + marketLink[4]);
			}
			
			if (GUI.Button (new Rect(Screen.width*0.65f, Screen.height*0.45f, Screen.height*0.3f, Screen.height*0.3f), ab[5])) {
				numejoc = bigImageLink[5].Substring(bigImageLink[5].LastIndexOf("/")+1,bigImageLink[5].LastIndexOf(".jpg")-bigImageLink[5].LastIndexOf("/")-1);
				GoogleAnalytics.instance.LogScreen ("Preloader: " + numejoc);
				Application.OpenURL ("" + marketLink[5]);
			}
		} else {
			// Scenes not listed keep the position from the last matching scene, or the initial
			// field values.
			if (Application.loadedLevelName == "menu" || Application.loadedLevelName == "garage") {
				pozitiaY = Screen.height*0.1f;
				pozitiaX = Screen.width*0.8f;
			}else if (Application.loadedLevelName == "preGame"){
				pozitiaY = Screen.height*0.01f;
				pozitiaX = Screen.width*0.42f;
			}else if (Application.loadedLevelName == "instructions"){
				pozitiaY = Screen.height*0.03f;
				pozitiaX = Screen.width*0.12f;
			}else if (Application.loadedLevelName == "game"){
				pozitiaY = Screen.height*0.02f;
				pozitiaX = Screen.width*0.37f;
			}else if (Application.loadedLevelName == "afterGame"){
				pozitiaX = Screen.width*0.65f;
				pozitiaY = Screen.height*0.45f;
			}

			timp += Time.deltaTime;
			if (timp > 7) {
				timp = 0;
				// ran cycles from 0 to 5 and then wraps back to 0, so each entry is shown for
				// seven seconds in turn.
				if (ran<5) ran++; else ran = 0;
				curIcon = ab[ran];
				curBigImage = bigImage[ran];
				if (!string.IsNullOrEmpty(bigImageLink[ran]))
					numejoc = bigImageLink[ran].Substring(bigImageLink[ran].LastIndexOf("/")+1,bigImageLink[ran].LastIndexOf(".jpg")-bigImageLink[ran].LastIndexOf("/")-1);
			}
			
			// Nothing is drawn until the current slot has an icon link, so the promo stays hidden
			// before GetData has filled it in.
			if (!string.IsNullOrEmpty (imageLink [ran])) {
				GUI.backgroundColor = new Color (0, 0, 0, 0);
				if (GUI.Button (new Rect (pozitiaX, pozitiaY, Screen.height * 0.2f, Screen.height * 0.2f), curIcon)) {
					show = true;
				}
				if (show){
					GUI.depth=-30;
					// The game stays paused while the large image is open, and both the close
					// button and a click on the image set timeScale back to 1.
					Time.timeScale = 0;

					if (GUI.Button (new Rect(Screen.width*0.9f,Screen.height*0, Screen.width*0.08f, Screen.width*0.08f), close)) {
						show = false;
						Time.timeScale = 1;
					}
					GUI.skin.box.alignment = TextAnchor.UpperLeft;
					GUI.Box(new Rect(-Screen.width*0.1f,-Screen.height*0.1f,Screen.width*1.5f,Screen.height*1.5f),background);
					if (GUI.Button(new Rect(Screen.width*0,Screen.height*0,Screen.width*1,Screen.height*1),curBigImage)) {
						Time.timeScale = 1;
						GoogleAnalytics.instance.LogScreen ("Interstitial: " + numejoc);
						Application.OpenURL (""+marketLink[ran]);
						show = false;
					}
					// The close texture is drawn again after the full-screen image so it stays
					// visible on top of it.
					GUI.Box(new Rect(Screen.width*0.9f,Screen.height*0, Screen.width*0.08f, Screen.width*0.08f), close);
				}
			}
		}
	}
	
	IEnumerator  GetData (){
		WWW reply = new WWW("http://studio.example/ads-full.php?market_id=com.studio.worldCup2014&platform=unity");
		yield return reply;
		
		// The trailing '|' gives the last field a terminator, so "a|b|c" becomes "a|b|c|" and the
		// third read still finds one.
		string myText = reply.text+"|";
		
		for (int i=0; i<=5; i++){
			imageLink[i] = myText.Substring(0,myText.IndexOf("|"));
			myText = myText.Substring(myText.IndexOf("|")+1);
			bigImageLink[i] = myText.Substring(0,myText.IndexOf("|"));
			myText = myText.Substring(myText.IndexOf("|")+1);
			marketLink[i] = myText.Substring(0,myText.IndexOf("|"));
			myText = myText.Substring(myText.IndexOf("|")+1);
			
		}
		
		for (int k=0;k<=5;k++){
			// All six downloads start before any is awaited, so they run together, and the waits
			// below then finish in order.
			getimage[k] = new WWW(""+imageLink[k]);
		}
		
		for (int l=0;l<=5;l++){
			yield return getimage[l];
		}
		
		for (int m=0;m<=5;m++){
			ab[m] = getimage[m].texture;
		}
		
		for (int n=0;n<=5;n++){
			getinter[n] = new WWW(""+bigImageLink[n]);
			
		}
		
		for (int o=0;o<=5;o++){
			yield return getinter[o];
		}
		
		for (int p=0;p<=5;p++){
			bigImage[p] = getinter[p].texture;
		}
	}
}
