/*
 * Reports a phone platform: true only when the player runs on Android or iPhone.
 */
namespace Facebook.Unity.Example
{
    using UnityEngine;

    internal static class Constants
    {
        public static bool IsMobile
        {
            get
            {
                return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
            }
        }
    }
}
