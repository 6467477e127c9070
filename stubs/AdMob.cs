// Stand-in for the AdMob plugin and its ad banner components: no ads are served. HideAds prints a
// line, and a banner is shown while its component is enabled.
using UnityEngine;

public static class AdMobUnityPlugin
{
    public static void HideAds() => System.Console.WriteLine("ads hidden");
}

public class AdRightCS : MonoBehaviour
{
}

public class AdRightCS2 : MonoBehaviour
{
}

public class AdRightCS3 : MonoBehaviour
{
}
