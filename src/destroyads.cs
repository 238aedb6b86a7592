/*
 * Stores in the showAds preference whether ads should show, based on the noads purchase: only a
 * purchaseState of 0 removes the banner and stores 0.
 */
using UnityEngine;

[System.Serializable]
public class destroyads : MonoBehaviour {

	void  Start (){
		if (GoogleIAB.Instance().GetPurchaseInfo("noads") != null) {
			if (GoogleIAB.Instance().GetPurchaseInfo("noads").purchaseState == 0) {
				AdmobAd.Instance().DestroyBannerAd();
				PlayerPrefs.SetInt("showAds",0);
				PlayerPrefs.Save();
			}else if (GoogleIAB.Instance().GetPurchaseInfo("noads").purchaseState != 0) {
				PlayerPrefs.SetInt("showAds",1);
				PlayerPrefs.Save();
			}
		}else{
			// With no purchase record for noads, ads stay enabled.
			PlayerPrefs.SetInt("showAds",1);
			PlayerPrefs.Save();
		}
	}
}
