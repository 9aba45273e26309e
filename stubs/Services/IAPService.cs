// Stand-in for the app store: every purchase is answered unpaid (declined) unless a test has
// marked the next purchase paid.
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing;

namespace EVL.Services
{
    public class IAPService
    {
        private readonly List<Action<string, string, string>> _purchaseSuccessActions = new List<Action<string, string, string>>();
        private readonly List<Action<string, PurchaseFailureReason>> _purchaseFailActions = new List<Action<string, PurchaseFailureReason>>();
        private readonly List<Action<Product>> _purchaseSuccessDetailActions = new List<Action<Product>>();
        private bool _nextPurchasePaid;

        public void AddPurchaseSuccessAction(Action<string, string, string> action)
        {
            _purchaseSuccessActions.Add(action);
        }

        public void AddPurchaseFailAction(Action<string, PurchaseFailureReason> action)
        {
            _purchaseFailActions.Add(action);
        }

        public void AddPurchaseSuccessDetailAction(Action<Product> action)
        {
            _purchaseSuccessDetailActions.Add(action);
        }

        public void BuyProduct(string productId)
        {
            if (!_nextPurchasePaid)
            {
                _purchaseFailActions.ForEach(x => x(productId, PurchaseFailureReason.PaymentDeclined));
                return;
            }
            _nextPurchasePaid = false;
            string transactionId = Guid.NewGuid().ToString();
            _purchaseSuccessActions.ForEach(x => x(productId, transactionId, "receipt:" + transactionId));
            _purchaseSuccessDetailActions.ForEach(x => x(new Product(productId)));
        }

        /// <summary>
        /// For tests only: the next purchase is paid.
        /// </summary>
        public void MarkNextPurchasePaidForTest()
        {
            _nextPurchasePaid = true;
        }
    }
}
