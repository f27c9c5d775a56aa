/*
 * Connects to Unity IAP and turns successful purchases of three consumable coin packs into money
 * stored in PlayerPrefs. Start begins initialization, OnInitialized stores the controller, and
 * only then can BuyCoin start a purchase. The store calls ProcessPurchase, which credits 100, 300
 * or 900 money and tells the Menu on the same GameObject to refresh its label.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Static, so every Purchaser instance shares one store connection and it outlives scene
    /// reloads. This lets Start skip initializing again.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    private void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(Constants.CREDIT100_ID, ProductType.Consumable);
        builder.AddProduct(Constants.CREDIT300_ID, ProductType.Consumable);
        builder.AddProduct(Constants.CREDIT900_ID, ProductType.Consumable);

        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        // Both references are set together in OnInitialized, so both being set means the store is
        // ready.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    private void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            // A product ID that was not registered in InitializePurchasing gives a null product
            // here and only logs a failure.
            Product product = m_StoreController.products.WithID(productId);

            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));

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

    /// <summary>
    /// Button index 0, 1 or 2 picks the 100, 300 or 900 coin pack; any other index does nothing.
    /// </summary>
    public void BuyCoin(int id)
    {
        if (id == 0)
        {
            BuyProductID(Constants.CREDIT100_ID);
        }else if (id == 1)
        {
            BuyProductID(Constants.CREDIT300_ID);
        }else if (id == 2)
        {
            BuyProductID(Constants.CREDIT900_ID);
        }
    }

    /// <summary>
    /// Returns Complete for every product, recognized or not, so the store treats each purchase as
    /// fully handled. A recognized pack adds its coin amount to money, saves, and updates the UI;
    /// this needs a Menu component on this GameObject.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (string.Equals(args.purchasedProduct.definition.id, Constants.CREDIT100_ID, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 100);
            PlayerPrefs.Save();
            GetComponent<Menu>().UpdateMoney();
        }else if (string.Equals(args.purchasedProduct.definition.id, Constants.CREDIT300_ID, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 300);
            PlayerPrefs.Save();
            GetComponent<Menu>().UpdateMoney();
        }
        else if (string.Equals(args.purchasedProduct.definition.id, Constants.CREDIT900_ID, System.StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 900);
            PlayerPrefs.Save();
            GetComponent<Menu>().UpdateMoney();
        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
