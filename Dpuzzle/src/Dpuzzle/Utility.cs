using UnityEngine;

namespace Dpuzzle
{
    /// <summary>
    /// Object and screen helpers.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// The screen's safe area.
        /// </summary>
        public static class SafeArea
        {
            /// <summary>
            /// The inset at the bottom of the screen (a notch or home bar), 0 on a plain screen.
            /// </summary>
            public static float bottom
            {
                get { return Screen.safeArea.y; }
            }
        }

        /// <summary>
        /// Makes a copy of the prefab under the parent; worldPositionStays keeps the prefab's
        /// world position instead of its local one.
        /// </summary>
        public static GameObject InstantiateGameObject(GameObject prefab, Transform parent, bool worldPositionStays = false)
        {
            return Object.Instantiate(prefab, parent, worldPositionStays);
        }

        public static void SetActiveAllGameObject(GameObject[] gameObjects, bool active)
        {
            foreach (var gameObject in gameObjects)
            {
                gameObject.SetActiveCheck(active);
            }
        }

        /// <summary>
        /// Turns each new line tag of a master data text (the two characters \n) into a new line.
        /// </summary>
        public static string ReplaceNewLineTag(string text)
        {
            return text.Replace("\\n", "\n");
        }
    }
}
