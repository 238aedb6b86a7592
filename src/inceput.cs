/*
 * Loads the preloader scene at most once, while timp is under one second, unless the preloader
 * flag is already stored.
 */
using UnityEngine;

[System.Serializable]
public class inceput : MonoBehaviour {
	public bool once;
	public float timp;
	public bool odata;
	
	void  Update (){
		
		
		timp += Time.deltaTime;
		if (timp < 1) {
			if (!odata) {
				odata = true;
				if (!PlayerPrefs.HasKey("preloader")) {
					if (!once) {
						once = true;
						Application.LoadLevel("preloader");
					}
				}
			}
		} else {
			// From one second on, the flag is removed every frame, so a later run loads the
			// preloader again.
			PlayerPrefs.DeleteKey("preloader");
		}
	}
}
