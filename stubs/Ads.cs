// Stand-ins for the ad networks and analytics: each prints what it is asked to do; no advert is
// fetched or shown and nothing is sent.
using System;

public class HeyzapHandler : CustomUnitySingletonPersistent<HeyzapHandler> {
	bool interstitialReady;
	public void PreloadInterstitialAd(){
		print("Interstitial preloaded");
		interstitialReady = true;
	}
	public bool IsInterstitialAvailable(){return interstitialReady;}
	public void ShowInterstitialAd(){
		print("Interstitial shown");
		interstitialReady = false;
	}
}

public class AdsHandler : CustomUnitySingletonPersistent<AdsHandler> {
	public void LoadAd(){print("Interstitial requested");}
}

public class GlobalAdManager : PersistentLocalSingleton<GlobalAdManager> {
	public bool videoReady = true;
	public bool hasVideo(string placement){return videoReady;}
	public void showVideoAds(Action onFinished, string placement){
		print("Video " + placement + " played");
		onFinished();
	}
}

public class AnalyticsManager : CustomUnitySingletonPersistent<AnalyticsManager> {
	public void levelEvent(string name, int value){print("Analytics " + name + " " + value);}
}
