// Stand-in for the Unity engine: facts about the device, here the machine it runs on.
using System;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get { return Environment.MachineName; }
        }
    }
}
