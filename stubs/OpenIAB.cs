// Stand-in for the OpenIAB in-app billing plug-in (namespace OnePF). It answers unpaid: billing
// is supported, the store owns nothing, and no purchase is reported by itself; only a test's own
// call to an OpenIABEventManager handler can deliver one.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
	public enum OptionsVerifyMode { VERIFY_EVERYTHING }

	public class Options
	{
		public OptionsVerifyMode verifyMode;
		public Dictionary<string, string> storeKeys = new Dictionary<string, string>();
	}

	public class OpenIAB_Android
	{
		public const string STORE_GOOGLE = "com.google.play";
	}

	public class Purchase
	{
		public string Sku;
		public override string ToString() { return "Purchase " + Sku; }
	}

	public class Inventory
	{
		// The stand-in's store owns nothing.
		public Purchase GetPurchase(string sku) { return null; }
	}

	public static class OpenIAB
	{
		public static void init(Options options)
		{
			Debug.Log("OpenIAB.init: " + options.verifyMode);
			OpenIABEventManager.billingSupportedEvent?.Invoke();
		}

		public static void queryInventory() { OpenIABEventManager.queryInventorySucceededEvent?.Invoke(new Inventory()); }

		public static void consumeProduct(Purchase purchase) { OpenIABEventManager.consumePurchaseSucceededEvent?.Invoke(purchase); }
	}

	// The handlers are plain delegates, so that a test's own call can play the store.
	public static class OpenIABEventManager
	{
		public static Action billingSupportedEvent;
		public static Action<string> billingNotSupportedEvent;
		public static Action<Inventory> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
		public static Action<Purchase> purchaseSucceededEvent;
		public static Action<string> purchaseFailedEvent;
		public static Action<Purchase> consumePurchaseSucceededEvent;
		public static Action<string> consumePurchaseFailedEvent;
	}
}
