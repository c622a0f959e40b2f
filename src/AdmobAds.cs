using UnityEngine;

//Import sdk
using admob;

public class AdmobAds : MonoBehaviour
{

    //Instanceing Ad
    public static AdmobAds Instance { set; get; }

    /// <summary>
    /// Instance is assigned here, so scripts reading AdmobAds.Instance before this Start runs get
    /// null.
    /// </summary>
    void Start()
    {
        //singleton
        Instance = this;

        //Don't Detory gameobject
        DontDestroyOnLoad(gameObject);


        // The SDK is initialized before any banner or interstitial call that follows.
        Admob.Instance().initAdmob("ca-app-pub-0000000000000000/0000000000", "ca-app-pub-0000000000000000/1111111111");

        Admob.Instance().setTesting(true);
        //show ad banner
        Instance.ShowBanner();


        //cache the interstitial (you must do this to the next interstitial)
        Admob.Instance().loadInterstitial();
    }

    //showbanner
    public void ShowBanner()
    {

        //show ad banner
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 5);
    }

    //When press a button to Show Video
    public void ShowVideo()
    {

        //if video ready then show it
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();

            // The score rises only when an interstitial was ready and shown. Otherwise the press
            // does nothing.
            ScoreMan.score = ScoreMan.score + 1;
        }
    }

}
