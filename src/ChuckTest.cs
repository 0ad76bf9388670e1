/*
 * Preloads an interstitial ad at startup so that TestAds can show it once it is available.
 */
using UnityEngine;
public class ChuckTest:MonoBehaviour
{
        void Start()
        {
                HeyzapHandler.Instance.PreloadInterstitialAd();
        }

        public void TestAds()
        {
                // Nothing is shown while no ad has loaded.
                if(HeyzapHandler.Instance.IsInterstitialAvailable())
                {
                        HeyzapHandler.Instance.ShowInterstitialAd();
                }
        }
}
