using System;
using OnePF;
using UnityEngine;
using Xunit;

public class BillingTests : GameTest
{
	[Fact]
	public void StartQueriesTheUnpaidInventoryAndADeliveredCoinPackIsSaved()
	{
		int queries = 0;
		int consumed = 0;
		// The counters are added beside OpenIABTest's own handlers and removed by the same
		// instances, since the static events outlive the test.
		Action<Inventory> onQuery = inventory => queries++;
		Action<Purchase> onConsume = purchase => consumed++;
		OpenIABEventManager.queryInventorySucceededEvent += onQuery;
		OpenIABEventManager.consumePurchaseSucceededEvent += onConsume;
		new GameObject("Billing").AddComponent<OpenIABTest>();
		Engine.Frame();
		Assert.Equal(1, queries);
		Assert.Equal(0, consumed);

		OpenIABEventManager.purchaseSucceededEvent(new Purchase { Sku = OpenIABTest.COINPACK_10000 });
		OpenIABEventManager.queryInventorySucceededEvent -= onQuery;
		OpenIABEventManager.consumePurchaseSucceededEvent -= onConsume;
		Assert.Equal(1, consumed);
		Assert.Equal(10000, UserProfile.coin);
		Assert.Equal(10000, PlayerPrefs.GetInt("coin", 0));
	}

	[Fact]
	public void RemoveAdsAndUnlockMapAreEachSaved()
	{
		new GameObject("Billing").AddComponent<OpenIABTest>();
		// Each purchase is checked through PlayerPrefs, so it must be saved, not only set in
		// memory.
		OpenIABEventManager.purchaseSucceededEvent(new Purchase { Sku = OpenIABTest.PACK_REMOVE_ADS });
		Assert.Equal(1, PlayerPrefs.GetInt("isRemoveAds", 0));
		OpenIABEventManager.purchaseSucceededEvent(new Purchase { Sku = OpenIABTest.PACK_UNLOCKMAP });
		Assert.Equal(1, PlayerPrefs.GetInt("lockMission", 0));
	}
}
