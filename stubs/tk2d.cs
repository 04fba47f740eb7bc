// Stand-in for 2D Toolkit (tk2d): sprites picked by name from a collection, buttons that send their
// action by name to a target, the camera and the sprite animator. Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public readonly List<string> spriteNames = new List<string>();

	/// <summary>A name that is not in the collection gives sprite 0, and a logged line.</summary>
	public int GetSpriteIdByName(string name)
	{
		int id = spriteNames.IndexOf(name);
		if (id < 0) Debug.Log("sprite " + name + " is not in the collection");
		return Math.Max(id, 0);
	}
}

public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData Collection;
	public int spriteId;
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;

	public string CurrentSpriteName => Collection.spriteNames[spriteId];

	public void SetSprite(int newSpriteId) => spriteId = newSpriteId;
}

/// <summary>While enabled, a press sends ActionDown and the release ActionUp to targetObject, with
/// ActionArgument when the scene gives one.</summary>
[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : MonoBehaviour
{
	public Camera viewCamera;
	public GameObject targetObject;
	public string ActionDown = "";
	public string ActionUp = "";
	public object ActionArgument;

	void OnMouseDown() => Send(ActionDown);
	void OnMouseUp() => Send(ActionUp);

	void Send(string action)
	{
		if (targetObject != null && !string.IsNullOrEmpty(action)) targetObject.SendMessage(action, ActionArgument);
	}
}

public class tk2dCamera : MonoBehaviour
{
	public static tk2dCamera Instance => Engine.FindComponent<tk2dCamera>();
}

public class tk2dSpriteAnimationClip
{
	public float length = 1f;
	public bool loop;
}

/// <summary>Play runs the clip; when a clip that does not loop ends, AnimationCompleted is called.</summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimationClip DefaultClip = new tk2dSpriteAnimationClip();
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	bool playing;
	float playedAt;

	public void Play()
	{
		playing = true;
		playedAt = Time.time;
	}

	void Update()
	{
		if (!playing || DefaultClip.loop || Time.time < playedAt + DefaultClip.length) return;
		playing = false;
		if (AnimationCompleted != null) AnimationCompleted(this, DefaultClip);
	}
}
