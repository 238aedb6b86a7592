/*
 * Draws two image buttons with transparent backgrounds, no on the lower left and yes on the lower
 * right. Main stretches background1 over the whole screen and places FbShare in the lower middle,
 * using fractions of the screen size.
 */
using UnityEngine;

[System.Serializable]
public class ControlUnit4 : MonoBehaviour {

public Texture no;
public Texture yes;

public virtual void OnGUI () {

  // A fully transparent background colour hides the default button frame, so only the texture
  // shows.
  GUI.backgroundColor = new Color (0.0f, 0.0f, 0.0f, 0.0f);
  	
  	
	if (GUI.Button (new Rect (Screen.width*0.1f, Screen.height*0.6f, Screen.width*0.3f, Screen.height*0.25f), no)) {
	
	}
	
	if(GUI.Button (new Rect (Screen.width*0.6f, Screen.height*0.6f, Screen.width*0.3f, Screen.height*0.25f), yes)) {
	
	}

}

public virtual void Main () {
	
	var w=Screen.width;
	// pixelInset is a Rect struct, so the value read here is a copy. It is edited and then
	// assigned back, because changing only the copy would leave the GUITexture as it was.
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
	
	
	
	// FbShare spans 80% of the width starting at 10%. On a 1280-pixel-wide screen, for example, it
	// is 1024 pixels wide and starts at x 128.
	var t12=Screen.width*0.8f;
	var p312=GameObject.Find("FbShare").guiTexture.pixelInset;
	p312.width=t12;
	GameObject.Find("FbShare").guiTexture.pixelInset=p312;
	
	var t13=Screen.height*0.3f;
	var p313=GameObject.Find("FbShare").guiTexture.pixelInset;
	p313.height=t13;
	GameObject.Find("FbShare").guiTexture.pixelInset=p313;
	
	var t14=Screen.width*0.1f;
	var p314=GameObject.Find("FbShare").guiTexture.pixelInset;
	p314.x=t14;
	GameObject.Find("FbShare").guiTexture.pixelInset=p314;
	
	var t15=Screen.height*0.6f;
	var p315=GameObject.Find("FbShare").guiTexture.pixelInset;
	p315.y=t15;
	GameObject.Find("FbShare").guiTexture.pixelInset=p315;
	
}
}
