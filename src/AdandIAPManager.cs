using UnityEngine;
using System.Collections.Generic;
using Prime31;

/// <summary>
/// Asks the store for the coin packs and grants each pack's coins when the store confirms a purchase.
/// </summary>
public class AdandIAPManager : MonoBehaviour {

	public static List<GoogleSkuInfo> skuInfo = new List<GoogleSkuInfo>();
	public ScoreKeeper scoreKeeper;

	// Listeners come and go with the object, so a scene reload leaves one.
	void OnEnable()
	{
		GoogleIABManager.queryInventorySucceededEvent += QueryInventorySucceeded;
		GoogleIABManager.purchaseSucceededEvent += PurchaseSucceeded;
		GoogleIAB.queryInventory(new string[] { GameConstants.IAP_PACKOFCOINS_A, GameConstants.IAP_PACKOFCOINS_B,
			GameConstants.IAP_PACKOFCOINS_C, GameConstants.IAP_PACKOFCOINS_D, GameConstants.IAP_PACKOFCOINS_E });
	}

	void OnDisable()
	{
		GoogleIABManager.queryInventorySucceededEvent -= QueryInventorySucceeded;
		GoogleIABManager.purchaseSucceededEvent -= PurchaseSucceeded;
	}

	void QueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		skuInfo = skus;
	}

	void PurchaseSucceeded(GooglePurchase purchase)
	{
		switch (purchase.productId)
		{
		case GameConstants.IAP_PACKOFCOINS_A: scoreKeeper.coinOwned += GameConstants.CoinPack_A; break;
		case GameConstants.IAP_PACKOFCOINS_B: scoreKeeper.coinOwned += GameConstants.CoinPack_B; break;
		case GameConstants.IAP_PACKOFCOINS_C: scoreKeeper.coinOwned += GameConstants.CoinPack_C; break;
		case GameConstants.IAP_PACKOFCOINS_D: scoreKeeper.coinOwned += GameConstants.CoinPack_D; break;
		case GameConstants.IAP_PACKOFCOINS_E: scoreKeeper.coinOwned += GameConstants.CoinPack_E; break;
		}
	}
}
