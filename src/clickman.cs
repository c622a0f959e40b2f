/*
 * Runs a start menu: Escape quits the app, exitpanel hides the start panel, shows the menu objects
 * and fires the title animation, and the other buttons open a fixed page or load a scene by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class clickman : MonoBehaviour
{
    public GameObject startPanel;

    public GameObject earnMoney;

    public GameObject redeem;


    public GameObject text1;

    public GameObject text2;

    public GameObject title;

    public Animator anim;



    void Start()
    {
        // Needs an Animator on this same object, since exitpanel sets a trigger on it.
        anim = GetComponent<Animator>();




    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        { Application.Quit(); }



    }
    public void exitpanel()
    {

        startPanel.gameObject.SetActive(false);

        earnMoney.gameObject.SetActive(true);

        redeem.gameObject.SetActive(true);


        text1.gameObject.SetActive(true);

        text2.gameObject.SetActive(true);

        title.gameObject.SetActive(true);

        anim.SetTrigger("title");



    }
    public void Download()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.BriroDor.EarnRupeesNowV2");


    }
    public void clickEarnMoney()
    {


        // Scenes loaded by name must be listed in the build settings.
        Application.LoadLevel("Main");

    }

    public void clickRedeem()
    {


        Application.LoadLevel("redeem");

    }




}
