/*
 * Team selection screen. Two indices, poz1 for the player and poz2 for the opponent, each pick a
 * flag, a clothing texture and a country name from three parallel arrays. The prev and next
 * buttons step each index through 0 to 30 with wraparound, skipping the index the other side
 * holds. Start lays out the GUI textures and texts and sets the two character animations' wrap
 * modes. Update copies the current picks onto the flags, the two player models and the name labels
 * every frame. The advance button stores both indices in PlayerPrefs and loads the instructions
 * scene.
 */
using UnityEngine;

[System.Serializable]
public class controlUnit : MonoBehaviour {

public Texture prev;
public Texture next;

/// <summary>
/// Indices into flags1, clothes1 and country. The buttons keep them within 0 to 30, so each array
/// needs at least 31 entries. If the two start out different, button presses never make them equal.
/// </summary>
public int poz1;
public int poz2;

public Texture[] flags1;
public Texture[] clothes1;
public string[] country;

public Texture advance;

public virtual void Start () {
	
	// player repeats its clip, while player2 plays its clip forward and then backward.
	GameObject.Find("player").animation.wrapMode=WrapMode.Loop;
	GameObject.Find("player2").animation.wrapMode=WrapMode.PingPong;
	
	var t=Screen.width*0.25f;
	var p=GameObject.Find("selectTeam").guiTexture.pixelInset;
	p.width=t;
	GameObject.Find("selectTeam").guiTexture.pixelInset=p;
	
	var h=Screen.height*0.15f;
	var p1=GameObject.Find("selectTeam").guiTexture.pixelInset;
	p1.height=h;
	GameObject.Find("selectTeam").guiTexture.pixelInset=p1;
	
	var x=Screen.width*0.06f;
	var p2=GameObject.Find("selectTeam").guiTexture.pixelInset;
	p2.x=x;
	GameObject.Find("selectTeam").guiTexture.pixelInset=p2;
	
	var y=Screen.height*0.8f;
	var p3=GameObject.Find("selectTeam").guiTexture.pixelInset;
	p3.y=y;
	GameObject.Find("selectTeam").guiTexture.pixelInset=p3;
	
	var t1=Screen.width*0.25f;
	var p4=GameObject.Find("opponent").guiTexture.pixelInset;
	p4.width=t1;
	GameObject.Find("opponent").guiTexture.pixelInset=p4;
	
	var h1=Screen.height*0.15f;
	var p41=GameObject.Find("opponent").guiTexture.pixelInset;
	p41.height=h1;
	GameObject.Find("opponent").guiTexture.pixelInset=p41;
	
	var x1=Screen.width*0.72f;
	var p42=GameObject.Find("opponent").guiTexture.pixelInset;
	p42.x=x1;
	GameObject.Find("opponent").guiTexture.pixelInset=p42;
	
	var y1=Screen.height*0.8f;
	var p43=GameObject.Find("opponent").guiTexture.pixelInset;
	p43.y=y1;
	GameObject.Find("opponent").guiTexture.pixelInset=p43;
	
	var t2=Screen.width*0.17f;
	var p44=GameObject.Find("flag1").guiTexture.pixelInset;
	p44.width=t2;
	GameObject.Find("flag1").guiTexture.pixelInset=p44;
	
	var h2=Screen.height*0.15f;
	var p45=GameObject.Find("flag1").guiTexture.pixelInset;
	p45.height=h2;
	GameObject.Find("flag1").guiTexture.pixelInset=p45;
	
	var x2=Screen.width*0.08f;
	var p46=GameObject.Find("flag1").guiTexture.pixelInset;
	p46.x=x2;
	GameObject.Find("flag1").guiTexture.pixelInset=p46;
	
	var y2=Screen.height*0.405f;
	var p47=GameObject.Find("flag1").guiTexture.pixelInset;
	p47.y=y2;
	GameObject.Find("flag1").guiTexture.pixelInset=p47;
	
	var t3=Screen.width*0.17f;
	var p48=GameObject.Find("flag2").guiTexture.pixelInset;
	p48.width=t3;
	GameObject.Find("flag2").guiTexture.pixelInset=p48;
	
	var h3=Screen.height*0.15f;
	var p49=GameObject.Find("flag2").guiTexture.pixelInset;
	p49.height=h3;
	GameObject.Find("flag2").guiTexture.pixelInset=p49;
	
	var x3=Screen.width*0.75f;
	var p50=GameObject.Find("flag2").guiTexture.pixelInset;
	p50.x=x3;
	GameObject.Find("flag2").guiTexture.pixelInset=p50;

	var y3=Screen.height*0.405f;
	var p51=GameObject.Find("flag2").guiTexture.pixelInset;
	p51.y=y3;
	GameObject.Find("flag2").guiTexture.pixelInset=p51;
	
	var x4=Screen.width*0.175f;
	// pixelOffset is read as a struct copy, edited, and assigned back, the same way pixelInset is
	// handled above.
	var p52=GameObject.Find("you").guiText.pixelOffset;
	p52.x=x4;
	GameObject.Find("you").guiText.pixelOffset=p52;
	
	var y4=Screen.height*0.75f;
	var p53=GameObject.Find("you").guiText.pixelOffset;
	p53.y=y4;
	GameObject.Find("you").guiText.pixelOffset=p53;
	
	// The font size scales with screen height and the cast truncates. A 720-pixel-high screen, for
	// example, gives 28.8, which becomes 28.
	GameObject.Find("you").guiText.fontSize=(int)(Screen.height*0.04f);
	
	var x5=Screen.width*0.84f;
	var p54=GameObject.Find("opponentTxt").guiText.pixelOffset;
	p54.x=x5;
	GameObject.Find("opponentTxt").guiText.pixelOffset=p54;
	
	var y5=Screen.height*0.75f;
	var p55=GameObject.Find("opponentTxt").guiText.pixelOffset;
	p55.y=y5;
	GameObject.Find("opponentTxt").guiText.pixelOffset=p55;
	
	GameObject.Find("opponentTxt").guiText.fontSize=(int)(Screen.height*0.04f);
	
}

public virtual void Update() {

	// These are reassigned every frame, so a change to poz1 or poz2 made in OnGUI shows on the
	// next frame.
	GameObject.Find("flag1").guiTexture.texture=flags1[poz1];
	GameObject.Find("flag2").guiTexture.texture=flags1[poz2];
	GameObject.Find("new_player").renderer.material.mainTexture=clothes1[poz1];
	GameObject.Find("new_player2").renderer.material.mainTexture=clothes1[poz2];
	GameObject.Find("you").guiText.text=country[poz1];
	GameObject.Find("opponentTxt").guiText.text=country[poz2];

}

public virtual void OnGUI () {

  GUI.backgroundColor = new Color (0.0f, 0.0f, 0.0f, 0.0f);
  	
	
	if (GUI.Button (new Rect (Screen.width*0.74f, Screen.height*0.67f, Screen.width*0.2f, Screen.width*0.18f), advance)) {
		// Both picks are stored under the keys poz1 and poz2, and Save writes them out before the
		// scene changes.
		PlayerPrefs.SetInt("poz1", poz1);
		PlayerPrefs.SetInt("poz2", poz2);
		PlayerPrefs.Save();
		Application.LoadLevel("instructions");
	}
	
	// The prev and next buttons for the same side are chained with else-if, so at most one of them
	// changes poz1 per OnGUI call.
	if(GUI.Button (new Rect (Screen.width*0.12f, Screen.height*0.35f, Screen.width*0.1f, Screen.height*0.1f), prev)) {
	  if(poz1>0) {
	   // If one step would land on the opponent's index, poz1 jumps two instead. For example, poz1
	   // 5 with poz2 4 gives 3. With poz1 1 and poz2 0, the jump would reach -1, so poz1 wraps to
	   // 30.
	   if(poz1-1!=poz2)
	    poz1-=1;
	   else {
	     if(poz1-2<0)
	       poz1=30;
	     else
	       poz1-=2;
	   }  
	  }
	  else {
	    // From 0, poz1 wraps to 30, or to 29 if the opponent already holds 30.
	    if(poz2!=30)
	     poz1=30;
	    else
             poz1=29;
	  }
	}
	else if(GUI.Button (new Rect (Screen.width*0.12f, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.1f), next)) {
	  if(poz1<30) {
	   if(poz1+1!=poz2)
	    poz1+=1;
	   else {
	     // This mirrors prev. poz1 29 with poz2 30 would reach 31 after the jump, so it wraps to
	     // 0. From 30, poz1 wraps to 0, or to 1 if the opponent holds 0.
	     if(poz1+2>30)
	       poz1=0;
	     else
	       poz1+=2;
	   }  
	  }
	  else {
	    if(poz2!=0)
	     poz1=0;
	    else
             poz1=1;
	  }
	}
	 
	// The same stepping and wrapping rules apply to poz2, skipping over poz1.
	if(GUI.Button (new Rect (Screen.width*0.78f, Screen.height*0.35f, Screen.width*0.1f, Screen.height*0.1f), prev)) {
	  if(poz2>0) {
	   if(poz2-1!=poz1)
	    poz2-=1;
	   else {
	     if(poz2-2<0)
	       poz2=30;
	     else
	       poz2-=2;
	   }
	  }
	  else {
	    if(poz1!=30)
	     poz2=30;
	    else
             poz2=29;
	  } 
	}
	else if(GUI.Button (new Rect (Screen.width*0.78f, Screen.height*0.6f, Screen.width*0.1f, Screen.height*0.1f), next)) {
	  if(poz2<30) {
	   if(poz2+1!=poz1)
	    poz2+=1;
	   else {
	     if(poz2+2>30)
	       poz2=0;
	     else
	       poz2+=2;
	   }  
	  }
	  else {
	    if(poz1!=0)
	     poz2=0;
	    else
             poz2=1;
	  }
	}
	
}

public virtual void Main () {

}
}
