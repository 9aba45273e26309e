/*
 * Extension that gives a RectTransform's width, taken from its local rect.
 */
using UnityEngine;

namespace Melsatra
{
    public static class RectTransformExtensions
    {
        public static float GetWidth(this RectTransform rectTransform)
        {
            return rectTransform.rect.width;
        }
    }
}
