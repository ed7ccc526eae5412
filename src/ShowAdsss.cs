/*
 * On start, always shows a top-left banner first. It then shows it again at the position of the
 * first set flag in listed order, or hides it when only hide is set. ShowAdssss runs after a zero
 * delay and shows a Unity ad and/or an AdMob interstitial, depending on the unity and android
 * flags. Two seconds later it requests a fresh interstitial.
 */
using UnityEngine;

public class ShowAdsss : MonoBehaviour {

	public bool left_top;
	public bool left_bottom;
	public bool top_center;
	public bool bottom_center;
	public bool right_top;
	public bool right_bottom;
	public bool hide;
	public bool android;
	public bool unity;
	// Use this for initialization
	void Start () {
		Invoke ("ShowAdssss", 0f);
		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.TOP_LEFT);
		if (left_top) {
			TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.TOP_LEFT);
		} else
			if (left_bottom) {
			TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.BOTTOM_LEFT);
		} else
			if (top_center) {
			TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.TOP_CENTER);
		} else if (bottom_center) {
			TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.BOTTOM_CENTER);
		} else if (right_top) {
			TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.TOP_RIGHT);
		} else if (right_bottom) {
			TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.BOTTOM_RIGHT);
		} else if (hide) {
			TeldetixAli.HideAddBanner ();
		}
	}
	void ShowAdssss(){

		if (unity) {
			
			TeldetixAli.ShowUnityAd ();

		}

		if (android) {

			AdmobScript.instance.showInterstitial ();

		}

		// Loads a new interstitial after the current one has been shown.
		Invoke ("ShowAdssss1", 2f);
	}
	void ShowAdssss1(){
		AdmobScript.instance.RequestInterstitial ();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
