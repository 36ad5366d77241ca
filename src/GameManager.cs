/*
 * Plain C# singleton that holds game state shared across scenes: per-step completion flags,
 * selected decoration indices and their positions, vehicle choices, and a few UI flags. Because it
 * is not a MonoBehaviour it is not tied to any scene and lives until the app ends; callers read
 * and write its public fields directly through Instance.
 */
using UnityEngine;

public class GameManager
{
	private static GameManager instance;
	
	/// <summary>
	/// These three have no initializer and so start false.
	/// </summary>
	public bool b_FirstTimeGame, b_IsFirstTime, b_ratingDialogShown;
	
	public bool b_OneDirtDone        = false;
	public bool b_TwoDirtDone        = false;
	public bool b_ThreeDirtDone      = false;
	public bool b_FourDirtDone       = false;
	public bool b_FiveDirtDone       = false;
	public bool b_SixDirtDone        = false;
	public bool b_DirstCompleted     = false;

	
	public bool b_SecondTyreDone     = false;
	public bool b_ThirdTyreDone      = false;
	public bool b_FirstTyreDone      = false;
	public bool b_AllTyreDone        = false;
	
	public bool b_SoapFirstPos       = false;
	public bool b_SoapCompleted      = false;
	public bool b_SoapUpdateStopper  = false;
	public bool b_WaterShowerDone    = false;
	public bool b_WaterShowerFirst   = false;
	public bool b_WaterCompleted     = false;
	public bool b_TowelDone          = false;
	public bool b_TowelCompleted     = false;
	public bool b_ShinerDone         = false;
	public bool b_ShinerCompleted    = false;
	public bool b_CrackFirstDone     = false;
	public bool b_CrackSecondDone    = false;
	public bool b_AllCrackDone       = false;
	public bool b_ExitDialogEnable   = false;
	public bool b_BtnEnabled = false;
	
	
	public int  i_SelectedSticker = 0;  // 0 , 1 , 2 , 3 , 4 , 5 , 6 , 7 , 8 , 9
	public int  i_SelectedAddon   = 0;  // 0 , 1 , 2 , 3 , 4 , 5 , 6 , 7
	public int  i_SelectedLight   = 0;  // 0 , 1
	public int  i_SelectedSmiley  = 0;  // 0 , 1 , 2 , 3 , 4 , 5
	public int  i_SelectedBg      = 0;  // 0 , 1 , 2 , 3
	
	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;
	/// <summary>
	/// Stored offsets for the placed sticker, smiley and addon items, all starting at 0.
	/// </summary>
	public float f_StickerX = 0,f_StickerY = 0,f_SmileyX = 0,f_SmileyY = 0,f_AddonX = 0,f_AddonY = 0;
	public float f_SoapDummyValue = 0;
	public float f_ShowerDummyValue = 0;
	
	//Level Two Values
	
	public int i_TruckNo = 1;
	public int i_TruckColorNo = 3;
	public int i_SelectedCar = 1;
	public int i_SelectedColor = 1;
	public int i_SelectedTyre = 1;
	public string s_DialogObjectName = string.Empty;
	
	public bool isCarrotEnabled        = false;
	public GameObject HandObject = null;
	
	/// <summary>
	/// Private constructor, so the only instance comes from Instance.
	/// </summary>
	private GameManager()
	{}
	public static GameManager Instance
	{
		get
		{
			// Created lazily on first access; every later call returns the same object.
			if(instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}
}
