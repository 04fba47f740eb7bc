using UnityEngine;

/// <summary>
/// The cone step: the dough and then the cover (see Drag) are dropped on the cone maker. With both
/// in place the cone is done.
/// </summary>
public class ConeScene : MonoBehaviour {

	void Start () {
		// GameManager outlives the scene, so a replay starts with an empty cone maker.
		GameManager.Instance.b_IsDoughDone = false;
		GameManager.Instance.b_IsCoverDone = false;

		TsAdsManager.ShowAdmobInterstitial();
	}

	/// <summary>
	/// Called by Drag once the dough is dropped on the cone maker: it settles on the plate.
	/// </summary>
	public void DoughInRect () {
		iTween.MoveTo(GameObject.Find("DoughDrag"), iTween.Hash("x", 0.07f, "y", -0.39f, "islocal", true, "easeType", iTween.EaseType.easeOutQuad, "time", 0.5f));
		IsConeDone();
	}

	/// <summary>
	/// Called by Drag once the cover is dropped on the cone maker: it settles over the dough.
	/// </summary>
	public void IsCoverDone () {
		iTween.MoveTo(GameObject.Find("CoverDrag"), iTween.Hash("x", 0.07f, "y", -0.19f, "islocal", true, "easeType", iTween.EaseType.easeOutQuad, "time", 0.5f));
		IsConeDone();
	}

	void IsConeDone () {
		// Drag sets each flag before calling, so only the second piece to arrive finds both set.
		if (GameManager.Instance.b_IsDoughDone && GameManager.Instance.b_IsCoverDone) {
			GameObject.Find("NextBtn").transform.position = new Vector2(3.93f, -0.28f);
			GameObject.Find("TaskCompSound").GetComponent<AudioSource>().Play();
		}
	}

	void NextBtnUp() {
		Application.LoadLevel(Application.loadedLevel + 1);
		TsAdsManager.InitializeAdmobInterstitial();
	}
}
