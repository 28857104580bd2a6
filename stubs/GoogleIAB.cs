// Plain stand-in for the Prime31 Google Play billing plug-in. It answers unpaid: a purchase fails
// unless a test's own call has put the product in GoogleIAB.paid; a paid purchase is then held,
// and the inventory lists what is held. It answers at once, not later as the store does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31 {
	public class GooglePurchase {
		public string productId;
		public override string ToString() => "GooglePurchase " + productId;
	}

	public class GoogleSkuInfo {
		public string productId;
		public override string ToString() => "GoogleSkuInfo " + productId;
	}

	public static class GoogleIABManager {
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
	}

	public static class GoogleIAB {
		static bool ready;
		/// <summary>For tests only: products the user pays for when asked; nothing else fills it.</summary>
		public static HashSet<string> paid = new HashSet<string>();
		public static List<GooglePurchase> held = new List<GooglePurchase>();

		public static void init(string publicKey) => ready = true;

		public static void queryInventory(string[] skus) {
			Debug.Log("Billing: inventory asked");
			if (!ready) { GoogleIABManager.queryInventoryFailedEvent?.Invoke("billing not set up"); return; }
			var infos = skus.Select(s => new GoogleSkuInfo { productId = s }).ToList();
			GoogleIABManager.queryInventorySucceededEvent?.Invoke(held.ToList(), infos);
		}

		public static void purchaseProduct(string sku) {
			Debug.Log("Billing: purchase asked: " + sku);
			if (!ready || !paid.Contains(sku)) {
				string error = ready ? "not paid" : "billing not set up";
				Debug.Log("Billing: purchase failed: " + sku + " (" + error + ")");
				GoogleIABManager.purchaseFailedEvent?.Invoke(error, 1);
				return;
			}
			var purchase = new GooglePurchase { productId = sku };
			held.Add(purchase);
			Debug.Log("Billing: purchase succeeded: " + sku);
			GoogleIABManager.purchaseSucceededEvent?.Invoke(purchase);
		}
	}

	public static class Utils {
		public static void logObject(object obj) {
			foreach (var item in (IEnumerable)obj) Debug.Log(item);
		}
	}
}
