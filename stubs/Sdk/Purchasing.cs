// Stand-in for Unity IAP (UnityEngine.Purchasing): a store that answers unpaid. It can be reached,
// owns nothing and refuses every purchase; only a test's own call (Unreachable, Pays, Owned)
// tells it otherwise. Nothing is ever paid for here.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PurchasingUnavailable, PaymentDeclined, UserCancelled, Unknown }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public interface IPurchasingModule { }
    public interface IExtensionProvider { }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<string> ids = new List<string>();
        public static ConfigurationBuilder Instance(IPurchasingModule module) => new ConfigurationBuilder();
        public ConfigurationBuilder AddProduct(string id, ProductType type) { ids.Add(id); return this; }
    }

    public class Product
    {
        internal string id;
        /// <summary>Whether the store says the player owns it.</summary>
        public bool hasReceipt => UnityPurchasing.Owned.Contains(id);
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();
        public Product WithID(string id) => all.Find(p => p.id == id);
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public static class UnityPurchasing
    {
        /// <summary>Set by a test only: the store cannot be reached.</summary>
        public static bool Unreachable;
        /// <summary>Set by a test only: the store completes the purchases asked of it.</summary>
        public static bool Pays;
        /// <summary>The products the player owns: none, unless a test's purchase or own call adds one.</summary>
        public static readonly HashSet<string> Owned = new HashSet<string>();

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (Unreachable)
            {
                listener.OnInitializeFailed(InitializationFailureReason.PurchasingUnavailable);
                return;
            }
            var controller = new Controller(listener);
            foreach (string id in builder.ids) controller.products.all.Add(new Product { id = id });
            listener.OnInitialized(controller, null);
        }

        class Controller : IStoreController
        {
            readonly IStoreListener listener;
            public ProductCollection products { get; } = new ProductCollection();
            public Controller(IStoreListener listener) { this.listener = listener; }

            public void InitiatePurchase(Product product)
            {
                Debug.Log("Store: purchase of " + product.id + (Pays ? " completed" : " refused"));
                if (!Pays)
                {
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    return;
                }
                Owned.Add(product.id);
                listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            }
        }
    }
}

namespace UnityEngine.Purchasing.Extension
{
    public interface IStoreCallback { }
}
