// Stand-in for the Facebook service: logs each purchase it is told of.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace EVL.Services
{
    public class FacebookService
    {
        public static void LogPurchase(float price, Dictionary<string, object> parameters)
        {
            Debug.Log("Facebook purchase: " + price + " " + string.Join(", ", parameters.Select(x => x.Key + "=" + x.Value)));
        }
    }
}
