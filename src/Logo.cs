using UnityEngine;

/// <summary>
/// The logo shown on the first entry to the menu, chained by oncomplete name: it grows in, holds,
/// shrinks away, then the menu intro starts as it does on later entries.
/// </summary>
public class Logo : MonoBehaviour {

	public void StartLogo() {
		iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1.0f, 1.0f, 0.0f), "easeType", iTween.EaseType.easeOutElastic, "time", 1.0f, "oncomplete", "HideLogo", "oncompletetarget", gameObject));
	}

	void HideLogo() {
		iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.0f, 0.0f, 0.0f), "easeType", iTween.EaseType.linear, "time", 0.5f, "delay", 1.0f, "oncomplete", "ShowMenu", "oncompletetarget", gameObject));
	}

	void ShowMenu() {
		GameObject.Find("MainMenu").transform.position = new Vector2(0.0f, 0.0f);
		GameObject.Find("MenuObj").GetComponent<MainMenu>().StartMenuObjects();
	}
}
