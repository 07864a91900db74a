/*
 * Draws an about panel along the right edge inside a scroll view, with a button that opens a web
 * page through Application.OpenURL. Update changes the scroll offset from touch drags, and OnGUI
 * passes that offset to BeginScrollView and stores the value it returns.
 */
using UnityEngine;

public class MiscGUI854 : MonoBehaviour {
	 
	public GUIStyle blackText;
	public GUIStyle statsText;
	public GUIStyle statsTextBig;
	public GUIStyle button;
	public GUISkin SkinGUI;
	
	Economy economy;
	Touch touch;
	Vector2 scrollViewVector = Vector2.zero;
	
	void Awake () {
		economy = GetComponent<Economy>();
	}

	/// <summary>
	/// Only the first touch is read; each moved frame shifts the offset by twice the finger's
	/// vertical movement, so a 15-pixel drag scrolls 30 pixels.
	/// </summary>
	void Update () {
		
		if( Input.touchCount > 0){
			touch = Input.touches[0];
			//manual scroll
			if (touch.phase == TouchPhase.Moved){
				scrollViewVector.y += touch.deltaPosition.y * 2;
			}
		}
	}
	
	void OnGUI () {
		
		if (SkinGUI != null){
			GUI.skin = SkinGUI;
		}
		
		GUI.Box(new Rect( Screen.width - 380, 20, 375, Screen.height - 120 ), new GUIContent("",null,""));
		GUI.Label(new Rect( Screen.width - 376, 25, 400, 200 ), "/Misc", blackText );
		 
		// The content is Screen.height - 80 tall, 40 pixels more than the Screen.height - 120
		// view, so it can scroll by up to 40 pixels.
		scrollViewVector = GUI.BeginScrollView (new Rect(Screen.width - 378, 20, 375, Screen.height - 120), scrollViewVector, new Rect(0, 0, 0, Screen.height - 80));
		GUI.Label(new Rect(10, 30, 365, 150), "Dogehacker OS 1.1", statsTextBig); 
		GUI.Label(new Rect(10, 70, 430, 300), "Made by Cydetix. Using Unity Engine. \n \n Special thanks to: \n \n Awesome Dogecoin Community", statsText); 
		if( GUI.Button( new Rect(20, 240, 240, 50 ), "What is Dogecoin?", button)){
			Application.OpenURL ("http://www.Dogecoin.com");
		}
		 
		GUI.EndScrollView();


		
		
	}
}
