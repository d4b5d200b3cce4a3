/*
 * Interstitial ads through Unity Ads: InterstitialReklamAl gets one ready at the start of a round,
 * InsterstitialGoster shows it when it is ready.
 */
using UnityEngine.Advertisements;

public static class ReklamScript
{
    const string placement = "video";

    public static void InterstitialReklamAl()
    {
        Advertisement.Load(placement);
    }

    public static void InsterstitialGoster()
    {
        if (Advertisement.IsReady(placement))
        {
            Advertisement.Show(placement);
        }
    }
}
