// Stand-in for the Prime31 plug-ins: Google Play billing and AdMob. Billing answers unpaid: purchaseProduct fails and
// queryInventory lists no purchase, unless a test's own call (GoogleIAB.bought, seen by the tests alone) marked the product bought.
// AdMob: requestInterstital makes one interstitial ready; displayInterstital prints that it was shown and uses it up.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31 {
	public class GooglePurchase {
		public string productId;
		public override string ToString () { return productId; }
	}

	public class GoogleSkuInfo {
		public string productId;
		public override string ToString () { return productId; }
	}

	public static class GoogleIABManager {
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
	}

	public static class GoogleIAB {
		internal static readonly List<string> bought = new List<string> ();

		public static void init (string publicKey) {
		}
		public static void queryInventory (string[] skus) {
			Engine.Say ("[Billing] inventory asked");
			GoogleIABManager.queryInventorySucceededEvent?.Invoke (
				skus.Where (bought.Contains).Select (sku => new GooglePurchase { productId = sku }).ToList (),
				skus.Select (sku => new GoogleSkuInfo { productId = sku }).ToList ());
		}
		public static void purchaseProduct (string sku) {
			Engine.Say ("[Billing] purchase asked: " + sku);
			if (bought.Contains (sku)) GoogleIABManager.purchaseSucceededEvent?.Invoke (new GooglePurchase { productId = sku });
			else GoogleIABManager.purchaseFailedEvent?.Invoke ("not paid", 0);
		}
	}

	public static class Utils {
		public static void logObject (object obj) { Debug.Log ("[" + string.Join (", ", ((IEnumerable) obj).Cast<object> ()) + "]"); }
	}

	public static class AdMobAndroid {
		internal static bool ready;

		public static void requestInterstital (string adUnitId) {
			ready = true;
			Engine.Say ("[AdMob] interstitial requested");
		}
		public static bool isInterstitalReady () { return ready; }
		public static void displayInterstital () {
			ready = false;
			Engine.Say ("[AdMob] interstitial shown");
		}
	}
}
