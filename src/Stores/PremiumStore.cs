using ObmeRia.BookOfRegrets.Localizing;
using ObmeRia.BookOfRegrets.PlatformDependent;
using UnityEngine;
using UnityEngine.Purchasing;

namespace Stores
{
    /// <summary>
    /// The premium upgrade store on the title: asks the store for the premium product, sets the
    /// premium state from what the store says is owned, and buys it from the "Go to store" button.
    /// </summary>
    public class PremiumStore : MonoBehaviour, IStoreListener
    {
        public TitlePlatformController titlePlatformController;

        private IStoreController storeController;

        void Start()
        {
            ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            builder.AddProduct(ConstantData.PREMIUM_UPGRADE_ID, ProductType.NonConsumable);
            UnityPurchasing.Initialize(this, builder);
        }

        /// <summary>
        /// The "Go to store" button. With no store to ask, only the error text is shown.
        /// </summary>
        public void BuyPremiumUpgrade()
        {
            if (storeController == null)
            {
                EventManager.RaiseTitleErrorMessage(Localization.GeneralError);
                return;
            }
            storeController.InitiatePurchase(storeController.products.WithID(ConstantData.PREMIUM_UPGRADE_ID));
        }

        /// <summary>
        /// The store's answer at launch: what the player owns sets the premium state, with no
        /// success event.
        /// </summary>
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            storeController = controller;
            if (controller.products.WithID(ConstantData.PREMIUM_UPGRADE_ID).hasReceipt)
            {
                titlePlatformController.SetToPremium();
            }
            else
            {
                titlePlatformController.TurnOffPremium();
            }
        }

        public void OnInitializeFailed(InitializationFailureReason error)
        {
            Debug.Log("Store unavailable: " + error);
            titlePlatformController.TurnOffPremiumAvailable();
        }

        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
        {
            EventManager.RaisePremiumUpgradeSuccess();
            EventManager.RaiseTitleErrorMessage(Localization.PurchaseSuccess);
            return PurchaseProcessingResult.Complete;
        }

        public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
        {
            Debug.Log("Purchase failed: " + reason);
            EventManager.RaisePremiumUpgradeFailed();
            EventManager.RaiseTitleErrorMessage(Localization.PurchaseFailure);
        }
    }
}
