/*
 * Draws the about panel against the right edge of the screen, with a scroll area that IMGUI and
 * touch drags move together. MainGUI1280 enables and disables this component, so it draws only
 * while its flag is set.
 */
using UnityEngine;

public class MiscGUI1280 : MonoBehaviour {
	public GUIStyle blackText;
	public GUIStyle statsText;
	public GUIStyle statsTextBig;
	public GUIStyle button;
	public GUISkin SkinGUI;
	
	Vector2 scrollViewVector = Vector2.zero;
	
	private Economy economy;
	private Touch touch;
	
	void Awake ()
	{
		economy = GetComponent<Economy>();
	}
	void Update()
	{
		if (Input.touchCount > 0)
		{
			// Only the first finger is read, and the drag distance is doubled: a 15 px drag adds
			// 30 to the vertical scroll.
			touch = Input.touches[0];
			if(touch.phase == TouchPhase.Moved)
			{
				scrollViewVector.y += touch.deltaPosition.y * 2f;
			}
		}
	}
	void OnGUI()
	{

		if (SkinGUI != null)
			GUI.skin = SkinGUI;
		GUI.Box(new Rect(Screen.width-460,20,430,Screen.height-140), "", "");
		GUI.Label(new Rect(Screen.width-456,25,400,200), "/Misc" ,blackText);
		
		// The content is 0 wide, so there is no horizontal scrolling. It is Screen.height-80 tall
		// against a Screen.height-140 view, which leaves 60 px of vertical travel.
		scrollViewVector = GUI.BeginScrollView(
		new Rect(Screen.width-458, 20, 430, Screen.height-140), scrollViewVector, new Rect(0, 0, 0, Screen.height-80));
		
		GUI.Label(new Rect(10,30,365,150), "Dogehacker OS 1.1" ,statsTextBig);
		GUI.Label(new Rect(10,70,430,300), "Made by Jordan Vale, using Unity Engine. \n \n " +
		          "Special thanks to: \n \n " +
              "Awesome Dogecoin Community" ,statsText);
       

		if (GUI.Button(new Rect(20, 240, 240, 50), "What is Dogecoin?",button))
		{
			Application.OpenURL("http://www.Dogecoin.com");
		}
		// Must pair with BeginScrollView above, or IMGUI reports unbalanced layout groups.
		GUI.EndScrollView();
		
		
	}
}
