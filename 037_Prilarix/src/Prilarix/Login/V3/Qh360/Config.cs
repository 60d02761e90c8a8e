/*
 * Keeps two API base address constants and one shared App credential set, which the static
 * constructor builds once and Default exposes.
 */
namespace Prilarix.Login.V3.Qh360
{
    public class Config
    {
        public const string ApiUrlUc = "https://api.e.360.cn/uc/";
        public const string ApiUrlDianjing = "https://api.e.360.cn/dianjing/";

        private static readonly App app;

        public static App Default => app;

        static Config()
        {
            app = new App()
            {
                Id = "YOUR_APP_ID",
                Key = "YOUR_APP_KEY",
                Secret = "YOUR_APP_SECRET",
            };
        }

        public class App
        {
            public string Id { get; set; }
            public string Key { get; set; }
            public string Secret { get; set; }

            /// <summary>
            /// The static constructor does not assign this, so Default starts with a null redirect
            /// address.
            /// </summary>
            public string RedirectUrl { get; set; }
        }
    }
}
