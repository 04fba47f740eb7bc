using UnityEngine;

/// <summary>
/// The mixing step: the spoon (see Drag) takes cream from the bowl and empties it into the machine.
/// The fifth spoonful ends the step.
/// </summary>
public class MixingScene : MonoBehaviour {

	void Start () {
		// GameManager outlives the scene, so a replay starts with an empty spoon and bowl count.
		GameManager.Instance.i_SpoonCounter = 0;
		GameManager.Instance.b_IsSpoonFilled = false;

		TsAdsManager.ShowAdmobInterstitial();
	}

	/// <summary>
	/// Called by Drag when a filled spoon reaches the machine. The cream in the machine rises by a
	/// fifth for each spoonful; Drag fills the spoon at most five times.
	/// </summary>
	public void MoveCreamInMachine () {
		iTween.ScaleTo(GameObject.Find("CreamMachine"), iTween.Hash("y", GameManager.Instance.i_SpoonCounter * 0.2f, "easeType", iTween.EaseType.easeOutQuad, "time", 0.5f));

		// The next step is unlocked, as in the grinding step, by moving Next on screen.
		if (GameManager.Instance.i_SpoonCounter == 5) {
			GameObject.Find("NextBtn").transform.position = new Vector2(3.93f, -0.28f);
			GameObject.Find("TaskCompSound").GetComponent<AudioSource>().Play();
		}
	}

	void NextBtnUp() {
		Application.LoadLevel(Application.loadedLevel + 1);
		TsAdsManager.InitializeAdmobInterstitial();
	}
}
