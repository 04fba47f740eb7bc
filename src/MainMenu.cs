/*
 * Drives the menu intro as a chain of iTween tweens whose "oncomplete" callbacks call the next
 * method on this object by name. On the first visit the logo object is started instead, and the
 * chain begins only when the public StartMenuObjects is called; later visits place the menu at the
 * origin and start the chain at once. The shutter rises, the truck drives in, turns to face front
 * while growing, then drives off sideways, and the shutter drops. The character and the localized
 * title enter next, and finally the play and rate buttons grow in and then get button components.
 * GameManager's b_IsFirstTime flag gates the logo, and its b_ExitDialogEnable flag blocks the play
 * button.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

    public GameObject Truck;
    public GameObject Shutter;
    public GameObject Character;
    public GameObject Title_En;
    public GameObject Title_Ch;
    public GameObject Title_Ind;
    public GameObject Title_Thi;
    public GameObject Wheel1;
    public GameObject Wheel2;
    public GameObject Hand;

	// Use this for initialization
	void Start () {

        // Only one title is activated, and a language not listed falls back to the Chinese title;
        // MoveTitleIn repeats the same choice, so the two branch lists must stay in step.
        if (Application.systemLanguage.ToString() == "Chinese") {
            Title_Ch.SetActive(true);
        }
        else if (Application.systemLanguage.ToString() == "Indonesian") {
            Title_Ind.SetActive(true);
        }
        else if (Application.systemLanguage.ToString() == "Thai") {
            Title_Thi.SetActive(true);
        }

        else {
            Title_Ch.SetActive(true);
        }

        // The isPlaying check keeps the background track from restarting when this scene is loaded
        // again.
        if (!GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying) {
            GameObject.Find("BgSound").GetComponent<AudioSource>().Play();
        }

        // While the flag is false, the logo runs and the flag is set, so later loads of this scene
        // take the else branch unless something resets it.
        if (!GameManager.Instance.b_IsFirstTime) {
            
            GameManager.Instance.b_IsFirstTime = true;
            GameObject.Find("LogoObject").GetComponent<Logo>().StartLogo();
        }
        else {
            GameObject.Find("MainMenu").transform.position = new Vector2(0.0f, 0.0f);
            StartMenuObjects();
        }

    }

    public void StartMenuObjects() {
        // After a 0.5 s delay the shutter rises for 1 s, and its completion starts the truck.
        iTween.MoveTo(Shutter, iTween.Hash("y", 2.09f, "easeType", iTween.EaseType.linear, "time", 1.0f, "delay", 0.5f, "oncomplete", "StartTruckMovement", "oncompletetarget", gameObject));
        SoundManager.Instance.PlaySound("SteelDoor");
    }

    void StartTruckMovement() {
        iTween.MoveTo(Truck, iTween.Hash("x", 0.02f, "easeType", iTween.EaseType.linear, "time", 2.0f, "delay", 0.5f, "oncomplete", "ChangeTruckSprite", "oncompletetarget", gameObject));
       
    }

    void ChangeTruckSprite() {
        SoundManager.Instance.PlaySound("HornSound");
        Truck.GetComponent<tk2dSprite>().SetSprite(Truck.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Ice cream truck Front"));
        // The front-facing truck moves to sorting order 3, so it draws over anything with a lower
        // order.
        Truck.GetComponent<tk2dSprite>().SortingOrder = 3;
        // The move and the scale both last 2 s and end together, and only the scale names the next
        // step.
        iTween.MoveTo(Truck, iTween.Hash("y", -1.45f, "easeType", iTween.EaseType.linear, "time", 2.0f, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.ScaleTo(Truck, iTween.Hash("scale", new Vector3(1.5f, 1.5f, 0.0f), "easeType", iTween.EaseType.linear, "time", 2.0f, "oncomplete", "ShowTruckSideView", "oncompletetarget", gameObject));
    }

    void ShowTruckSideView() {
        Truck.GetComponent<tk2dSprite>().SetSprite(Truck.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Ice cream truck"));
        // The side-view truck drives to x 9.0 over 2 s, and only then does the shutter come down.
        iTween.MoveTo(Truck, iTween.Hash("x", 9.0f, "easeType", iTween.EaseType.linear, "time", 2.0f, "oncomplete", "MoveShutterDown", "oncompletetarget", gameObject));
    }

    void MoveShutterDown() {
        SoundManager.Instance.PlaySound("SteelDoor");
        iTween.MoveTo(Shutter, iTween.Hash("y", -0.5f, "easeType", iTween.EaseType.linear, "time", 1.0f, "oncomplete", "MoveCharIn", "oncompletetarget", gameObject));
    }

    void MoveCharIn() {
        iTween.MoveTo(Character, iTween.Hash("x", 3.33f, "easeType", iTween.EaseType.easeOutQuad, "time", 1.0f, "oncomplete", "MoveTitleIn", "oncompletetarget", gameObject));
    }

    void MoveTitleIn() {
        GameObject.Find("Welcome").GetComponent<AudioSource>().Play();
        // The ping-pong loop never completes, so the hand rocks toward 25 degrees and back with no
        // callback.
        iTween.RotateTo(Hand, iTween.Hash("z", 25.0f, "loopType", iTween.LoopType.pingPong, "speed", 45.0f, "easeType", iTween.EaseType.linear));

        if (Application.systemLanguage.ToString() == "Chinese") {
            iTween.MoveTo(Title_Ch, iTween.Hash("y", 1.13f, "easeType", iTween.EaseType.easeOutQuad, "time", 1.0f, "oncomplete", "ShowPlayBtn", "oncompletetarget", gameObject));
        }
        else if (Application.systemLanguage.ToString() == "Indonesian") {
            iTween.MoveTo(Title_Ind, iTween.Hash("y", 1.13f, "easeType", iTween.EaseType.easeOutQuad, "time", 1.0f, "oncomplete", "ShowPlayBtn", "oncompletetarget", gameObject));
        }
        else if (Application.systemLanguage.ToString() == "Thai") {
            iTween.MoveTo(Title_Thi, iTween.Hash("y", 1.13f, "easeType", iTween.EaseType.easeOutQuad, "time", 1.0f, "oncomplete", "ShowPlayBtn", "oncompletetarget", gameObject));
        }

        else {
            iTween.MoveTo(Title_Ch, iTween.Hash("y", 1.13f, "easeType", iTween.EaseType.easeOutQuad, "time", 1.0f, "oncomplete", "ShowPlayBtn", "oncompletetarget", gameObject));
        }

        // The wheels start spinning only when the title enters, after the truck has driven off.
        Wheel1.AddComponent<LoopRotate>();
        Wheel2.AddComponent<LoopRotate>();

    }

    void ShowPlayBtn() {
        // Only the play button's grow names AddBtn; the rate button grows over the same 1 s with
        // no callback.
        iTween.ScaleTo(GameObject.Find("BtnPlay"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 0.0f), "easeType", iTween.EaseType.easeOutElastic, "time", 1.0f, "oncomplete", "AddBtn", "oncompletetarget", gameObject));
        iTween.ScaleTo(GameObject.Find("BtnRate"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 0.0f), "easeType", iTween.EaseType.easeOutElastic, "time", 1.0f));
    }
	    
    /// <summary>
    /// The buttons get tk2dButton components only after they have grown, so they cannot be pressed
    /// during the intro.
    /// </summary>
    void AddBtn() {
        GameObject.Find("BtnRate").AddComponent<ArrowEffect>();
        GameObject.Find("BtnPlay").AddComponent<ScaleBtnEffect>();

        GameObject.Find("BtnPlay").AddComponent<tk2dButton>();
        GameObject.Find("BtnPlay").GetComponent<tk2dButton>().viewCamera = tk2dCamera.Instance.GetComponent<Camera>();
        // ActionUp messages go to the MenuObj object, so a component there must have LoadNextLevel
        // and RateUsBtn.
        GameObject.Find("BtnPlay").GetComponent<tk2dButton>().targetObject = GameObject.Find("MenuObj");
        GameObject.Find("BtnPlay").GetComponent<tk2dButton>().ActionUp = "LoadNextLevel";

        GameObject.Find("BtnRate").AddComponent<tk2dButton>();
        GameObject.Find("BtnRate").GetComponent<tk2dButton>().viewCamera = tk2dCamera.Instance.GetComponent<Camera>();
        GameObject.Find("BtnRate").GetComponent<tk2dButton>().targetObject = GameObject.Find("MenuObj");
        GameObject.Find("BtnRate").GetComponent<tk2dButton>().ActionUp = "RateUsBtn";

        

    }

    void LoadNextLevel() {
        // Presses are ignored while the exit dialog is open; otherwise build index 1 loads after
        // the pop sound starts.
        if (!GameManager.Instance.b_ExitDialogEnable) {
            GameObject.Find("PopSound").GetComponent<AudioSource>().Play();
            Application.LoadLevel(1);
        }
    }

    void RateUsBtn() {
        GameObject.Find("PopSound").GetComponent<AudioSource>().Play();
        TsAdsManager.RateUs(); 
    }

    void MoreFunBtn() {
        GameObject.Find("PopSound").GetComponent<AudioSource>().Play();
        TsAdsManager.LoadMoreFun();
    }
}
