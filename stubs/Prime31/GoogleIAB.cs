// Stand-in for Prime31's Google Play billing, a store this program can't reach. It answers unpaid
// and holds no products; only a test lists products or sets it to confirm purchases.
using System;
using System.Collections.Generic;

namespace Prime31 {

	public class GoogleSkuInfo {
		public string productId;
		public string price;
	}

	public class GooglePurchase {
		public string productId;
	}

	public static class GoogleIABManager {
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<GooglePurchase> purchaseSucceededEvent;
	}

	public static class GoogleIAB {
		public static List<GoogleSkuInfo> products = new List<GoogleSkuInfo>();
		public static bool confirmPurchases;

		public static void queryInventory(string[] skus) {
			if (GoogleIABManager.queryInventorySucceededEvent != null)
				GoogleIABManager.queryInventorySucceededEvent(new List<GooglePurchase>(), products.FindAll(p => Array.IndexOf(skus, p.productId) >= 0));
		}

		public static void purchaseProduct(string sku) {
			if (confirmPurchases && GoogleIABManager.purchaseSucceededEvent != null)
				GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = sku });
			else
				Console.WriteLine("Store: " + sku + " not paid");
		}
	}
}
