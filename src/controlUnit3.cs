/*
 * Shows the end-of-match results screen and two buttons, one for a more-games page and one that
 * returns to preGame. The results panel is centred and shows the team names looked up in countries
 * by the saved indices poz1 and poz2, their scores puncte2 and puncte1, and the winner line held
 * in state. Main stretches the background1 texture over the whole screen and sets state from the
 * saved scores, and OnGUI reads state on every frame.
 */
using UnityEngine;

[System.Serializable] 
public class controlUnit3 : MonoBehaviour {
	public string[] countries;
	public string state;
	public Texture play;
	public Texture more;
	public Font myFont;
	
	void  OnGUI (){
		GUI.skin.font = myFont;
		// Font size scales with screen height, so on a 1080-pixel-high screen it is 54.
		GUI.skin.box.fontSize = (int)(Screen.height*0.05f);
		GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.1f,Screen.width*0.6f,Screen.height*0.6f),"");
		GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.1f,Screen.width*0.6f,Screen.height*0.6f),"");
		GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.1f,Screen.width*0.6f,Screen.height*0.6f),"");
		GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.1f,Screen.width*0.6f,Screen.height*0.6f),"");
		// Team poz1 is shown next to puncte2 and team poz2 next to puncte1, and both indices must
		// be valid positions in countries.
		GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.1f,Screen.width*0.6f,Screen.height*0.6f),"\n\n\n Results \n\n"+countries[PlayerPrefs.GetInt("poz1")]+" "+PlayerPrefs.GetInt("puncte2")+" - "+PlayerPrefs.GetInt("puncte1")+" "+countries[PlayerPrefs.GetInt("poz2")]+" \n \n \n"+state);
		GUI.backgroundColor = new Color(0,0,0,0);
		
		if (GUI.Button(new Rect(Screen.width*0,Screen.height*0.65f,Screen.width*0.45f,Screen.height*0.3f),more)) {
			Application.OpenURL("http://www.studio.example/android.php");
			GoogleAnalytics.instance.LogScreen("More Games");
		}
		if (GUI.Button(new Rect(Screen.width*0.6f,Screen.height*0.65f,Screen.width*0.45f,Screen.height*0.2f),play)) {
			Application.LoadLevel("preGame");
		}
		
		
	}
	
	
	void  Main (){
		// pixelInset is a struct, so each change is made on a copy and then written back.
		Rect inset = GameObject.Find("background1").guiTexture.pixelInset;
		inset.width = Screen.width;
		GameObject.Find("background1").guiTexture.pixelInset = inset;
		
		inset = GameObject.Find("background1").guiTexture.pixelInset;
		inset.height = Screen.height;
		GameObject.Find("background1").guiTexture.pixelInset = inset;
		
		inset = GameObject.Find("background1").guiTexture.pixelInset;
		inset.y = 0;
		GameObject.Find("background1").guiTexture.pixelInset = inset;
		
		inset = GameObject.Find("background1").guiTexture.pixelInset;
		inset.x = 0;
		GameObject.Find("background1").guiTexture.pixelInset = inset;
		
		// A tie counts as a Player2 win because equal scores pass the >= test.
		if (PlayerPrefs.GetInt("puncte1") >= PlayerPrefs.GetInt("puncte2")) {
			state = "Player2 won the game!";
		}else {
			state = "Player1 won the game!";
		}
	}
	
}
