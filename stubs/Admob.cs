// Stand-in for the AdMob plugin: an ad service is not rebuilt and nothing goes over the network.
// An interstitial is ready once loaded and until it is shown once; each call prints what a phone would show.
namespace admob
{
    public enum AdSize { Banner }

    public enum AdPosition { TOP_CENTER }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        bool interstitialReady;

        public static Admob Instance() => instance;

        public void initAdmob(string bannerId, string interstitialId) => Console.WriteLine("Admob: init " + bannerId + " " + interstitialId);

        public void setTesting(bool testing) => Console.WriteLine("Admob: test ads " + testing);

        public void loadInterstitial()
        {
            Console.WriteLine("Admob: interstitial loaded");
            interstitialReady = true;
        }

        public bool isInterstitialReady() => interstitialReady;

        public void showInterstitial()
        {
            Console.WriteLine("Admob: interstitial shown");
            interstitialReady = false;
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY) => Console.WriteLine("Admob: " + size + " shown at " + position);
    }
}
