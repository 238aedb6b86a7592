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
		GUI.skin.box.fontSize = (int)(Screen.height*0.05f);
		GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.1f,Screen.width*0.6f,Screen.height*0.6f),"");
		GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.1f,Screen.width*0.6f,Screen.height*0.6f),"");
		GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.1f,Screen.width*0.6f,Screen.height*0.6f),"");
		GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.1f,Screen.width*0.6f,Screen.height*0.6f),"");
		// Names and scores are paired crosswise: "poz1" goes with "puncte2" and "poz2" with
		// "puncte1". Both stored indices must be inside countries, because this runs on every GUI
		// event.
		GUI.Box(new Rect(Screen.width*0.2f,Screen.height*0.1f,Screen.width*0.6f,Screen.height*0.6f),"\n\n\n Results \n\n"+countries[PlayerPrefs.GetInt("poz1")]+" "+PlayerPrefs.GetInt("puncte2")+" - "+PlayerPrefs.GetInt("puncte1")+" "+countries[PlayerPrefs.GetInt("poz2")]+" \n \n \n"+state);
		// A clear background makes the buttons drawn below show only their textures.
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
		int lol = Screen.width;
		// pixelInset is a Rect struct, so each block copies it, changes one field and writes it
		// back. The result is an inset at (0,0) that is screen-sized.
		Rect lol2 = GameObject.Find("background1").guiTexture.pixelInset;
		lol2.width = lol;
		GameObject.Find("background1").guiTexture.pixelInset = lol2;
		
		int lol3 = Screen.height;
		Rect lol4 = GameObject.Find("background1").guiTexture.pixelInset;
		lol4.height = lol3;
		GameObject.Find("background1").guiTexture.pixelInset = lol4;
		
		int lol5 = 0;
		Rect lol6 = GameObject.Find("background1").guiTexture.pixelInset;
		lol6.y = lol5;
		GameObject.Find("background1").guiTexture.pixelInset = lol6;
		
		int lol7 = 0;
		Rect lol8 = GameObject.Find("background1").guiTexture.pixelInset;
		lol8.x = lol7;
		GameObject.Find("background1").guiTexture.pixelInset = lol8;
		
		// A tie shows the Player2 message, because the comparison is >=.
		if (PlayerPrefs.GetInt("puncte1") >= PlayerPrefs.GetInt("puncte2")) {
			state = "Player2 won the game!";
		}else {
			state = "Player1 won the game!";
		}
	}
	
}
