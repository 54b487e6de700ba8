/*
 * Sets up OpenIAB in-app billing and turns store callbacks into profile changes. Start initializes
 * billing with full verification. When billing is supported, the inventory is queried and each
 * owned product among the five SKUs is consumed. A successful purchase grants coins, sets
 * isRemoveAds or increments lockMission depending on the SKU, then consumes the purchase and saves
 * the profile. Failures and consume results are only logged.
 */
using System.Collections.Generic;
using OnePF;
using UnityEngine;

public class OpenIABTest : MonoBehaviour {

    /// <summary>
    /// Product SKUs. Both the inventory lookups and the purchase switch compare against these exact
    /// strings, so they must match the products set up in the store.
    /// </summary>
    public const string COINPACK_10000 = "coinpack10000";
    public const string COINPACK_50000 = "coinpack50000";
    public const string COINPACK_100000 = "coinpack100000";    
    public const string PACK_REMOVE_ADS = "removeads";
    public const string PACK_UNLOCKMAP = "unlockmap";

    const string STORE_CUSTOM = "store";
    const string SKU = "sku";
	
	static Dictionary<string, int> dp;

	/// <summary>
	/// Handlers are attached to static events, so each enable adds one subscription per event.
	/// OnDisable removes the same handlers, so a disabled or destroyed component stops receiving
	/// callbacks.
	/// </summary>
	void OnEnable () {
		OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent += billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
    }

	void OnDisable () {
		OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
        OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
        OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
        OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
        OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
        OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
        OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}
	
	/// <summary>
	/// Init runs once here; the inventory query waits until billingSupportedEvent confirms billing.
	/// </summary>
	void Start () {
        Options opt = new Options();
		opt.verifyMode = OptionsVerifyMode.VERIFY_EVERYTHING;
		opt.storeKeys.Add (OpenIAB_Android.STORE_GOOGLE, "YOUR_GOOGLE_PLAY_PUBLIC_KEY");
		OpenIAB.init(opt);
    }
	

	//Callbacks from Java
	private void billingSupportedEvent () {
        // Querying here means owned products are checked only after the store reports that billing
        // works.
        OpenIAB.queryInventory();
        Debug.Log("billingSupportedEvent");		
	}
    
    private void billingNotSupportedEvent (string error) {
        Debug.Log("billingNotSupportedEvent: " + error);
    }
	
	/// <summary>
	/// Consumes any owned product of the five SKUs without granting anything; grants happen only in
	/// purchaseSucceededEvent. A SKU that is not owned returns null and is skipped.
	/// </summary>
	private void queryInventorySucceededEvent (Inventory inventory) {
        Purchase coinPack_10000 = inventory.GetPurchase(COINPACK_10000);
        if (coinPack_10000 != null)
        {
            OpenIAB.consumeProduct(coinPack_10000);
        }

        Purchase coinPack_50000 = inventory.GetPurchase(COINPACK_50000);
        if (coinPack_50000 != null)
        {
            OpenIAB.consumeProduct(coinPack_50000);
        }

        Purchase coinPack_100000 = inventory.GetPurchase(COINPACK_100000);
        if (coinPack_100000 != null)
        {
            OpenIAB.consumeProduct(coinPack_100000);
        }

        Purchase removeAds = inventory.GetPurchase(PACK_REMOVE_ADS);
        if (removeAds != null)
        {
            OpenIAB.consumeProduct(removeAds);
        }   
        Purchase unlockMap = inventory.GetPurchase(PACK_UNLOCKMAP);
        if (unlockMap != null)
        {
            OpenIAB.consumeProduct(unlockMap);
        }
        
        Debug.Log("queryInventorySucceededEvent: " + inventory);		
	}
	
	private void queryInventoryFailedEvent (string error) {
        Debug.Log("queryInventoryFailedEvent: " + error);
	}
	
	private void purchaseSucceededEvent (Purchase purchase) {
		Debug.Log("purchaseSucceededEvent: " + purchase);

        // For example, a coinpack50000 purchase adds 50000 to coin before it is consumed. A SKU
        // not listed here grants nothing and is not consumed.
        switch (purchase.Sku)
        {
            case COINPACK_10000:
                {
                    UserProfile.coin += 10000;
                    OpenIAB.consumeProduct(purchase);       
                    break;
                }
            case COINPACK_50000:
                {
                    UserProfile.coin += 50000;
                    OpenIAB.consumeProduct(purchase);
                    break;
                }
            case COINPACK_100000:
                {
                    UserProfile.coin += 100000;
                    OpenIAB.consumeProduct(purchase);
                    break;
                }
            case PACK_REMOVE_ADS:
                {
                    UserProfile.isRemoveAds = 1;
                    OpenIAB.consumeProduct(purchase);
                    break;
                }
            case PACK_UNLOCKMAP:
                {
                    UserProfile.lockMission++;
                    OpenIAB.consumeProduct(purchase);
                    break;
                }
        }

        // Runs once after the switch, whether or not the SKU matched a case.
        UserProfile.SaveAll();
	}
	
	private void purchaseFailedEvent (string error) {
		Debug.Log("purchaseFailedEvent: " + error);
	}
	
	private void consumePurchaseSucceededEvent (Purchase purchase) {
        Debug.Log("consumePurchaseSucceededEvent: " + purchase);
    }

    private void consumePurchaseFailedEvent (string error) {
        Debug.Log("consumePurchaseFailedEvent: " + error);
    }	
}
