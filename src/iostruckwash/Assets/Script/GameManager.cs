/*
 * Holds one lazily created object whose public fields carry state between scenes: wash step flags,
 * selected vehicle and decoration options, decoration offsets and some counters. It is a plain
 * class and not a MonoBehaviour, so scene loads leave it alone, but it lives only in memory and
 * starts fresh on each app launch. Scripts read and write the fields directly, and a flag stays
 * set until some code assigns it again.
 */
using UnityEngine;

public class GameManager
{
	private static GameManager instance;

	/// <summary>
	/// Creates the instance on first read; the private constructor stops other code from making a
	/// second one.
	/// </summary>
	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}

	private GameManager()
	{
	}

	/// <summary>
	/// These three have no initialiser and start false, the same as the flags below that set false
	/// explicitly.
	/// </summary>
	public bool b_FirstTimeGame;
	public bool b_IsFirstTime;
	public bool b_ratingDialogShown;


	public bool b_OneDirtDone = false;
	public bool b_TwoDirtDone = false;
	public bool b_ThreeDirtDone = false;
	public bool b_FourDirtDone = false;
	public bool b_FiveDirtDone = false;
	public bool b_SixDirtDone = false;
	
	public bool b_DirstCompleted = false;

	public bool b_SecondTyreDone = false;
	public bool b_ThirdTyreDone = false;
	public bool b_FirstTyreDone = false;
	public bool b_AllTyreDone = false;

	public bool b_SoapFirstPos = false;
	public bool b_SoapCompleted = false;
	public bool b_SoapUpdateStopper = false;

	public bool b_WaterShowerDone = false;
	public bool b_WaterShowerFirst = false;
	public bool b_WaterCompleted = false;

	public bool b_TowelDone = false;
	public bool b_TowelCompleted;

	public bool b_ShinerDone = false;
	public bool b_ShinerCompleted;

	public bool b_CrackFirstDone = false;
	public bool b_CrackSecondDone = false;
	public bool b_AllCrackDone = false;

	public bool b_ExitDialogEnable = false;

	/// <summary>
	/// Defaults are truck 1, truck color 3, and car, color and tyre selection 1; the int fields
	/// that follow without an initialiser start at 0.
	/// </summary>
	public int i_TruckNo = 1;
	public int i_TruckColorNo = 3;
	public int i_SelectedCar = 1;
	public int i_SelectedColor = 1;
	public int i_SelectedTyre = 1;

	public int i_SelectedSticker;
	public int i_SelectedAddon;
	public int i_SelectedLight;
	public int i_SelectedSmiley;
	public int i_SelectedBg;

	/// <summary>
	/// Each decoration position is kept as a separate X and Y float; both start at 0.
	/// </summary>
	public float f_StickerX;
	public float f_StickerY;

	public float f_SmileyX;
	public float f_SmileyY;

	public float f_AddonX;
	public float f_AddonY;

	public float f_SoapDummyValue = 0;
	public float f_ShowerDummyValue = 0;

	/// <summary>
	/// Both vectors start at the origin.
	/// </summary>
	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;
	public bool b_BtnEnabled;
	/// <summary>
	/// Holds a scene object in a holder that outlives scenes, so after its scene unloads the
	/// reference compares equal to null in Unity.
	/// </summary>
	public GameObject HandObject;

	/// <summary>
	/// Starts as an empty string and not null.
	/// </summary>
	public string s_DialogObjectName= string.Empty;

	public bool depthMaskObjectNotInstansited;


	#region HOME_TREE
	//Home Tree

	public int animal_number=1;
	public int farm_number=1;
	public int sound_number=1;
	

	#endregion

	public bool isCarrotEnabled=false;
    public int holeNumber = 0;
    public int imageNumber = 0;
    public int Spelling = 0;
}
