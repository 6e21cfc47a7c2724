/*
 * Sells a single non-consumable no-ads product through Unity IAP and applies its effects. The
 * controller and extension provider are static, so they outlive scene loads and initialization
 * runs once per process; OnInitialized fills them, and only then can BuyNoAds start a purchase.
 * ProcessPurchase stores noAdsEnable = 1, runs endAds to hide the ad UI and unlock the items wired
 * to this component, destroys the banner and disables GM and AdsManager. CheeseBurger.Start calls
 * endAds again on later loads when the flag is set.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityEngine.Purchasing.Security;

public class IAPManager : MonoBehaviour, IStoreListener
{

    public static string PRODUCT_NO_ADS = "noads2";

    public GameObject AdsParent;
    public GameObject[] frys;
    public GameObject[] drink;
    public GameObject[] tools;
    public GameObject gm;

    public static IAPManager Instance { get; set; }

    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    void Awake()
    {
        // The most recently awoken IAPManager becomes Instance, so each scene's own copy is the
        // one CheeseBurger and IAPModal reach.
        Instance = this;
    }
    void Start()
    {
        // Skips UnityPurchasing.Initialize when a scene loaded earlier already completed it.
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }


    public void InitializePurchasing()
    {
        if (IsInitialized())
        {
            return;
        }

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        // Registered as NonConsumable: a one-time purchase the store keeps on the account.
        builder.AddProduct(PRODUCT_NO_ADS, ProductType.NonConsumable);

        // Completes asynchronously with OnInitialized or OnInitializeFailed on this object.
        UnityPurchasing.Initialize(this, builder);
    }


    private bool IsInitialized()
    {
        // Both are set together in OnInitialized, so either being null means initialization has
        // not finished.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void BuyNoAds()
    {
        BuyProductID(PRODUCT_NO_ADS);
    }

    void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);

            // WithID returns null for an id not in the catalog, and availableToPurchase is false
            // when the store does not offer it.
            if (product != null && product.availableToPurchase)
            {

                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));

                // The outcome arrives later in ProcessPurchase or OnPurchaseFailed.
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }
    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    public void endAds()
    {
        AdsParent.SetActive(false);
        // Each slot is null-checked so scenes can leave entries empty, but the arrays must have at
        // least three frys, three drink and six tools slots or indexing throws; Unity's == also
        // treats destroyed objects as null.
        if (frys[0] != null)
        {
            frys[0].SetActive(false);
        }
        if (frys[1] != null)
        {
            frys[1].SetActive(false);
        }
        if (frys[2] != null)
        {
            frys[2].SetActive(false);
        }
        if (tools[0] != null)
        {
            tools[0].GetComponent<Button>().interactable = true;
        }
        if (tools[1] != null)
        {
            tools[1].GetComponent<Button>().interactable = true;
        }
        if (tools[2] != null)
        {
            tools[2].GetComponent<Button>().interactable = true;
        }
        if (drink[0] != null)
        {
            drink[0].SetActive(false);
        }
        if (drink[1] != null)
        {
            drink[1].SetActive(false);
        }
        if (drink[2] != null)
        {
            drink[2].SetActive(false);
        }
        if (tools[3] != null)
        {
            tools[3].GetComponent<Button>().interactable = true;
        }
        if (tools[4] != null)
        {
            tools[4].GetComponent<Button>().interactable = true;
        }
        if (tools[5] != null)
        {
            tools[5].GetComponent<Button>().interactable = true;
        }
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // Ordinal comparison, so the id must match exactly, including case.
        if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_NO_ADS, StringComparison.Ordinal))
        {
            // Saved first so later scene loads reapply endAds through CheeseBurger.Start.
            PlayerPrefs.SetInt("noAdsEnable", 1);
            endAds();
            AdsManager.ins.bannerView.Destroy();
            // The main camera must carry both GM and AdsManager, since GetComponent returns null
            // otherwise.
            Camera.main.GetComponent<GM>().enabled = false;
            gm.GetComponent<GM>().enabled = false;
            gm.SetActive(false);
            Camera.main.GetComponent<AdsManager>().enabled = false;
            Debug.Log("Thanks For Purchasing No Ads");

            return PurchaseProcessingResult.Complete;

        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));

            // Pending leaves the transaction unconfirmed, so Unity IAP delivers it again on a
            // later launch.
            return PurchaseProcessingResult.Pending;
        }

    }
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }

}
