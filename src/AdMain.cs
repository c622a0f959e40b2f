/*
 * Keeps a rupee balance that grows each time an interstitial ad is shown, saves it in PlayerPrefs
 * and unlocks stage UI as the balance passes fixed thresholds. Start loads the saved balance, sets
 * up the ad plugin, caches an interstitial and shows a top banner. The set1 to set7 button
 * handlers show that interstitial when it is ready and add a fixed reward. Update saves and
 * redraws the balance every frame and hides lock and label objects per threshold. At 30 it swaps
 * the ad panel and opening texts for the redeem button, which loads the redeem scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdMain : MonoBehaviour
{
    //Instanceing Ad
    public static AdMain Instance { set; get; }

    //Openingttext
    public GameObject T1;
    public GameObject T2;
    public GameObject T3;

    //sharePanel
    public GameObject sharePanel;

    //Wait
    public GameObject waitPanel;


    //Redeem Button
    public GameObject redeemMainButt;
    public GameObject lastText;


    public GameObject s2lock;
    public GameObject s3lock;
    public GameObject s4lock;
    public GameObject s5lock;
    public GameObject s6lock;
    public GameObject s7lock;


    public GameObject s2Text;
    public GameObject s3Text;
    public GameObject s4Text;
    public GameObject s5Text;
    public GameObject s6Text;
    public GameObject s7Text;

    //Balance
    public Text rupeeText;
    /// <summary>
    /// Static, so the balance is shared by every AdMain and outlives a scene change, but Start
    /// still overwrites it from the RUPEESAVE key, which defaults to 0.
    /// </summary>
    static float rupees;

    //adpanel
    public GameObject adpanel;
    /// <summary>
    /// Counts the interstitials shown through the set handlers in this instance and is never saved.
    /// </summary>
    int counter = 0;

    void Start()
    {
        //singleton
        Instance = this;

        rupees = PlayerPrefs.GetFloat("RUPEESAVE", 0f);


        admob.Admob.Instance().initAdmob("ca-app-pub-0000000000000000/0000000000", "ca-app-pub-0000000000000000/1111111111");
        // The set handlers can only credit rupees once this cached interstitial reports ready;
        // until then their clicks do nothing.
        admob.Admob.Instance().loadInterstitial();

        //show ad banner
        Instance.ShowBanner();


    }

    /// <summary>
    /// The checks below only deactivate objects, so unlocks are one-way within a scene. Thresholds
    /// rise 3, 15, 23, 25, 27, 28 and 30, so a balance of 24.5 clears stages 2 to 4 and keeps 5 to
    /// 7 locked.
    /// </summary>
    void Update()
    {

        //Saving Coin
        PlayerPrefs.SetFloat("RUPEESAVE", rupees);

        //Update Balance
        rupeeText.text = rupees.ToString("f2");

        //StageOpen
        if (rupees >= 3)
        {
            s2lock.gameObject.SetActive(false);
            s2Text.gameObject.SetActive(false);
        }

        if (rupees >= 15)
        {
            s3lock.gameObject.SetActive(false);
            s3Text.gameObject.SetActive(false);
        }

        if (rupees >= 23)
        {
            s4lock.gameObject.SetActive(false);
            s4Text.gameObject.SetActive(false);
        }


        if (rupees >= 25)
        {
            s5lock.gameObject.SetActive(false);
            s5Text.gameObject.SetActive(false);
        }

        if (rupees >= 27)
        {
            s6lock.gameObject.SetActive(false);
            s6Text.gameObject.SetActive(false);
        }

        if (rupees >= 28)
        {
            s7lock.gameObject.SetActive(false);
            s7Text.gameObject.SetActive(false);
        }




        // At 30 or more the ad flow ends. Because this runs every frame, it also hides the
        // lastText that a set handler has just shown.
        if (rupees >= 30)
        {
            adpanel.gameObject.SetActive(false);
            lastText.gameObject.SetActive(false);
            redeemMainButt.gameObject.SetActive(true);
            T1.gameObject.SetActive(false);
            T2.gameObject.SetActive(false);
            T3.gameObject.SetActive(false);
        }


        // In Unity the Android back key arrives as Escape, so back returns to the Start scene.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("Start");
        }
    }

    /// <summary>
    /// The seven setN handlers share one pattern and differ only in the reward added: 0.02, 0.04,
    /// 0.05, 0.07, 0.09, 0.15 and 1 for set1 to set7. If no interstitial is ready, the click is
    /// ignored and nothing is credited.
    /// </summary>
    public void set1()
    {
        //show Ad
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            //Ad coin
            rupees = rupees + 0.02f;
            counter = counter + 1;

            // counter has just been incremented from 0 or more, so this holds after every shown
            // ad, hiding the ad panel and showing lastText.
            if(counter >= 1)
            {
                adpanel.gameObject.SetActive(false);
                lastText.gameObject.SetActive(true);
            }

        }
    }


    public void set2()
    {
        //show Ad
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            //Ad coin
            rupees = rupees + 0.04f;
            counter = counter + 1;

            if (counter >= 1)
            {
                adpanel.gameObject.SetActive(false);
                lastText.gameObject.SetActive(true);
            }

        }
    }

    public void set3()
    {
        //show Ad
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            //Ad coin
            rupees = rupees + 0.05f;
            counter = counter + 1;

            if (counter >= 1)
            {
                adpanel.gameObject.SetActive(false);
                lastText.gameObject.SetActive(true);
            }

        }
    }

    public void set4()
    {
        //show Ad
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            //Ad coin
            rupees = rupees + 0.07f;
            counter = counter + 1;

            if (counter >= 1)
            {
                adpanel.gameObject.SetActive(false);
                lastText.gameObject.SetActive(true);
            }

        }
    }

    public void set5()
    {
        //show Ad
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            //Ad coin
            rupees = rupees + 0.09f;
            counter = counter + 1;

            if (counter >= 1)
            {
                adpanel.gameObject.SetActive(false);
                lastText.gameObject.SetActive(true);
            }

        }
    }
    public void set6()
    {
        //show Ad
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            //Ad coin
            rupees = rupees + 0.15f;
            counter = counter + 1;

            if (counter >= 1)
            {
                adpanel.gameObject.SetActive(false);
                lastText.gameObject.SetActive(true);
            }

        }
    }
    public void set7()
    {
        //show Ad
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            //Ad coin
            rupees = rupees + 1;
            counter = counter + 1;

            if (counter >= 1)
            {
                adpanel.gameObject.SetActive(false);
                lastText.gameObject.SetActive(true);
            }

        }
    }

    public void OpenShare()
    {
        sharePanel.gameObject.SetActive(true);
    }

    public void OpenWait()
    {
        waitPanel.gameObject.SetActive(true);
    }

    public void CloseWait()
    {
        waitPanel.gameObject.SetActive(false);
    }

    public void CloseShare()
    {
        sharePanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// This button only appears once the balance reaches 30, and the balance is kept because Update
    /// saves it every frame.
    /// </summary>
    public void RedeemMainButton()
    {
        Application.LoadLevel("redeem");
    }

    public void ShowBanner()
    {
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 5);
    }

}
