/*
 * Keeps one persistent instance that sets up rewarded video, interstitial and banner ads through
 * Appodeal with automatic caching turned off, so every load is requested by hand in this class.
 * The public show methods display a format if it is loaded, or else only request a load. The same
 * object receives the SDK callbacks: most of them just log, interstitial show and close set the
 * static opened and closed flags, and a finished rewarded video or a click on an interstitial or
 * banner revives the player by writing PlayerPrefs and reloading the current scene when a
 * GameOverScript is present.
 */
using UnityEngine;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine.SceneManagement;

public class AdManager : MonoBehaviour, IBannerAdListener, IInterstitialAdListener, IRewardedVideoAdListener
{
    public string appKey;
    /// <summary>
    /// Set by the first instance to wake; later copies destroy themselves in Awake.
    /// </summary>
    public static AdManager manager = null;

    /// <summary>
    /// This class only ever sets this to true, in onInterstitialClosed; it never clears it.
    /// </summary>
    public static bool closed;
    /// <summary>
    /// Set to true in onInterstitialShown and not cleared here.
    /// </summary>
    public static bool opened;
    string showRewardedVideoText = "Show Rewarded Video";

    void Awake ()
    {
        // A second AdManager, for example from reloading a scene that holds one, is destroyed, so
        // the SDK is initialized once and callbacks stay on one object.
        if (manager == null)
            {
                manager = this;  
                DontDestroyOnLoad (gameObject);  
                Init ();
            }
            else
            {
            Destroy (gameObject);
            }

        
    }
    /// <summary>
    /// For each format the callbacks are set before initialize, so events from the first cache
    /// request reach this object; auto-cache is off, so later loads happen only through the cache
    /// calls below.
    /// </summary>
    void Init()
    {
        Appodeal.setRewardedVideoCallbacks(this);
        Appodeal.setAutoCache(Appodeal.REWARDED_VIDEO, false);
        Appodeal.initialize(appKey, Appodeal.REWARDED_VIDEO);
        Appodeal.cache(Appodeal.REWARDED_VIDEO);

        Appodeal.setInterstitialCallbacks(this);
        Appodeal.setAutoCache(Appodeal.INTERSTITIAL, false);
        Appodeal.initialize(appKey, Appodeal.INTERSTITIAL);
        Appodeal.cache(Appodeal.INTERSTITIAL);

        Appodeal.setBannerCallbacks(this);
        Appodeal.setAutoCache(Appodeal.BANNER, false);
        Appodeal.initialize(appKey, Appodeal.BANNER);
        Appodeal.cache(Appodeal.BANNER);
    }

    /// <summary>
    /// When no video is ready nothing is shown and only a load starts; the player has to call again
    /// later.
    /// </summary>
    public void ShowVideo()
    {
         if( Appodeal.isLoaded( Appodeal.REWARDED_VIDEO ) ) 
        { 
            Appodeal.show( Appodeal.REWARDED_VIDEO ); 
        } 
        else 
        { 
            Appodeal.cache( Appodeal.REWARDED_VIDEO ); 
        }

    }


    public void ShowInstertitialAds()
    {
       Appodeal.cache( Appodeal.INTERSTITIAL ); 
       // ShowAds runs one second later by name, so renaming that method stops this call without a
       // compile error.
       Invoke ("ShowAds", 1f);
    }


    void ShowAds()
    {
        // If the interstitial is still not loaded after the delay, another load is requested and
        // nothing is shown.
        if( Appodeal.isLoaded( Appodeal.INTERSTITIAL ) ) 
        { 
            Appodeal.show( Appodeal.INTERSTITIAL ); 
        } 
        else 
        { 
            Appodeal.cache( Appodeal.INTERSTITIAL ); 
        }
    }

    public void ShowBannerAds()
    {
        if( Appodeal.isLoaded( Appodeal.BANNER ) ) 
        { 
            // The load check uses BANNER, but the banner is shown with BANNER_TOP, which places it
            // at the top.
            Appodeal.show( Appodeal.BANNER_TOP ); 
        } 
        else 
        { 
            Appodeal.cache( Appodeal.BANNER ); 
        }
    }

    public void onRewardedVideoLoaded() { NGUIDebug.Log("Rewarded Video loaded"); }
	public void onRewardedVideoFailedToLoad() { NGUIDebug.Log("Rewarded Video failed"); }
	public void onRewardedVideoShown() { NGUIDebug.Log("Rewarded Video opened"); }
	public void onRewardedVideoClosed() { NGUIDebug.Log("Rewarded Video closed");}
	/// <summary>
	/// The amount and name are ignored; the reward is a revive, given only while a GameOverScript
	/// exists in the scene.
	/// </summary>
	public void onRewardedVideoFinished(int amount, string name)
    { 
        GameOverScript revive = GameObject.FindObjectOfType<GameOverScript>();
        if(revive != null){
            PlayerPrefs.SetInt("DieCounter", 1);
            PlayerPrefs.SetString("Restart", "Restart_Level");
            // The scene is reloaded by build index, so the PlayerPrefs values set above are the
            // only state passed to the new scene.
            Application.LoadLevel(Application.loadedLevel);}
    }


	// Called when interstitial was loaded
	public void onInterstitialLoaded() { NGUIDebug.Log("Interstitial Video loaded"); }
	
	// Called when interstitial failed to load
	public void onInterstitialFailedToLoad() { NGUIDebug.Log("Interstitial Video failed"); }
	public void onInterstitialShown() 
    { 
        NGUIDebug.Log("Interstitial Video opened"); 
        // Auto-cache is off, so the next interstitial is requested as soon as this one shows.
        Appodeal.cache( Appodeal.INTERSTITIAL );
        opened = true;
    }
	public void onInterstitialClosed() 
    { 
        NGUIDebug.Log("Interstitial Video closed");
        closed = true;
    }
	/// <summary>
	/// A click triggers the same PlayerPrefs revive and scene reload as a finished rewarded video.
	/// </summary>
	public void onInterstitialClicked() { NGUIDebug.Log("Interstitial"); 
        GameOverScript revive = GameObject.FindObjectOfType<GameOverScript>();
        if(revive != null){
            PlayerPrefs.SetInt("DieCounter", 1);
            PlayerPrefs.SetString("Restart", "Restart_Level");
            Application.LoadLevel(Application.loadedLevel);}
    }

    	// Called when banner was loaded
	public void onBannerLoaded() { NGUIDebug.Log("Rewarded Video loaded"); }
	
	// Called when banner failed to load
	public void onBannerFailedToLoad() { NGUIDebug.Log("Rewarded Video failed"); }

	// Called when banner was shown
	public void onBannerShown() { NGUIDebug.Log("Rewarded Video opened"); }

	// Called when user clicked on banner
	public void onBannerClicked() { NGUIDebug.Log(showRewardedVideoText); 
        // Banner clicks reuse that revive and reload path too.
        GameOverScript revive = GameObject.FindObjectOfType<GameOverScript>();
        if(revive != null){
            PlayerPrefs.SetInt("DieCounter", 1);
            PlayerPrefs.SetString("Restart", "Restart_Level");
            Application.LoadLevel(Application.loadedLevel);}
    }
}
