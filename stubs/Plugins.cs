// Stand-ins for the game's plug-ins: Google Play billing (GoogleIAB), AdMob (AdmobAd,
// AdMobAndroid) and Google Analytics. Nothing is bought, shown or sent: ads and analytics print
// their calls, and billing answers unpaid unless a test's own call sets a purchase.
using System;
using System.Collections.Generic;

public class GoogleIAB
{
    static readonly GoogleIAB instance = new GoogleIAB();
    readonly Dictionary<string, GooglePurchase> purchases = new Dictionary<string, GooglePurchase>();

    public static GoogleIAB Instance() => instance;

    /// <summary>Asks to buy; the stand-in buys nothing.</summary>
    public void Purchase(string productId) => Console.WriteLine("billing: purchase " + productId);

    /// <summary>null while the product is unpaid.</summary>
    public GooglePurchase GetPurchaseInfo(string productId) => purchases.TryGetValue(productId, out GooglePurchase purchase) ? purchase : null;

    /// <summary>For a test's own use only: sets, or with null clears, a purchase.</summary>
    public void SetPurchase(string productId, GooglePurchase purchase)
    {
        if (purchase == null) purchases.Remove(productId);
        else purchases[productId] = purchase;
    }
}

public class GooglePurchase
{
    public int purchaseState;
}

public class AdmobAd
{
    static readonly AdmobAd instance = new AdmobAd();

    public static AdmobAd Instance() => instance;

    public void DestroyBannerAd() => Console.WriteLine("ads: DestroyBannerAd");
}

public static class AdMobAndroid
{
    public static void init(string appId) => Console.WriteLine("ads: init " + appId);
    public static void requestInterstital(string unitId) => Console.WriteLine("ads: requestInterstital " + unitId);
    public static void displayInterstital() => Console.WriteLine("ads: displayInterstital");
}

public class GoogleAnalytics
{
    public static GoogleAnalytics instance = new GoogleAnalytics();

    public void LogScreen(string name) => Console.WriteLine("LogScreen " + name);
}
