// Stand-in for the Google ad plug-in: it can be started, and shows no ads.
public static class GoogleMobileAd
{
    public static bool IsInited { get; private set; }
    public static void Init()
    {
        IsInited = true;
    }
}
