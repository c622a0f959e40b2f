// Stand-in for the Facebook SDK: a sign-in service is not rebuilt. Init marks it initialised, each call
// prints what it was asked, and it answers as the service answers an app with nobody signed in.
namespace Facebook.Unity
{
    public class Result
    {
        public string Error;
        public string RawResult;
    }

    public static class AppEventName
    {
        public const string AchievementUnlocked = "AchievementUnlocked";
    }

    public static class AppEventParameterName
    {
        public const string Description = "Description";
    }

    public static class FB
    {
        static readonly Result NoAppLink = new Result { RawResult = "No app link was opened" };

        public static bool IsInitialized { get; private set; }

        // A setting: the FB_APP_ID environment variable.
        public static string AppId => Environment.GetEnvironmentVariable("FB_APP_ID");

        public static void Init(Action onInitComplete)
        {
            Console.WriteLine("FB: init");
            IsInitialized = true;
            onInitComplete();
        }

        public static void ActivateApp() => Console.WriteLine("FB: app activated");

        public static void GetAppLink(Action<Result> callback)
        {
            Console.WriteLine("FB: get app link");
            callback(NoAppLink);
        }

        public static void LogAppEvent(string logEvent, float? valueToSum, Dictionary<string, object> parameters)
        {
            Console.WriteLine("FB: app event " + logEvent + " " + string.Join(", ", parameters.Select(pair => pair.Key + "=" + pair.Value)));
        }

        public static class Mobile
        {
            public static void RefreshCurrentAccessToken(Action<Result> callback)
            {
                Console.WriteLine("FB: refresh access token");
                callback(new Result { Error = "No access token to refresh: nobody is signed in" });
            }

            public static void FetchDeferredAppLinkData(Action<Result> callback)
            {
                Console.WriteLine("FB: fetch deferred app link");
                callback(NoAppLink);
            }
        }
    }
}
