// Stand-in for the package Plugin.InAppBilling (the phone's app store billing), which no registry here serves.
// It connects, owns nothing and answers every purchase unpaid. Only a test's own call adds to
// OwnedProducts, which GetPurchasesAsync then returns.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    /// <summary>
    /// The real Plugin.InAppBilling also has ItemType.Subscription and more purchase states such as
    /// Canceled; here each enum holds one member.
    /// </summary>
    public enum ItemType
    {
        InAppPurchase
    }

    public enum PurchaseState
    {
        Purchased
    }

    public class InAppBillingPurchase
    {
        public string ProductId { get; set; }
        public PurchaseState State { get; set; }
        public string TransactionIdentifier { get; set; }
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(string message) : base(message)
        {
        }
    }

    public class InAppBillingImplementation
    {
        public List<string> OwnedProducts { get; } = new List<string>();

        public Task<bool> ConnectAsync()
        {
            return Task.FromResult(true);
        }

        public Task DisconnectAsync()
        {
            return Task.CompletedTask;
        }

        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType)
        {
            IEnumerable<InAppBillingPurchase> purchases = OwnedProducts.Select(p => new InAppBillingPurchase { ProductId = p, State = PurchaseState.Purchased, TransactionIdentifier = "owned." + p }).ToList();
            return Task.FromResult(purchases);
        }

        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType)
        {
            return Task.FromException<InAppBillingPurchase>(new InAppBillingPurchaseException(string.Format("The payment for {0} was not made.", productId)));
        }

        public Task<bool> FinalizePurchaseAsync(string transactionIdentifier)
        {
            return Task.FromResult(true);
        }
    }

    public static class CrossInAppBilling
    {
        public static InAppBillingImplementation Current { get; } = new InAppBillingImplementation();
    }
}
