// Stand-in for the AppsFlyer attribution service: logs each purchase it is asked to validate.
using UnityEngine;
using UnityEngine.Purchasing;

namespace EVL.Services
{
    public class AppsFlyerService
    {
        public void ValidateIap(TrackIapEventParams parameters)
        {
            Debug.Log("AppsFlyer purchase: " + parameters.Product.definition.id + " " + parameters.Sku + " " + parameters.Revenue + " " + parameters.Currency + " x" + parameters.Quantity);
        }

        public class TrackIapEventParams
        {
            public Product Product { get; set; }
            public string Currency { get; set; }
            public string Quantity { get; set; }
            public string Revenue { get; set; }
            public string Sku { get; set; }
        }
    }
}
