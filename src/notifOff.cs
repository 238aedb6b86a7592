/*
 * Offers a panel that slides down when the Menu key toggles it. One of its buttons sends the
 * device's ID to an unregister address, and the other closes the panel.
 */
using UnityEngine;

[System.Serializable]
public class notifOff : MonoBehaviour {

	public Texture close;
	public Texture notify;
	public Texture back;
	public float pos;
	public bool options;
	public string deviceID;
	public string applicationID;

	void Awake () {
		DontDestroyOnLoad(this);
	}

	void  Main () {
		deviceID = SystemInfo.deviceUniqueIdentifier;
	}
	
	void  Update (){
		if (Input.GetKeyDown(KeyCode.Menu)) {
			if (options == false) {
				options = true;
			} else if (options == true) {
				options = false;
			}
		}
		
		if (options == true) {
			// pos moves 0.01 per frame between about -0.2, where the panel sits above the screen,
			// and -0.01, so opening takes about 19 frames.
			if (pos < -0.01f) {
				pos += 0.01f;
			}
		}else if (options == false) {
			if (pos > -0.2f) {
				pos -= 0.01f;
			}
		}
	}
	
	void  OnGUI (){
		GUI.backgroundColor = new Color(0,0,0,0);
		GUI.depth = -2;
		GUI.Box(new Rect(Screen.width*0.1185f,Screen.height*pos+Screen.height*0.0015f, Screen.width*0.1525f,Screen.height*0.2f),back);

		if (GUI.Button(new Rect(Screen.width*0.12f,Screen.height*pos+Screen.height*0.08f,Screen.width*0.15f,Screen.height*0.1f),close)) options = false;

		if (GUI.Button(new Rect(Screen.width*0.12f,Screen.height*pos, Screen.width*0.15f, Screen.height*0.1f), notify)) {
			// The request is started but not awaited, and its reply is never read.
			new WWW("http://www.studio.example/gcm-unregister.php?device_id="+deviceID+"&game="+applicationID);
			options = false;
		}
	}
}
