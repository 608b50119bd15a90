// Stand-in for the ad service: no ads are served here, so both addresses are empty and the
// about page's two ad frames stay blank.
namespace Win.StatFolder.Statistics
{
    public static class StatAd
    {
        public static string AdUri1 { get; } = "";
        public static string AdUri2 { get; } = "";
    }
}
