using UnityEngine;
using Facebook.Unity;

//This code just put once on your game at the start time
public class FacebookManager : MonoBehaviour
{

    void Awake()
    {

        // Skips a second Init when already initialized and activates the app right away.
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
        else
        {
            //Handle FB.Init
            FB.Init(() =>
            {
                FB.ActivateApp();
            });
        }
    }
}
