/*
 * Records Google Play in-app purchases as PlayerPrefs values that other code reads as unlocks.
 * Start keeps the static instance, initializes billing, attaches four handlers to the manager's
 * events, then queries inventory for four product IDs. A successful purchase, and each owned item
 * returned by the inventory query, write the same values: "noadsBuy" set to 1, "UnlockedLevels"
 * set to 50, and each of the first four SharkGameEnum._sharkBought keys set to 1. The combined
 * product writes both the level and shark values. A failed purchase starts a new inventory query.
 */
using System;
using System.Collections.Generic;
using Prime31;
using UnityEngine; 

public class AndroidInApps : MonoBehaviour
{
	/// <summary>
	/// Static handle to the live component; null until Start has run.
	/// </summary>
	public static AndroidInApps obj;
	
    void Start() //Initialize and start the purchase and inventory systems.
    {
        obj = this;
        
		checkLocks();

        var key = "YOUR_GOOGLE_PLAY_LICENSE_KEY"; 
        GoogleIAB.init( key );
        
        // The handlers are attached before the inventory query below so its result is not missed.
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        
		String[] skus = new String[] {"com.svg.hungryshark1.noads", "com.svg.hungryshark1.unlocklevels", "com.svg.hungryshark1.unlocksharks", "com.svg.hungryshark1.unlocklevelsandsharks"};
        // The answer arrives through queryInventorySucceededEvent or queryInventoryFailedEvent.
        GoogleIAB.queryInventory( skus );           
		checkLocks();
    }
	
	private void purchaseSucceededEvent(GooglePurchase purchase)
	{
		if(purchase.productId == "com.svg.hungryshark1.noads") {PlayerPrefs.SetInt("noadsBuy", 1);} //NOADS > Save.
		// A fixed value is written rather than added to, so the same purchase reported again
		// leaves the same state.
		if(purchase.productId == "com.svg.hungryshark1.unlocklevels") {PlayerPrefs.SetInt("UnlockedLevels", 50);} //UNLOCK LEVELS > Save.
		if(purchase.productId == "com.svg.hungryshark1.unlocksharks") //UNLOCK SHARKS > Save.
		{
			PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0],1);
			PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1],1);
			PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2],1);
			PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3],1);
		}
		if(purchase.productId == "com.svg.hungryshark1.unlocklevelsandsharks") //UNLOCK ALL > Save.
		{
			PlayerPrefs.SetInt("UnlockedLevels", 50);
			PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0],1);
			PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1],1);
			PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2],1);
			PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3],1);
		}
	}
	
	
	private void purchaseFailedEvent( string error, int errorCode )
	{
		// Same product list as in Start; both lists must change together when a product is added.
		var skus = new String[] {"com.svg.hungryshark1.noads", "com.svg.hungryshark1.unlocklevels", "com.svg.hungryshark1.unlocksharks", "com.svg.hungryshark1.unlocklevelsandsharks"};
        GoogleIAB.queryInventory( skus );
	}
	
	private void queryInventoryFailedEvent( string error )
	{
	}
    
    void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
    {
        Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
        Prime31.Utils.logObject( purchases );
        Prime31.Utils.logObject( skus );
		
		// Only products found here are written; values for products absent from the list are left
		// as they were, not cleared.
		foreach(GooglePurchase purchase in purchases) //Notice a change:
		{
			if(purchase.productId == "com.svg.hungryshark1.noads") {PlayerPrefs.SetInt("noadsBuy", 1);} //NOADS > Save.
			if(purchase.productId == "com.svg.hungryshark1.unlocklevels") {PlayerPrefs.SetInt("UnlockedLevels", 50);} //UNLOCK LEVELS > Save.
			if(purchase.productId == "com.svg.hungryshark1.unlocksharks") //UNLOCK SHARKS > Save.
			{
				PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0],1);
				PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1],1);
				PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2],1);
				PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3],1);
			}
			if(purchase.productId == "com.svg.hungryshark1.unlocklevelsandsharks") //UNLOCK ALL > Save.
			{
				PlayerPrefs.SetInt("UnlockedLevels", 50);
				PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0],1);
				PlayerPrefs.SetInt(SharkGameEnum._sharkBought[1],1);
				PlayerPrefs.SetInt(SharkGameEnum._sharkBought[2],1);
				PlayerPrefs.SetInt(SharkGameEnum._sharkBought[3],1);
			}
		}
    }

	private void checkLocks()
	{
	}
    
}
