/*
 * On the first launch only, marks level 1 unlocked and levels 2 to 4 locked in saved preferences.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour 
{
	void Start () 
	{
		if(!PlayerPrefsX.GetBool("IS_FIRST_TIME",false))
		{
			PlayerPrefsX.SetBool("IS_FIRST_TIME",true);
			PlayerPrefsX.SetBool("LEVEL_1_LOCKED",false);
			PlayerPrefsX.SetBool("LEVEL_2_LOCKED",true);
			PlayerPrefsX.SetBool("LEVEL_3_LOCKED",true);
			PlayerPrefsX.SetBool("LEVEL_4_LOCKED",true);
		}
	}
}
