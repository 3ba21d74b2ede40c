/*
 * Sells two consumable and two non-consumable products through Unity Purchasing and applies each
 * purchase to the shared GameInformation state. The store references are static, so Start sets
 * them up once per process; OnInitialized fills them later, and IsInitialized blocks every
 * purchase and restore until it has run. UI buttons call the Buy methods, which pass a general
 * product ID to BuyProductID, and the store answers through ProcessPurchase or OnPurchaseFailed.
 * For the first consumable, ProcessPurchase reads the buyAutoMiner or buyHarvester flag set
 * beforehand by IAPProducts and asks IapTool which slot to grant, so one of those flags must be
 * set before the purchase starts.
 */
using UnityEngine;
using System;
using UnityEngine.Purchasing;

// Deriving this class from IStoreListener enables it to receive messages from Unity Purchasing.
public class IAP : MonoBehaviour, IStoreListener
{
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    // Product identifiers for all products capable of being purchased: 
    // "convenience" general identifiers for use with Purchasing, and their store-specific identifier 
    // counterparts for use with and outside of Unity Purchasing.

    // General product identifiers for the consumable and non-consumable products.
    private static string kItem = "com.alrevel.tapnbuild.buyitem";
    /// <summary>
    /// Each general ID is the same string as its Google Play and Amazon IDs, so ProcessPurchase can
    /// compare the purchased definition ID against the general constants alone.
    /// </summary>
    private static string kItem2 = "com.alrevel.tapnbuild.overcharge";

    // Store-specific product identifiers.
    private static string kGooglePlayItems = "com.alrevel.tapnbuild.buyitem";
    private static string kGooglePlayItems2 = "com.alrevel.tapnbuild.overcharge";
    private static string kAmazonItems = "com.alrevel.tapnbuild.buyitem";
    private static string kAmazonItems2 = "com.alrevel.tapnbuild.overcharge";
    /// <summary>
    /// The non-consumables keep a store receipt, which InitializePurchasing reads to treat them as
    /// already owned.
    /// </summary>
    private static string KItemNonConsumable = "com.alrevel.tapnbuild.noads";
    private static string KGooglePlayItemNonConsumable = "com.alrevel.tapnbuild.noads";
    private static string KItemAmazonNonConsumable = "com.alrevel.tapnbuild.noads";
    private static string KItemNonConsumable2 = "com.alrevel.tapnbuild.premiumpack";
    private static string KGooglePlayItemNonConsumable2 = "com.alrevel.tapnbuild.premiumpack";
    private static string KItemAmazonNonConsumable2 = "com.alrevel.tapnbuild.premiumpack";



    /// <summary>
    /// Buy buttons that are hidden once their non-consumable product is owned.
    /// </summary>
    public GameObject iapPremium, iapNoAds;
    public Troubleshoot troubleshoot;
    public IapTool iapTool;
    /// <summary>
    /// items and itemswood are indexed by the slot IapTool reports when a first-consumable purchase
    /// completes.
    /// </summary>
    public ItemManager[] items;
    public ItemManagerWood[] itemswood;
    public ItemManagerWater[] itemswater;
    /// <summary>
    /// After OnInitialized has set the static controller, later IAP instances skip setup and share
    /// the existing store connection.
    /// </summary>
    void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }
    /// <summary>
    /// Registers all four products, starts the asynchronous initialization, and then checks both
    /// non-consumables for receipts. A second call after OnInitialized has run returns at once.
    /// </summary>
    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {

            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.
        builder.AddProduct(kItem, ProductType.Consumable, new IDs() { { kGooglePlayItems, GooglePlay.Name }, { kAmazonItems, AmazonApps.Name } });

        // This second consumable is the one ProcessPurchase turns into one extra overcharge per
        // purchase.
        builder.AddProduct(kItem2, ProductType.Consumable, new IDs() { { kGooglePlayItems2, GooglePlay.Name }, { kAmazonItems2, AmazonApps.Name } });

        // Continue adding the non-consumable products.
        builder.AddProduct(KItemNonConsumable, ProductType.NonConsumable, new IDs() { { KGooglePlayItemNonConsumable, GooglePlay.Name }, { KItemAmazonNonConsumable, AmazonApps.Name } });

        // The premium pack is registered as non-consumable, so its receipt survives reinstalls and
        // restores.
        builder.AddProduct(KItemNonConsumable2, ProductType.NonConsumable, new IDs() { { KGooglePlayItemNonConsumable2, GooglePlay.Name }, { KItemAmazonNonConsumable2, AmazonApps.Name } });

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);

        Debug.Log("initialized google play id");


        // A receipt on the no-ads product sets noAds to 1 and hides its buy button.
        var product = m_StoreController.products.WithID(KItemNonConsumable);
        if (product != null && product.hasReceipt)
        {
            GameInformation.information.noAds = 1;
            iapNoAds.SetActive(false);
        }

        // The premium pack also sets noAds and hides its own button. The overcharge and resource
        // doubling happen only in ProcessPurchase, not here.
        var premiumPack = m_StoreController.products.WithID(KItemNonConsumable2);
        if (premiumPack != null && premiumPack.hasReceipt)
        {
            GameInformation.information.noAds = 1;
            iapPremium.SetActive(false);
        }


    }
    /// <summary>
    /// Both references are set together in OnInitialized, so a failed initialization leaves this
    /// false for the life of the process.
    /// </summary>
    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }
    /// <summary>
    /// While an auto-miner or harvester grant is pending but IapTool reports slot -1, nothing is
    /// bought. ProcessPurchase later indexes items or itemswood with the slot, so -1 must not reach
    /// it. Example: buyAutoMiner true and GetCurrentMiner() returning 2 lets the purchase go ahead.
    /// If neither flag is set, the item is still requested, and ProcessPurchase then changes
    /// nothing but logs.
    /// </summary>
    public void BuyConsumable()
    {
        if (GameInformation.information.buyAutoMiner && iapTool.GetCurrentMiner() == -1)
        {

        }
        else if (GameInformation.information.buyHarvester && iapTool.GetCurrentHarvester() == -1)
        {

        }
        else
        {
            BuyProductID(kItem);
        }
    }
    /// <summary>
    /// Has no precondition; each completed purchase adds one overcharge.
    /// </summary>
    public void BuyConsumable2()
    {

        BuyProductID(kItem2);
    }
    /// <summary>
    /// Buys the no-ads product; its effect is applied in ProcessPurchase.
    /// </summary>
    public void BuyNonConsumable()
    {

        BuyProductID(KItemNonConsumable);
    }
    /// <summary>
    /// Buys the premium pack; ProcessPurchase grants noAds, one overcharge and doubled resources.
    /// </summary>
    public void BuyNonConsumable2()
    {

        BuyProductID(KItemNonConsumable2);
    }
    /// <summary>
    /// The try block turns any exception from the lookup or InitiatePurchase into a log line, so a
    /// button press does not throw into the UI. No purchase starts unless the product exists for
    /// the current store and is available to purchase.
    /// </summary>
    void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        try
        {
            if (IsInitialized())
            {
                // ... look up the Product reference with the general product identifier and the Purchasing 
                // system's products collection.
                Product product = m_StoreController.products.WithID(productId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
                    m_StoreController.InitiatePurchase(product);
                }
                // Otherwise ...
                else
                {
                    // ... report the product look-up failure situation  
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            // Otherwise ...
            else
            {
                // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or
                // retrying initiailization.
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }
        catch (Exception e)
        {
            Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
        }
    }
    /// <summary>
    /// Restored products are delivered again through ProcessPurchase, so each restored premium-pack
    /// receipt runs that branch again, including its overcharge and resource doubling.
    /// </summary>
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) =>
            {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }


    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }


    /// <summary>
    /// Both static references stay null, so IsInitialized stays false and every later Buy or
    /// Restore call only logs.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    /// <summary>
    /// Matches the general product ID with ordinal, case-sensitive comparison and applies the
    /// reward to GameInformation. Each branch then calls IapTool.FloatText with its own first
    /// argument, 0 to 4, and the granted slot or 0, and SetImages refreshes the images. Every path
    /// returns Complete, so the store does not deliver the same transaction again.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, kItem, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The flags are checked in order. If both are set, only the auto-miner is granted, and
            // buyHarvester stays true for the next purchase.
            if (GameInformation.information.buyAutoMiner)
            {
                // The slot is read again at delivery time. Example: GetCurrentMiner() returns 2,
                // so items[2].PurchasedItem(true) runs and FloatText(0, 2) follows.
                int index = iapTool.GetCurrentMiner();
                items[index].PurchasedItem(true);
                // Clearing the flag ends the pending request, so the next first-consumable
                // purchase needs a fresh choice from IAPProducts.
                GameInformation.information.buyAutoMiner = false;
                iapTool.FloatText(0, index);
                iapTool.SetImages();
            }
            else if (GameInformation.information.buyHarvester)
            {
                // Same pattern as the miner branch, using itemswood and FloatText code 1.
                int index = iapTool.GetCurrentHarvester();
                itemswood[index].PurchasedItemWood(true);
                GameInformation.information.buyHarvester = false;
                iapTool.FloatText(1, index);
                iapTool.SetImages();
            }

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kItem2, StringComparison.Ordinal))
        {
            // Each purchase adds exactly one overcharge; no other resource changes.
            GameInformation.information.overcharge++;
            iapTool.FloatText(2, 0);
            iapTool.SetImages();
        }
        // Or ... a non-consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, KItemNonConsumable, StringComparison.Ordinal))
        {
            // Same effect as the receipt check in InitializePurchasing, so a fresh purchase and a
            // later relaunch leave the same state.
            GameInformation.information.noAds = 1;
            iapNoAds.SetActive(false);
            iapTool.FloatText(3, 0);
            iapTool.SetImages();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, KItemNonConsumable2, StringComparison.Ordinal))
        {
            GameInformation.information.noAds = 1;
            GameInformation.information.overcharge++;
            // Each resource is added to itself, which doubles it. Example: wood 150 becomes 300,
            // and a resource at 0 stays 0.
            GameInformation.information.pick = GameInformation.information.pick + GameInformation.information.pick;
            GameInformation.information.wood = GameInformation.information.wood + GameInformation.information.wood;
            GameInformation.information.water = GameInformation.information.water + GameInformation.information.water;
            GameInformation.information.stone = GameInformation.information.stone + GameInformation.information.stone;
            GameInformation.information.iron = GameInformation.information.iron + GameInformation.information.iron;
            GameInformation.information.gold = GameInformation.information.gold + GameInformation.information.gold;
            GameInformation.information.diamond = GameInformation.information.diamond + GameInformation.information.diamond;
            iapPremium.SetActive(false);
            iapTool.FloatText(4, 0);
            iapTool.SetImages();
        }

        else
        {
            // Unknown IDs set the PlayerPrefs key Itemss_All to 0, and the purchase is still
            // reported as Complete.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("Itemss_All", 0);
        }
        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    /// <summary>
    /// Only logs the store-specific ID and the reason. buyAutoMiner and buyHarvester stay set, so
    /// the pending choice carries over to the next attempt.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
            product.definition.storeSpecificId, failureReason));
    }
}
