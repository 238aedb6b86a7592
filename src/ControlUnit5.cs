/*
 * Shows an instruction screen that moves on to the game scene in one of two ways: by itself once
 * more than five seconds have passed since the scene loaded, or when the skip button in the
 * top-right corner is pressed. Main sizes background1 to the full screen. It then places the
 * Instructions, instructions1, instructions2, tilt and instructions3 textures as fractions of the
 * screen width and height, so the layout scales with resolution.
 */
using UnityEngine;

[System.Serializable]
public class ControlUnit5 : MonoBehaviour {

public Texture skip;
public float timp;

public virtual void Update() {
	// This is checked every frame. timeSinceLevelLoad restarts with each scene load, so the
	// five-second wait starts over whenever this scene is entered.
	if(Time.timeSinceLevelLoad>5) {
		Application.LoadLevel("game");
	}
}

public virtual void OnGUI () {

  GUI.backgroundColor = new Color (0.0f, 0.0f, 0.0f, 0.0f);
  	
  
	// The negative y puts the top 4% of the screen height of the button above the top edge. At
	// 1080 pixels high, for example, it starts at -43.2 and is 324 tall, so its visible part runs
	// down to about 281.
	if(GUI.Button(new Rect(Screen.width*0.75f, -Screen.height*0.04f, Screen.width*0.25f, Screen.height*0.3f), skip)) {
		Application.LoadLevel("game");
	}
	
}

public virtual void Main () {
	
	var w=Screen.width;
	// The background's width and height are set to the screen size and its offset to zero. Each
	// field goes through its own read, edit and write-back of the pixelInset struct copy so that
	// the change reaches the texture.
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
	
	
	// Instructions is 54% wide and starts at 23%, which leaves 23% on each side, so it is centred
	// horizontally.
	var t12=Screen.width*0.54f;
	var p312=GameObject.Find("Instructions").guiTexture.pixelInset;
	p312.width=t12;
	GameObject.Find("Instructions").guiTexture.pixelInset=p312;
	
	var t13=Screen.height*0.25f;
	var p313=GameObject.Find("Instructions").guiTexture.pixelInset;
	p313.height=t13;
	GameObject.Find("Instructions").guiTexture.pixelInset=p313;
	
	var t14=Screen.width*0.23f;
	var p314=GameObject.Find("Instructions").guiTexture.pixelInset;
	p314.x=t14;
	GameObject.Find("Instructions").guiTexture.pixelInset=p314;
	
	var t15=Screen.height*0.7f;
	var p315=GameObject.Find("Instructions").guiTexture.pixelInset;
	p315.y=t15;
	GameObject.Find("Instructions").guiTexture.pixelInset=p315;
	
	
	var t16=Screen.width*0.45f;
	// instructions1 starts at 5% of the width and is 45% wide, so it ends at 50%.
	var p316=GameObject.Find("instructions1").guiTexture.pixelInset;
	p316.width=t16;
	GameObject.Find("instructions1").guiTexture.pixelInset=p316;
	
	var t17=Screen.height*0.45f;
	var p317=GameObject.Find("instructions1").guiTexture.pixelInset;
	p317.height=t17;
	GameObject.Find("instructions1").guiTexture.pixelInset=p317;
	
	var t18=Screen.width*0.05f;
	var p318=GameObject.Find("instructions1").guiTexture.pixelInset;
	p318.x=t18;
	GameObject.Find("instructions1").guiTexture.pixelInset=p318;
	
	var t19=Screen.height*0.3f;
	var p319=GameObject.Find("instructions1").guiTexture.pixelInset;
	p319.y=t19;
	GameObject.Find("instructions1").guiTexture.pixelInset=p319;
	
	
	var t20=Screen.width*0.4f;
	var p320=GameObject.Find("instructions2").guiTexture.pixelInset;
	p320.width=t20;
	GameObject.Find("instructions2").guiTexture.pixelInset=p320;
	
	var t21=Screen.height*0.1f;
	var p321=GameObject.Find("instructions2").guiTexture.pixelInset;
	p321.height=t21;
	GameObject.Find("instructions2").guiTexture.pixelInset=p321;
	
	var t22=Screen.width*0.08f;
	var p322=GameObject.Find("instructions2").guiTexture.pixelInset;
	p322.x=t22;
	GameObject.Find("instructions2").guiTexture.pixelInset=p322;
	
	var t23=Screen.height*0.2f;
	var p323=GameObject.Find("instructions2").guiTexture.pixelInset;
	p323.y=t23;
	GameObject.Find("instructions2").guiTexture.pixelInset=p323;
	
	
	// tilt starts at 55% of the width, to the right of where instructions1 ends at 50%.
	var t24=Screen.width*0.38f;
	var p324=GameObject.Find("tilt").guiTexture.pixelInset;
	p324.width=t24;
	GameObject.Find("tilt").guiTexture.pixelInset=p324;
	
	var t25=Screen.height*0.5f;
	var p325=GameObject.Find("tilt").guiTexture.pixelInset;
	p325.height=t25;
	GameObject.Find("tilt").guiTexture.pixelInset=p325;
	
	var t26=Screen.width*0.55f;
	var p326=GameObject.Find("tilt").guiTexture.pixelInset;
	p326.x=t26;
	GameObject.Find("tilt").guiTexture.pixelInset=p326;
	
	var t27=Screen.height*0.27f;
	var p327=GameObject.Find("tilt").guiTexture.pixelInset;
	p327.y=t27;
	GameObject.Find("tilt").guiTexture.pixelInset=p327;
	
	
	var t28=Screen.width*0.25f;
	var p328=GameObject.Find("instructions3").guiTexture.pixelInset;
	p328.width=t28;
	GameObject.Find("instructions3").guiTexture.pixelInset=p328;
	
	var t29=Screen.height*0.1f;
	var p329=GameObject.Find("instructions3").guiTexture.pixelInset;
	p329.height=t29;
	GameObject.Find("instructions3").guiTexture.pixelInset=p329;
	
	// instructions3 spans 64% to 89% of the width. It has the same 20% y and 10% height as
	// instructions2, so the two sit on one row.
	var t30=Screen.width*0.64f;
	var p330=GameObject.Find("instructions3").guiTexture.pixelInset;
	p330.x=t30;
	GameObject.Find("instructions3").guiTexture.pixelInset=p330;

	var t31=Screen.height*0.2f;
	var p331=GameObject.Find("instructions3").guiTexture.pixelInset;
	p331.y=t31;
	GameObject.Find("instructions3").guiTexture.pixelInset=p331;

}
}
