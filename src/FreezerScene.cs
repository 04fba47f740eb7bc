using UnityEngine;

/// <summary>
/// The freezer step: the four cream boxes (see Drag) are dragged into the freezer. The fourth box
/// in ends the step.
/// </summary>
public class FreezerScene : MonoBehaviour {

	void Start () {
		// GameManager outlives the scene, so a replay starts with an empty freezer.
		GameManager.Instance.i_FreezerBoxCounter = 0;

		TsAdsManager.ShowAdmobInterstitial();
	}

	/// <summary>
	/// Called by Drag when a cream box reaches the freezer. The box slides to the next free place on
	/// the freezer shelf, left to right.
	/// </summary>
	public void MoveBoxInFreezer (GameObject box) {
		iTween.MoveTo(box, iTween.Hash("x", -3.9f + GameManager.Instance.i_FreezerBoxCounter * 1.1f, "y", 0.8f, "islocal", true, "easeType", iTween.EaseType.easeOutQuad, "time", 0.5f));
		GameManager.Instance.i_FreezerBoxCounter++;

		if (GameManager.Instance.i_FreezerBoxCounter == 4) {
			GameObject.Find("NextBtn").transform.position = new Vector2(3.93f, -0.28f);
			GameObject.Find("TaskCompSound").GetComponent<AudioSource>().Play();
		}
	}

	void NextBtnUp() {
		Application.LoadLevel(Application.loadedLevel + 1);
		TsAdsManager.InitializeAdmobInterstitial();
	}
}
