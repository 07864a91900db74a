/*
 * Reveals the text already set on the object's GUIText one character at a time, playing the sound
 * for each character when one is assigned.
 */
using System.Collections;
 
public class AutoType : UnityEngine.MonoBehaviour {
  public float letterPause = 0.2f;
  public UnityEngine.AudioClip sound;
  private string message;
  
  void Start () {
    message = guiText.text;
    guiText.text = string.Empty;

    StartCoroutine(TypeText ());
  }

  IEnumerator TypeText () {
    foreach (char letter in message.ToCharArray()) {
      guiText.text += letter;

      if (sound)
        audio.PlayOneShot (sound);

      // Each character waits one frame plus letterPause seconds.
      yield return 0;
      yield return new UnityEngine.WaitForSeconds (letterPause);
    }
  }
}
