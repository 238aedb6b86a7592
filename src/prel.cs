/*
 * Marks the preloader as shown in PlayerPrefs and destroys a fixed set of scene objects looked up
 * by name.
 */
using UnityEngine;

[System.Serializable]
public class prel : MonoBehaviour {

	void  Main (){
		// This flag is what makes inceput skip loading the preloader scene.
		PlayerPrefs.SetInt("preloader",1);
		PlayerPrefs.Save();
		
		Destroy(GameObject.Find("AdmobAdAgent"));
		Destroy(GameObject.Find("AdmobAdListener"));
		Destroy(GameObject.Find("AdMobAndroidEventListener"));
		Destroy(GameObject.Find("Demo"));
		Destroy(GameObject.Find("Example"));
		Destroy(GameObject.Find("exit"));
		Destroy(GameObject.Find("GoogleAnalytics"));
		Destroy(GameObject.Find("ui"));
	}
}
