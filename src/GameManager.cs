/*
 * A lazily created singleton holds shared game state as public fields that other scripts read and
 * write directly. It is a plain class, not a component, so the static instance and its values
 * outlast scene loads for the whole run.
 */
using UnityEngine;

public class GameManager 
{
	private static GameManager instance = null;

	public bool b_FirstTimeGame = false;
	public bool b_IsFirstTime = false;
	public bool b_ExitDialogEnable = false;
	/// <summary>
	/// Drag sets this when the spoon is dragged over the bowl and clears it over the cream machine.
	/// </summary>
	public bool b_IsSpoonFilled=false;
	public bool b_IsTimeEnable=false;
	public bool b_IsBoxFillEnable=false;
	public bool b_IsBox1Filled=false;
	public bool b_IsBox2Filled=false;
	public bool b_IsBox3Filled=false;
	public bool b_IsBox4Filled=false;
	/// <summary>
	/// Drag sets this once, when the dough reaches its target, and then skips that step.
	/// </summary>
	public bool b_IsDoughDone=false;
	public bool b_IsCoverDone=false;
	public bool b_EnableShopBtns=true;
	public bool b_IsScrollFree = false;
	
	public int i_Selection=2;
	/// <summary>
	/// This counts bowl fills. Drag stops filling once it reaches 5.
	/// </summary>
	public int i_SpoonCounter=0;
	public int i_BoxFillCounter=0;
	public int i_FreezerBoxCounter=0;
	public int i_ScoopCounter=0;	
	public int i_SelectedScope1 = 1;
	public int i_SelectedScope2 = 1;
	public int i_SelectedScope3 = 1;
	
	public string friutName=string.Empty;

    public int iceCream_Select;
    public int SMG_pcs_count;
    public int SMG2_swap_count;

    public bool ice_cone;
    public bool ice_cream;
    public bool both_L;

    public float C1_V1;
    public float C1_V2;
    public float C1_V3;
    public float C1_V4;

    public bool decora1;
    public bool decora2;
    public bool decora3;
    public bool decora4;
    public bool decora5;
    public bool decora_A;
    public bool eat;

    public float speed;

    public int fCount;

    public int counters;

	public bool level1;
	public bool level2;
	public bool level3;
	public bool level4;

    public int co;
	
	public static GameManager Instance 
	{
		get 
		{
			if( instance == null ) 
			{
				// The instance is built on first access. The private constructor leaves this as
				// the only way to get one.
				instance = new GameManager();
			}

			return instance; 
		}
	}

	private GameManager()
	{
	}
}
