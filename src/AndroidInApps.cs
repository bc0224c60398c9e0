/*
 * Connects the game to Google Play billing through the Prime31 plugin and turns owned products
 * into PlayerPrefs values that the menus read. Start stores this instance in obj, initializes
 * billing, subscribes the manager events, requests inventory for the two product ids and then sets
 * the level buttons from the stored unlock count. A successful purchase and a successful inventory
 * query write the same keys: NoAdsBuy becomes 1 and TotalLevelsUnlocked becomes 25.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Prime31;
using UnityEngine.UI;

public class AndroidInApps : MonoBehaviour
{
	public static AndroidInApps obj;
	void Start()
    {
        obj = this;

		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
        GoogleIAB.init( key );
		
		// Handlers are attached before queryInventory is called, so events raised for that query
		// reach this object.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

        string[] skus = new string[] { "com.real.robot.transport.noads", "com.real.robot.transport.unlocklevels" };
        GoogleIAB.queryInventory( skus );

        checkLocks();
 	}


	void purchaseSucceededEvent( GooglePurchase purchase )
    {
        if(purchase.productId == "com.real.robot.transport.noads")
      	{
           	PlayerPrefs.SetInt("NoAdsBuy", 1);
      	}
      	if(purchase.productId == "com.real.robot.transport.unlocklevels")
      	{
          	PlayerPrefs.SetInt("TotalLevelsUnlocked", 25);
      	}
	}

	/// <summary>
	/// A failed purchase starts a new inventory query, which lets a product that is already owned
	/// still be recorded through queryInventorySucceededEvent.
	/// </summary>
	void purchaseFailedEvent( string error, int errorCode )
	{
		string[] skus = new string[] { "com.real.robot.transport.noads", "com.real.robot.transport.unlocklevels" };
    	GoogleIAB.queryInventory( skus );
    }

	void queryInventoryFailedEvent( string error )
	{
	}

	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
    {
        Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
        Prime31.Utils.logObject( purchases );
        Prime31.Utils.logObject( skus );
        
        foreach(GooglePurchase purchaser in purchases)
        {	
        	if(purchaser.productId == "com.real.robot.transport.noads")
        	{
	            PlayerPrefs.SetInt("NoAdsBuy", 1);
        	}
        	if(purchaser.productId == "com.real.robot.transport.unlocklevels")
        	{
	            PlayerPrefs.SetInt("TotalLevelsUnlocked", 25);
        	}
        }
    }

    /// <summary>
    /// Enables button LevelN for N from 2 to 25 only when TotalLevelsUnlocked is at least N; with
    /// the key unset GetInt gives 0 and all stay locked, and with 5 only Level2 to Level5 are
    /// enabled.
    /// </summary>
    void checkLocks()
    {	
        for(int i = 2; i <= 25; i++)
        {
            GameObject.Find("Level" + i).GetComponent<Button>().interactable = PlayerPrefs.GetInt("TotalLevelsUnlocked") >= i;
        }
    }

}
