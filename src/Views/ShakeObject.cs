using System;
using UnityEngine;

namespace EVL.Views
{
    /// <summary>
    /// Shakes its object while enabled: its scale trembles around its size.
    /// </summary>
    public class ShakeObject : MonoBehaviour
    {
        private void Update()
        {
            transform.localScale = Vector3.one * (1f + 0.1f * (float)Math.Sin(Time.time * 30f));
        }
    }
}
