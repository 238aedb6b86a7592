/*
 * Keeps a persistent component that copies the state of the "noads" purchase record into the
 * PlayerPrefs flag showAds, and draws a button that starts that purchase. Start sets the flag
 * once. purchase starts a purchase and arms Update, which re-reads the record on up to 21 frames
 * so that a later result still updates the flag. OnGUI reads the flag on each GUI pass to decide
 * whether the button appears.
 */
using System;
using UnityEngine;

[System.Serializable]
public class g : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Surviving scene loads keeps the Update polling and the OnGUI button running across the menu,
    /// preGame, afterGame and final scenes.
    /// </summary>
    public virtual void Awake() => DontDestroyOnLoad(gameObject);

    public virtual void Start()
    {
        // Both a missing record and any state other than 0 set showAds to 1; only state 0 clears
        // it and destroys the banner.
        if (GoogleIAB.Instance().GetPurchaseInfo("noads") != null)
        {
            if (GoogleIAB.Instance().GetPurchaseInfo("noads").purchaseState == 0)
            {
                AdmobAd.Instance().DestroyBannerAd();
                PlayerPrefs.SetInt("showAds", 0);
                PlayerPrefs.Save();
            }
            else if (GoogleIAB.Instance().GetPurchaseInfo("noads").purchaseState != 0)
            {
                PlayerPrefs.SetInt("showAds", 1);
                PlayerPrefs.Save();
            }
        }
        else
        {
            PlayerPrefs.SetInt("showAds", 1);
            PlayerPrefs.Save();
        }
    }

    #region Member Fields
    public UnityEngine.Texture removeAds;
    public bool check;
    /// <summary>
    /// Counts the polling frames since the last purchase call; polling runs while it is at most 20.
    /// </summary>
    public int increment;
    #endregion

    public virtual void Update()
    {
        // Once increment passes 20, check is cleared, so polling stops until purchase resets both
        // fields.
        if (increment <= 20)
        {
            if (check)
            {
                if (GoogleIAB.Instance().GetPurchaseInfo("noads") != null)
                {
                    if (GoogleIAB.Instance().GetPurchaseInfo("noads").purchaseState == 0)
                    {
                        AdmobAd.Instance().DestroyBannerAd();
                        PlayerPrefs.SetInt("showAds", 0);
                        PlayerPrefs.Save();
                    }
                    else if (GoogleIAB.Instance().GetPurchaseInfo("noads").purchaseState != 0)
                    {
                        PlayerPrefs.SetInt("showAds", 1);
                        PlayerPrefs.Save();
                    }
                }
                else
                {
                    PlayerPrefs.SetInt("showAds", 1);
                    PlayerPrefs.Save();
                }

                increment += 1;
            }
        }
        else
            check = false;
    }

    public virtual void OnGUI()
    {
        GUI.backgroundColor = new UnityEngine.Color(0, 0, 0, 0);

        if (PlayerPrefs.GetInt("showAds") == 1)
            if (Application.loadedLevelName == "menu" || Application.loadedLevelName == "afterGame" || Application.loadedLevelName == "final")
                if (GUI.Button(new UnityEngine.Rect(Screen.width * 0.05f, Screen.height * 0.35f, Screen.width * 0.2f, Screen.height * 0.15f), removeAds))
                    purchase();

        // In preGame the button sits lower and slightly further right than in the other three
        // scenes.
        if (Application.loadedLevelName == "preGame" && PlayerPrefs.GetInt("showAds") == 1 && GUI.Button(new UnityEngine.Rect(Screen.width * 0.06f, Screen.height * 0.72f, Screen.width * 0.2f, Screen.height * 0.15f), removeAds))
            purchase();
    }

    public virtual void purchase()
    {
        // Resetting check and increment here reopens the Update polling window for this purchase.
        check = true;
        increment = 0;
        GoogleIAB.Instance().Purchase("noads");
        if (GoogleIAB.Instance().GetPurchaseInfo("noads") != null)
            if (GoogleIAB.Instance().GetPurchaseInfo("noads").purchaseState == 0)
            {
                PlayerPrefs.SetInt("showAds", 0);
                PlayerPrefs.Save();
            }
            else if (GoogleIAB.Instance().GetPurchaseInfo("noads").purchaseState != 0)
            {
                PlayerPrefs.SetInt("showAds", 1);
                PlayerPrefs.Save();
            }
    }
}
