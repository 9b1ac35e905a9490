// Stand-in for an outside SDK's settings: the store links, which the game's settings fill.
namespace Z
{
    public class ZSettings
    {
        public static readonly ZSettings Instance = new ZSettings();
        public string rateUsLink = "";
        public string moreAppsLink = "";

        public string GetRateUsLink()
        {
            return rateUsLink;
        }

        public string GetMoreAppsLink()
        {
            return moreAppsLink;
        }
    }
}
