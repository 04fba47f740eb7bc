/*
 * Runs one scripted scene as a chain of iTween tweens, where each tween's "oncomplete" names the
 * next method, which iTween then calls on this object by name. A character and a localized dialog
 * slide in, the character clip plays, and both slide away. The mixer rises and the packet slides
 * in and becomes a button; pressing it tips the packet, plays pour particles and sound while the
 * bowl contents grow, then the packet tips back and leaves. The mixer lowers, and a clock runs for
 * six seconds while the mixer shakes, before a coroutine shows the powder and the next button.
 * Renaming a callback method breaks the chain, because iTween finds it only by its string name.
 */
using UnityEngine;
using System.Collections;

public class GrandingScene : MonoBehaviour {

    public GameObject Par1;
	public GameObject Par2;
	public GameObject Par3;
	public GameObject Par4;
	public GameObject Character;
	public GameObject Dialog;
    public GameObject Packet;
    public GameObject Mixer;

    public GameObject InBowl;
    public GameObject Powder;
    public GameObject Clock;
    public GameObject ClockNeedle;

    public GameObject StarPar;

	// Use this for initialization
	void Start () {

		// The dialog sprite is picked from the device language, and any language not listed here
		// gets the same sprite as Chinese.
		if(Application.systemLanguage.ToString() == "Chinese"){
			Dialog.GetComponent<tk2dSprite>().SetSprite(Dialog.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("text-ch"));
		}
		else if(Application.systemLanguage.ToString() == "German"){
			Dialog.GetComponent<tk2dSprite>().SetSprite(Dialog.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("text-gmn"));
		}
		else if(Application.systemLanguage.ToString() == "Indonesian"){
			Dialog.GetComponent<tk2dSprite>().SetSprite(Dialog.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("text-ind"));
		}
		else if(Application.systemLanguage.ToString() == "Thai"){
			Dialog.GetComponent<tk2dSprite>().SetSprite(Dialog.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("text-thi"));
		}
		else{
			Dialog.GetComponent<tk2dSprite>().SetSprite(Dialog.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("text-ch"));
		}

        // A higher sorting order draws later, so the stars at 20 appear in front of the pour
        // particles at 8.
        StarPar.GetComponent<Renderer>().sortingOrder = 20;

		Par1.GetComponent<Renderer>().sortingOrder = 8;
		Par2.GetComponent<Renderer>().sortingOrder = 8;
		Par3.GetComponent<Renderer>().sortingOrder = 8;
		Par4.GetComponent<Renderer>().sortingOrder = 8;

		// Both tweens share the 0.5 s delay and the 1 s duration, so they arrive together, and
		// only the dialog tween names a next step.
		iTween.MoveTo(Character,iTween.Hash("x",-1.84f,"easeType",iTween.EaseType.easeOutQuad,"time",1.0f,"delay",0.5f,"oncomplete","","oncompletetarget",gameObject));
		iTween.MoveTo(Dialog,iTween.Hash("x",0.8f,"easeType",iTween.EaseType.easeOutElastic,"time",1.0f,"delay",0.5f,"oncomplete","PlayAnimation","oncompletetarget",gameObject));

        TsAdsManager.ShowAdmobInterstitial();
	}

	void PlayAnimation(){
		Character.GetComponent<tk2dSpriteAnimator>().Play();
		// Assigning with = replaces any earlier completion handler instead of adding another one.
		Character.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = CharAnimComp;
	}

	/// <summary>
	/// Runs when the character clip ends; its arguments are not used. The dialog's completion again
	/// carries the sequence on, to the mixer.
	/// </summary>
	void CharAnimComp(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2){
		iTween.MoveTo(Character,iTween.Hash("x",-8.92f,"easeType",iTween.EaseType.easeOutQuad,"time",1.0f,"delay",0.5f,"oncomplete","","oncompletetarget",gameObject));
		iTween.MoveTo(Dialog,iTween.Hash("x",7.17f,"easeType",iTween.EaseType.easeOutElastic,"time",1.0f,"delay",0.5f,"oncomplete","MoveMixerUp","oncompletetarget",gameObject));
	}

    void MoveMixerUp() {
        iTween.MoveTo(Mixer, iTween.Hash("y", 1.29f, "easeType", iTween.EaseType.linear, "time", 1.0f, "oncomplete", "MovePacketIn", "oncompletetarget", gameObject));
    }

    void MovePacketIn() {
        iTween.MoveTo(Packet, iTween.Hash("x", 2.11f, "easeType", iTween.EaseType.easeOutElastic, "time", 1.0f, "oncomplete", "AddButton", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// The packet is clickable only after it has arrived, so a tap during its slide-in cannot start
    /// the pour; the component is added here at runtime, so the GetComponent calls below find it.
    /// </summary>
    void AddButton() {
        Packet.AddComponent<tk2dButton>();
        Packet.GetComponent<tk2dButton>().viewCamera = tk2dCamera.Instance.GetComponent<Camera>();
        Packet.GetComponent<tk2dButton>().targetObject = gameObject;
        // ActionDown fires PacketBtnUp as soon as the press begins.
        Packet.GetComponent<tk2dButton>().ActionDown = "PacketBtnUp";

        Packet.AddComponent<ScaleBtnEffect>();
    }

    void PacketBtnUp() {
        // Stops any tween still running on the packet, and disabling the button keeps a second
        // press from restarting the pour.
        iTween.Stop(Packet);
        Packet.GetComponent<tk2dButton>().enabled = false;
        iTween.RotateTo(Packet, iTween.Hash("z", 90.0f, "loopType", iTween.LoopType.none, "time", 0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "StartParticle", "oncompletetarget", gameObject));
    }

	void StartParticle() {
        
        Par1.GetComponent<ParticleSystem>().Play();
        Par2.GetComponent<ParticleSystem>().Play();
        Par3.GetComponent<ParticleSystem>().Play();
        Par4.GetComponent<ParticleSystem>().Play();

        // The isPlaying check stops the pour clip from restarting if it is already sounding.
        if (!GameObject.Find("SugarPouring").GetComponent<AudioSource>().isPlaying) {
            GameObject.Find("SugarPouring").GetComponent<AudioSource>().Play();
        }

        // With a 1 s delay and a 3 s scale, the particles and sound run about 4 s before
        // StopParticle.
        iTween.ScaleTo(InBowl, iTween.Hash("scale", new Vector3(1.0f, 1.0f, 0.0f), "easeType", iTween.EaseType.linear, "time", 3.0f, "delay", 1.0f, "oncomplete", "StopParticle", "oncompletetarget", gameObject));
    }

    void StopParticle() {
        // The Vector2 converts to a Vector3 with z = 0, which matches the tween's target scale.
        InBowl.transform.localScale = new Vector2(1.0f, 1.0f);
        if (GameObject.Find("SugarPouring").GetComponent<AudioSource>().isPlaying) {
            GameObject.Find("SugarPouring").GetComponent<AudioSource>().Stop();
        }
       
        Par1.GetComponent<ParticleSystem>().Stop();
        Par2.GetComponent<ParticleSystem>().Stop();
        Par3.GetComponent<ParticleSystem>().Stop();
        Par4.GetComponent<ParticleSystem>().Stop();

        // Rotating back to 0 undoes the 90-degree tip from PacketBtnUp.
        iTween.RotateTo(Packet, iTween.Hash("z", 0.0f, "loopType", iTween.LoopType.none, "time", 0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "MovePacketOut", "oncompletetarget", gameObject));
    }

    void MovePacketOut() {
        iTween.MoveTo(Packet, iTween.Hash("x", 8.71f, "easeType", iTween.EaseType.linear, "time", 1.0f, "oncomplete", "CloseMixer", "oncompletetarget", gameObject));
    }

    void CloseMixer() {
        iTween.MoveTo(Mixer, iTween.Hash("y", 0.21f, "easeType", iTween.EaseType.linear, "time", 1.0f, "oncomplete", "MoveClockIn", "oncompletetarget", gameObject));
    }

    void MoveClockIn() {
        iTween.MoveTo(Clock, iTween.Hash("y", -0.85f, "easeType", iTween.EaseType.easeOutBounce, "time", 1.0f, "oncomplete", "StartTimer", "oncompletetarget", gameObject));
        // The drop sound starts together with the bounce, not when the clock lands.
        GameObject.Find("ClockDrop").GetComponent<AudioSource>().Play();
    }

    void StartTimer() {

        Clock.GetComponent<tk2dSpriteAnimator>().Play();

        // -1080 degrees is three full turns; starting from 0 at 150 degrees per second, one pass
        // takes 7.2 s, so the 6 s wait in EndScene stops the needle partway through its first
        // pass.
        iTween.RotateTo(ClockNeedle, iTween.Hash("z", -1080.0f, "loopType", iTween.LoopType.loop, "speed", 150.0f, "easeType", iTween.EaseType.linear));

        if (!GameObject.Find("ClockSound").GetComponent<AudioSource>().isPlaying) {
            GameObject.Find("ClockSound").GetComponent<AudioSource>().Play();
        }

        // The y target is read once from the current position, so the mixer ping-pongs 0.05 below
        // where CloseMixer left it (0.21 to 0.16) every 0.01 s, which makes it shake.
        iTween.MoveTo(Mixer, iTween.Hash("y", Mixer.transform.position.y - 0.05f, "easeType", iTween.EaseType.linear, "looptype",
            iTween.LoopType.pingPong, "time", 0.01f, "oncomplete", "", "oncompletetarget", gameObject));

        StartCoroutine(EndScene());
    }

    IEnumerator EndScene() {

        // Six seconds of clock and shaking, counted from the moment the clock landed.
        yield return new WaitForSeconds(6.0f);

        // The needle and mixer tweens loop and never complete on their own, so they must be
        // stopped here.
        iTween.Stop(ClockNeedle);
        iTween.Stop(Mixer);

        if (GameObject.Find("ClockSound").GetComponent<AudioSource>().isPlaying) {
            GameObject.Find("ClockSound").GetComponent<AudioSource>().Stop();
        }

        // The bowl contents are hidden and the powder is shown at full size in their place.
        InBowl.SetActive(false);
        Powder.transform.localScale = new Vector2(1.0f, 1.0f);

        iTween.MoveTo(Mixer, iTween.Hash("y", 1.29f, "easeType", iTween.EaseType.linear, "time", 1.0f, "oncomplete", "", "oncompletetarget", gameObject));

        // The next button appears by being moved to a fixed spot on screen.
        GameObject.Find("NextBtn").transform.position = new Vector2(3.93f, -0.28f);

        StarPar.GetComponent<ParticleSystem>().Play();
        GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
        GameObject.Find("TaskCompSound").GetComponent<AudioSource>().Play();

    }

    void BackBtnUp() {
        // Moves one build index back; the load takes effect after this method returns, so the
        // interstitial call below still runs.
        Application.LoadLevel(Application.loadedLevel - 1);
        TsAdsManager.InitializeAdmobInterstitial();
    }

    void NextBtnUp() {
        Application.LoadLevel(Application.loadedLevel + 1);
        TsAdsManager.InitializeAdmobInterstitial();
    }
	
	// Update is called once per frame
    void Update()
    {
        // Escape, which is also the Android back key, returns to the previous build index.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
        }

    }

}
