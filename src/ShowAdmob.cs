using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds;
using GoogleMobileAds.Common;
using ChartboostSDK;

public class ShowAdmob : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
       
        if (count == 1)
        {
            RequestBanner();
            RequestInterstitial();
            count++;
            googleAnalytics.StartSession();
        }

        googleAnalytics.LogScreen(scenename);
        googleAnalytics.LogScreen(new AppViewHitBuilder().SetScreenName(scenename));
        
        Chartboost.setAutoCacheAds(true);

        showCharboostInterstitial();
    }
    public static int count = 1;
    // Update is called once per frame
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {

                currentScene = "quit";
                showCharboostInterstitial();
              
            }
        }
    }

    public void showCharboostInterstitial()
    {
       
        Chartboost.didFailToLoadInterstitial +=didFailToLoadInterstitial;
        Chartboost.didCloseInterstitial +=didCloseInterstitial;
        Chartboost.didClickInterstitial +=  didClickInterstitial;
        Chartboost.didCacheInterstitial +=didCacheInterstitial;

        Chartboost.setAutoCacheAds(true);

        if (currentScene.Equals("main"))
        {
          Chartboost.showInterstitial(CBLocation.MainMenu);
            
        }
        else if (currentScene.Equals("mid"))
        {
           Chartboost.showInterstitial(CBLocation.GameScreen);
        }
        else if (currentScene.Equals("last"))
        {
           Chartboost.showInterstitial(CBLocation.GameOver);
        }
        else if (currentScene.Equals("quit"))
        {
           Chartboost.showInterstitial(CBLocation.Quit);
        }

        
    }

   

    void didFailToLoadInterstitial(CBLocation location, CBImpressionError error)
    {
        ShowAdmobInterstitial();
    }

    void didCloseInterstitial(CBLocation location)
    {
        if (currentScene.Equals("main"))
        {
            Chartboost.cacheInterstitial(CBLocation.MainMenu);

        }
        else if (currentScene.Equals("mid"))
        {
           Chartboost.cacheInterstitial(CBLocation.GameScreen);
        }
        else if (currentScene.Equals("last"))
        {
            Chartboost.cacheInterstitial(CBLocation.GameOver);
        }
        else if (currentScene.Equals("quit"))
        {
            Chartboost.cacheInterstitial(CBLocation.Quit);
        }

    }

    void didCacheInterstitial(CBLocation location)
    {
    }

   void didClickInterstitial(CBLocation location)
    {
       
        if (currentScene.Equals("main"))
        {
            Chartboost.cacheInterstitial(CBLocation.MainMenu);

        }
        else if (currentScene.Equals("mid"))
        {
            Chartboost.cacheInterstitial(CBLocation.GameScreen);
        }
        else if (currentScene.Equals("last"))
        {
            Chartboost.cacheInterstitial(CBLocation.GameOver);
        }
        else if (currentScene.Equals("quit"))
        {
            Chartboost.cacheInterstitial(CBLocation.Quit);
        }

    }


   

    void OnMouseDown()
    {
    }

    void OnMouseUp()
    {
    }


    // show float banner;
    public void RequestBanner()
    {
#if UNITY_ANDROID
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
#else
            string adUnitId = "unexpected_platform";
#endif
        BannerView bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);

    }
    public GoogleAnalyticsV3 googleAnalytics;
    public string scenename;
    public string currentScene;





    // show admob Interstitial




    public static InterstitialAd interstitial;

    public void RequestInterstitial()
    {
#if UNITY_ANDROID
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
#else
         string adUnitId = "unexpected_platform";
#endif

        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(adUnitId);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);

        // Called when an ad request has successfully loaded.
        interstitial.AdLoaded += HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        interstitial.AdOpened += HandleInterstitialOpened;
        // Called when the ad is closing.
        interstitial.AdClosing += HandleInterstitialClosing;
        // Called when the ad is closed.
        interstitial.AdClosed += HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.AdLeftApplication += HandleInterstitialLeftApplication;



    }

    

    public static void ShowAdmobInterstitial()
    {
        Debug.Log("in showadmob");
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            AdRequest request = new AdRequest.Builder().Build();
            interstitial.LoadAd(request);

        }
    }

    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {

        print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, System.EventArgs args)
    {
      
        print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, System.EventArgs args)
    {
        
        print("HandleInterstitialClosing event received");
        
       
    }

    public void HandleInterstitialClosed(object sender, System.EventArgs args)
    {
       
        print("HandleInterstitialClosed event received");

        
    }

    public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }



}
