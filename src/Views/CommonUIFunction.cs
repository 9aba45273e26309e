using UnityEngine;
using UnityEngine.UI;

namespace EVL.Views
{
    /// <summary>
    /// Places the parts of a character's picture in their frame, raised or lowered by offsetY.
    /// </summary>
    public static class CommonUIFunction
    {
        public static void AdjustCharacterHead(Image head, float offsetY = 0f)
        {
            PlaceAt(head, offsetY);
        }

        public static void AdjustCharacterBody(Image body, float offsetY = 0f)
        {
            PlaceAt(body, offsetY);
        }

        private static void PlaceAt(Image image, float offsetY)
        {
            image.rectTransform.anchoredPosition = new Vector2(image.rectTransform.anchoredPosition.x, offsetY);
        }
    }
}
