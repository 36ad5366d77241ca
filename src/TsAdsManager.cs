using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class TsAdsManager : MonoBehaviour {
	

	[Header ("Google Ad Id's")]
	public string PSBannerID=string.Empty;
	[Space(8)]
	public string PSInterstitialID=string.Empty;
	[Space(8)]
	public string PSUnityID=string.Empty;
	[Space(20)]
	public string GooglePackage=string.Empty;

	[Header ("Apple Ad Id's")]
	[Space(8)]
	public string APBannerID =string.Empty;
	[Space(8)]
	public string APInterstitialID =string.Empty;
	[Space(8)]
	public string APUnityID =string.Empty;
	[Space(8)]
	public string AppleURL=string.Empty;


	[Space(20)]
	public AMPosition BannerPosition;
	[Space(20)]
	public AccountName GameAccount;
	[Space(20)]
	public GameType GameGenre;
	public bool IOSBannerTest;

	static string AMBannerLoc=null;
	static string AMInterstitialLoc=null;
	static string AndroidUnityIDLoc=null;
	static string IOSUnityIDLoc=null;
	static string AppleUrlLoc=null;
	static string BannerPosLoc=null;
	static string GooglePackageLoc=null;
	static string AccountNameLoc=null;
	static string GameGenreLoc=null;
	static bool BannerTestLoc = false;

	public static bool FirstTimeFlag=false;

	public static BannerView banner;
	public static InterstitialAd interstitial;

	void Start() {

		if (!FirstTimeFlag) {
			FirstTimeFlag = true;

			BannerPosLoc = BannerPosition.ToString ();
			AccountNameLoc = GameAccount.ToString ();
			GameGenreLoc = GameGenre.ToString ();

			#if UNITY_IOS
			AMBannerLoc = APBannerID;
			AMInterstitialLoc = APInterstitialID;
			#else
			AMBannerLoc = PSBannerID;
			AMInterstitialLoc = PSInterstitialID;
			#endif
			AndroidUnityIDLoc = PSUnityID;
			IOSUnityIDLoc = APUnityID;
			AppleUrlLoc = AppleURL;
			BannerTestLoc = IOSBannerTest;
			GooglePackageLoc = GooglePackage;

			InitializeAdmobBanner ();
			InitializeAdmobInterstitial ();
			InitializeUnityAds ();
			InitializeChartboost();

		}

	}



	//Admob Ad's

	private static void InitializeAdmobBanner () {
		#if UNITY_EDITOR || UNITY_ANDROID

		if(BannerPosLoc.Equals("Top")) 
		{
			banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Top);
		} 
		else 
		{
		banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
		}
		banner.LoadAd (createAdRequest ());

		#elif UNITY_IOS

		banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
		if (BannerTestLoc == true) {

			banner.LoadAd(createAdRequest ());

		}

		#endif

		banner.Show ();
	}



	public static void InitializeAdmobInterstitial()
	{
	    interstitial = new InterstitialAd(AMInterstitialLoc);
		interstitial.LoadAd (createAdRequest ());
	}



	public static void ShowAdmobInterstitial()
	{
	    interstitial.Show();
	}



	static AdRequest createAdRequest() {
	
		if(GameGenreLoc.Equals("Game2D"))
		{
		return new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
		}
		else if(GameGenreLoc.Equals("Game3D"))
		{
			return new AdRequest.Builder().Build();
		}
		
		return new AdRequest.Builder().Build();
	}

	public static void VisibleAdmob() {
	
		banner.Show ();
	
	}

	public static void HideAdmob() {
		banner.Hide ();
	}


	//Unity Ads

	public void InitializeUnityAds() {

		#if UNITY_EDITOR || UNITY_ANDROID

        if (Advertisement.isSupported)
        {
			Advertisement.Initialize(AndroidUnityIDLoc);				
        }
		#elif UNITY_IOS
		if (Advertisement.isSupported)
		{
		Advertisement.Initialize(IOSUnityIDLoc);             
		}
		#endif

	}



	public static void ShowUnityAd()
	{
		#if UNITY_EDITOR || UNITY_ANDROID

		if (Advertisement.IsReady())
		{
	    Advertisement.Show();
		}
		else
		{
		ShowAdmobInterstitial();
		}

		#elif UNITY_IOS

		if (Advertisement.IsReady())
		{
		Advertisement.Show();
		}
		else
		{
		ShowAdmobInterstitial();
		}

		#endif

	}



	//Chartboost Ad's

	void InitializeChartboost() {
	
		Chartboost.cacheInterstitial (CBLocation.Default);
	}

	public static void ShowChartboost() {
	
		Chartboost.showInterstitial (CBLocation.Default);
	}



	//Rate Us 

	public static void RateUs()
	{
		if(!GameManager.Instance.b_ExitDialogEnable)
		{
		#if UNITY_ANDROID
		Application.OpenURL("market://details?id="+GooglePackageLoc);

		#elif UNITY_IOS
		Application.OpenURL(AppleUrlLoc);
		#endif
		}
	}

	//Load More Fun

	public static void LoadMoreFun()
	{
		if(!GameManager.Instance.b_ExitDialogEnable)
		{
		#if UNITY_ANDROID

			if(AccountNameLoc.Equals("JalvaNex")) {
		
		 	Application.OpenURL("market://search?q=pub:JalvaNex");

			}
			else if (AccountNameLoc.Equals("GarleTec")) {

			Application.OpenURL("market://search?q=pub:Dorralor Studio");
			
			}
			else if (AccountNameLoc.Equals("BrameFen")) {
			
			Application.OpenURL("market://search?q=pub:BrameFen");
			}
			else if (AccountNameLoc.Equals("TalriZa")) {
			
			Application.OpenURL("market://search?q=pub:TalriZa");
			}
			else if (AccountNameLoc.Equals("BrataLio")) {

			Application.OpenURL("market://search?q=pub:Top 3D Gamers");

			}
			else if (AccountNameLoc.Equals("SelvaLin")) {

			Application.OpenURL("market://search?q=pub:SelvaLin");
			
			}
			else if (AccountNameLoc.Equals("RenbeBex")) {

			Application.OpenURL("market://search?q=pub:RenbeBex");

			}

		#elif UNITY_IOS
			string[] urlParts;

			urlParts=AppleUrlLoc.Split(new char[]{'='}); 

			Application.OpenURL("https://itunes.apple.com/in/artist/dramelix-jain/id"+urlParts[3]);

		#endif
		}
	}


}
