/*
 * Main menu. A more button on the lower left opens an external web page and logs a More Games
 * screen view through GoogleAnalytics. A play button on the lower right loads the preGame scene.
 * Main stretches background1 over the screen and places the titlu texture, with its size and
 * position given as screen fractions.
 */
using UnityEngine;

[System.Serializable]
public class controlUnit1 : MonoBehaviour {

public Texture play;
public Texture more;

public virtual void OnGUI () {

  GUI.backgroundColor = new Color (0.0f, 0.0f, 0.0f, 0.0f);
  	
	if(GUI.Button (new Rect (Screen.width*0, Screen.height*0.6f, Screen.width*0.45f, Screen.height*0.3f), more)) {
		Application.OpenURL("http://www.cysavik.example/android.php");
		GoogleAnalytics.instance.LogScreen("More Games");
	}
	
	
	// Its width of 45% starting at 60% reaches 105% of the screen width, so part of the button
	// lies past the right edge.
	if(GUI.Button (new Rect (Screen.width*0.6f, Screen.height*0.6f, Screen.width*0.45f, Screen.height*0.2f), play)) {
		Application.LoadLevel("preGame");
	}
}

public virtual void Main () {
	
	var w=Screen.width;
	var p=GameObject.Find("background1").guiTexture.pixelInset;
	p.width=w;
	GameObject.Find("background1").guiTexture.pixelInset=p;
	
	var h=Screen.height;
	var p1=GameObject.Find("background1").guiTexture.pixelInset;
	p1.height=h;
	GameObject.Find("background1").guiTexture.pixelInset=p1;
	
	var t=0;
	var p2=GameObject.Find("background1").guiTexture.pixelInset;
	p2.y=t;
	GameObject.Find("background1").guiTexture.pixelInset=p2;
	
	var t1=0;
	var p3=GameObject.Find("background1").guiTexture.pixelInset;
	p3.x=t1;
	GameObject.Find("background1").guiTexture.pixelInset=p3;
	
	
	// titlu is 60% wide and starts at 20%, so it is centred horizontally. Vertically it starts at
	// half the screen height.
	var t12=Screen.width*0.6f;
	var p312=GameObject.Find("titlu").guiTexture.pixelInset;
	p312.width=t12;
	GameObject.Find("titlu").guiTexture.pixelInset=p312;
	
	var t13=Screen.height*0.4f;
	var p313=GameObject.Find("titlu").guiTexture.pixelInset;
	p313.height=t13;
	GameObject.Find("titlu").guiTexture.pixelInset=p313;
	
	var t14=Screen.width*0.2f;
	var p314=GameObject.Find("titlu").guiTexture.pixelInset;
	p314.x=t14;
	GameObject.Find("titlu").guiTexture.pixelInset=p314;
	
	var t15=Screen.height*0.5f;
	var p315=GameObject.Find("titlu").guiTexture.pixelInset;
	p315.y=t15;
	GameObject.Find("titlu").guiTexture.pixelInset=p315;

}
}
