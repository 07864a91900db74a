/*
 * Shows the intro sign and types out a loading message, adding at most one character per frame
 * once 0.2 seconds have passed, then makes the final dot blink.
 */
using UnityEngine;

public class IntroScript : MonoBehaviour {
    private const float WAIT_TIME = 0.2f;

    public GUISkin skin;
    public GUIStyle loadingText;
    public Texture2D DogeSign;

    private float waitTimer = 0;
    public int currentIndex = 0;

    private string wholeText = "DOGEHACK OS \n Loading...";

    private string typewriterText = string.Empty;
    private bool removeSymbol = true;

    private void Update()
    {
        waitTimer += Time.deltaTime;
        if (waitTimer > WAIT_TIME && currentIndex < wholeText.Length)
        {
            typewriterText += wholeText[currentIndex];

            waitTimer = 0;
            currentIndex++;
        }

        // removeSymbol lets this branch run only once, so the repeating invokes are scheduled a
        // single time.
        if (currentIndex >= wholeText.Length && removeSymbol) {
            removeSymbol = false;
            // Removal fires at 0.5 s and then every second, and insertion at 1 s and then every
            // second, so the two alternate. The 24-character text loses its last dot, and Insert
            // at 23 appends it to the 23-character string.
            InvokeRepeating("RemoveCharacter", 0.5f, 1);
            InvokeRepeating("AddCharacter", 1, 1);
        }
    }

    private void RemoveCharacter() {
        typewriterText = typewriterText.Substring(0, typewriterText.Length - 1);
    }

    private void AddCharacter() {
        typewriterText = typewriterText.Insert(23, ".");
    }

    private void OnGUI()
    {
        GUI.Label(new Rect(Screen.width / 2 - 180, Screen.height / 2 + 100, 300, 100), typewriterText, loadingText);
        GUI.DrawTexture(new Rect(Screen.width / 2 - 140, Screen.height / 2f - 200, 294, 294), DogeSign);
    }
}
