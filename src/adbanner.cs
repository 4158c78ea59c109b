/*
 * A single scene-persistent ad manager that owns a top banner, a bottom banner and an
 * interstitial, plus start and show calls for Nend and Vungle. Awake keeps the first instance,
 * destroys any later duplicate, then requests both banners and the interstitial and initializes
 * Vungle. After destroy() releases the banners, show, showTopOnly and hide request them again
 * before use. When the interstitial closes, its handler replaces it with a newly loaded one.
 */
using UnityEngine;
using GoogleMobileAds.Api;


using NendUnityPlugin.AD;

public class adbanner : MonoBehaviour
{
	
	/// <summary>
	/// The banners are static and destroy() clears both together, so a null top banner means the
	/// pair must be requested again.
	/// </summary>
	private static BannerView bannerView;
	private static BannerView bannerView2;
	private InterstitialAd interstitial;
	
	/// <summary>
	/// Static, so the Nend load runs only once per process, even across instances.
	/// </summary>
	private static bool NendInitF = false;//二重初期化防止
	
	private static adbanner mInstance = null;
	public static adbanner Instance {
		get {
			if(mInstance == null) {
				var go = new GameObject("adbanner");
				// AddComponent runs Awake at once, so the new instance registers itself and
				// requests its ads here.
				mInstance = go.AddComponent<adbanner>();
			}
			return mInstance;
		}
	}
	
	public void Awake()
	{
        if (mInstance == null) // if not, set instance to this
        {
            mInstance = this;
        }
        else {
            Destroy(gameObject);
            // Returning here keeps a duplicate from requesting a second set of ads.
            return;
        }
		
    	DontDestroyOnLoad(gameObject);
		RequestBanner();
		RequestInterstitial();
		initVungle();
	}
	
	public void showInterstitial()
	{
		interstitial.Show();
	}
	
	public void showNone()//消し
	{
		
	}
	
	//animationだと正しく動かない、
	public void show()
	{
		if(bannerView == null) {
			// RequestBanner creates and loads both banners, not only the top one.
			RequestBanner();
			
		}
		
		bannerView.Show();
		bannerView2.Show();
	}
	public void showTopOnly()
	{
		if(bannerView == null) {
			RequestBanner();
			
		}
		
		bannerView.Show();
		bannerView2.Hide();
	}
	
	public void hide()
	{
		if(bannerView == null) {
			RequestBanner();
			
		}
		
		bannerView.Hide();
		bannerView2.Hide();
	}
	
	public void destroy()
	{
		if (bannerView != null) {
			bannerView.Destroy();
			bannerView2.Destroy();
			bannerView = null;
			bannerView2 = null;
		}
	}
	
	
	//interstitialの生成
	private void RequestInterstitial()
	{
		string adUnitId = "ca-app-pub-0000000000000000/0000000001";

		
		interstitial = new InterstitialAd(adUnitId);
		// Each close destroys this ad and loads a new one, so the next showInterstitial has a
		// fresh ad.
		interstitial.AdClosed += HandleAdClosedI;//落とす関数
		
		//実際に読み込む
		interstitial.LoadAd(createAdRequest());
	}
	
	//バナーの生成
	private BannerView RequestBanner()
	{
		
		// おおまかな作り方
		// adUnitIdは用途に応じて取得したものを使う　テスト用と本命用
		// adSize、adPository いくつかパターンがあるから調べて使う
		
		//adUnitId 1つのバナー用
		string adUnitId = "ca-app-pub-0000000000000000/0000000002";
		
		// Create a smart banner at the top of the screen.
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
		
		// These handlers only print a log line, and only the top banner has them.
		bannerView.AdLoaded += HandleAdLoaded;//落とす関数
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;//落とす関数
		bannerView.AdOpened += HandleAdOpened;//落とす関数
		bannerView.AdClosing += HandleAdClosing;//落とす関数
		bannerView.AdClosed += HandleAdClosed;//落とす関数
		bannerView.AdLeftApplication += HandleAdLeftApplication;//落とす関数
		
		//実際に読み込む
		bannerView.LoadAd(createAdRequest());

		
		//adUnitId 2つのバナー用
		adUnitId = "ca-app-pub-0000000000000000/0000000003";
		
		// Create a smart banner at the bottom of the screen.
		bannerView2 = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		
		//実際に読み込む
		bannerView2.LoadAd(createAdRequest());
		
		return bannerView;
	}
	
	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
	
	public void HandleAdClosedI(object sender, System.EventArgs args)
	{
		interstitial.Destroy();
		RequestInterstitial();//閉じたら再度生成
	}

	// Returns an ad request with test devices.
	private AdRequest createAdRequest()
	{
		// Every request built here lists the same two test devices.
		return new AdRequest.Builder()
			.AddTestDevice("TEST_DEVICE_ID_1")
			.AddTestDevice("TEST_DEVICE_ID_2")
			.Build();
	}
	
	//Nend初期化
	public void initNend() {
		if(NendInitF ){ return ; }
		
		NendAdInterstitial.Instance.Load ("NEND_API_KEY", "NEND_SPOT_ID");
		NendInitF = true;
	}
	//Nend ver 3.0より変わらず
	public void showNend() {
		// If not yet started, the ad is loaded here and shown right after the load call.
		if(!NendInitF) { initNend();	}//初期化
		NendAdInterstitial.Instance.Show();
	}
	
	//vungle
	public void initVungle() {
		Vungle.init("VUNGLE_ANDROID_APP_ID","VUNGLE_IOS_APP_ID",null);
	}
	
	//vungle表示
	public void showVungle() {
		Vungle.playAd(false,string.Empty,6);
	}
}
