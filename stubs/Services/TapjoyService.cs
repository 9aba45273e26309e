// Stand-in for the Tapjoy analytics service: logs each tracked event.
using UnityEngine;

namespace EVL.Services
{
    public class TapjoyService
    {
        public static void TrackEvent(string eventName)
        {
            Debug.Log("Tapjoy event: " + eventName);
        }
    }
}
