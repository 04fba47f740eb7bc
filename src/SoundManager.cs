/*
 * A lazily created singleton plays or stops the AudioSource on a scene object found by name.
 */
using UnityEngine;

public class SoundManager 
{
	private static SoundManager instance = null;

	public static SoundManager Instance 
	{
		get 
		{
			if( instance == null ) 
			{
				instance = new SoundManager();
			}

			return instance; 
		}
	}

	private SoundManager()
	{
	    
	}

	public void PlaySound(string pName)
	{
		// A clip that is already playing is not restarted, so repeated calls do nothing until it
		// ends.
		if(!GameObject.Find(pName).GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find(pName).GetComponent<AudioSource>().Play();
		}
	}

	public void StopSound(string pName)
	{
		// Stop is called only when the clip is playing.
		if(GameObject.Find(pName).GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find(pName).GetComponent<AudioSource>().Stop();
		}
	}

}
