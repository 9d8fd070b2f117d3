/*
 * Runs a coin shop panel with Shop and Earn tabs. On enable it shows the coin count and fills
 * price labels from the store's product list. Its handlers start purchases, pay a one-time
 * page-like reward or send friend invites. Escape and Back close it and reopen the menu that fits
 * the visible HUDs.
 */
using UnityEngine;
using Facebook.Unity;
using System;
using Prime31;

public class ShopScript : MonoBehaviour {
	public GameObject Menu_HUD;
	public GameObject Level_HUD;
	public GameObject ShopTab;
	public GameObject EarnTab;
	public GameObject OutOfCoins_HUD;
	public GameObject GamePlay_HUD;
	public GameObject LevelFail_HUD;
	public ScoreKeeper scrMgr;
	public UILabel coinLabel;
	public UILabel likeLabel;
	public GameObject shopBtnImage;
	public GameObject earnBtnImage;
	public UILabel[] priceLabel;
	public UILabel coinLabelLevelHUD;
	public string DirectRequestTitle = string.Empty;
	public string DirectRequestMessage = "Herp";
	private string DirectRequestTo = string.Empty;
	public UILabel buyLabel1;
	public UILabel videoLabel1;
	Color inactiveColor;
	void Start () {
		earnBtnImage.SetActive(true);

		if(PlayerPrefs.GetInt("FB") > 0)
		{
			likeLabel.text = "LIKED";
		}
	}

	void OnDisable()
	{
		// Switches back to the Shop tab, so the panel always reopens on it.
		Shop_Btn_Click ();
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// While the level HUD shows, Escape only closes the shop. During gameplay, when the
			// gameplay HUD is active, Escape does nothing.
			if(Level_HUD.activeSelf == true)
			{
				this.gameObject.SetActive(false);
				return;
			}
			else if(GamePlay_HUD.activeSelf == false)
			{
				this.gameObject.SetActive(false);
				Menu_HUD.SetActive(true);
			}
		}
	}
	void OnEnable()
	{
		coinLabel.text = scrMgr.coinOwned + "";
		// Each of the first five price labels is matched by its GameObject name against product
		// ids, so priceLabel needs at least five entries, and a label with no match keeps its
		// text.
		for(int i = 0; i < 5; i++) //set prices of each product
		{
			foreach (GoogleSkuInfo prodInfo in AdandIAPManager.skuInfo) {
				if(prodInfo.productId.Equals(priceLabel[i].name))
				{
					priceLabel[i].text = prodInfo.price;
				}
			}	
		}
	}
	void Earn_Btn_Click()
	{
		shopBtnImage.SetActive(true);
		earnBtnImage.SetActive(false);
		ShopTab.SetActive(false);
		EarnTab.SetActive(true);
	}
	void Shop_Btn_Click()
	{
		shopBtnImage.SetActive(false);
		earnBtnImage.SetActive(true);
		EarnTab.SetActive(false);
		ShopTab.SetActive(true);
	}
	void OnPurchaseProduct_A() //selecting product to purchase
	{
		Debug.Log ("OnPurchaseProduct_A");
		GoogleIAB.purchaseProduct ("tinycoinspack");
		coinLabel.text = scrMgr.coinOwned + "";
	}	
	void OnPurchaseProduct_B()
	{
		Debug.Log ("OnPurchaseProduct_B");
		GoogleIAB.purchaseProduct ("smallcoinspack");
		coinLabel.text = scrMgr.coinOwned + "";
	}	
	void OnPurchaseProduct_C()
	{
		Debug.Log ("OnPurchaseProduct_C");
		GoogleIAB.purchaseProduct ("normalcoinspack");
		coinLabel.text = scrMgr.coinOwned + "";
	}
	void OnPurchaseProduct_D()
	{
		Debug.Log ("OnPurchaseProduct_D");
		GoogleIAB.purchaseProduct ("largecoinspack");
		coinLabel.text = scrMgr.coinOwned + "";
	}

	void OnPurchaseProduct_E()
	{
		Debug.Log ("OnPurchaseProduct_E");
		GoogleIAB.purchaseProduct ("android.test.purchased");
		coinLabel.text = scrMgr.coinOwned + "";
	}
	void OnPurchaseProduct_F()
	{
		Debug.Log ("OnPurchaseProduct_F");
	}	

	void OnFbLogin()
	{
		// The date is stored only when empty, so the first call invites at once and later calls
		// invite only after a full day has passed since that first call.
		string s = PlayerPrefs.GetString("LaunchDate", string.Empty);
		if(s==string.Empty)
		{
			s = System.DateTime.Now.ToString();
			PlayerPrefs.SetString("LaunchDate", s);
			TryInvite();
		}
		else
		{
			Debug.Log(s);
			DateTime dateTime = new DateTime();
			// A failed parse leaves DateTime.MinValue, so the span is huge and the invite goes
			// ahead.
			DateTime.TryParse(s,out dateTime);
			DateTime now = DateTime.Now;
			System.TimeSpan ts = (now-dateTime);
			print("Hours since first launch:"+ts.Hours);
			NGUIDebug.Log(ts.Hours.ToString() + "Hours");
			if(ts.Days > 0)
			{
				TryInvite();
			}
			else
			{
				EtceteraAndroid.showToast("Try Again Tomorrow!", true);
			}
		}
	}
	void TryInvite()
	{
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{
			if(FB.IsLoggedIn)
			{
				FB.AppRequest("Hill Climber",null,null,null,null,string.Empty,string.Empty,Handle);
			}
			else
			{
				// When not logged in, the player logs in first, with the app-invite path passed as
				// the callback.
				FaceBookAPI.fbmanager.OnFBLogin(Invitefriends);
			}
		}
		else
		{
			EtceteraAndroid.showToast("Active internet not found!", true);
		}
	}
	protected void Handle(IResult result){
		Debug.Log("success");
	}
	void Invitefriends()
	{
		FB.Mobile.AppInvite(new System.Uri("https://fb.me/APP_LINK_ID"), null, Handle);
	}
	void LikefacebookPage()
	{
		// Any positive FB value marks the reward as claimed, so it is paid once.
		if(PlayerPrefs.GetInt("FB") > 0)
		{
			return;
		}
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{		
			Application.OpenURL("https://www.facebook.com/example-game-page/?fref=ts");
			int value = scrMgr.coinOwned + GameConstants.likeReward_FB;
			scrMgr.coinOwned = value;
			coinLabel.text = value + "";
			// The level HUD's coin label is updated only while it is active and enabled.
			if(coinLabelLevelHUD.isActiveAndEnabled)
			coinLabelLevelHUD.text = value + "";
			likeLabel.text = "LIKED";
			PlayerPrefs.SetInt("FB", 5);
		}

		else
		{
			EtceteraAndroid.showToast("Active internet not found!!", true);
		}
	}
	void BackButton()
	{
		this.gameObject.SetActive(false);
		// Back reopens the main menu unless the level or out-of-coins HUD is up. From out-of-coins
		// it returns to the level-fail screen with its buy and video labels enabled again.
		if(!Level_HUD.activeSelf && !OutOfCoins_HUD.activeSelf)
		Menu_HUD.SetActive(true);
		else 
		{
			if(OutOfCoins_HUD.activeSelf)
			{
				OutOfCoins_HUD.SetActive(false);
				LevelFail_HUD.SetActive(true);
				buyLabel1.enabled = true;
				videoLabel1.enabled = true;
			}
		}
	}
}
