// Stand-in for Unity IAP (UnityEngine.Purchasing): nothing is ever paid for here.
namespace UnityEngine.Purchasing
{
    public enum PurchaseProcessingResult { Complete, Pending }
}

namespace UnityEngine.Purchasing.Extension
{
    public interface IStoreCallback { }
}
