/*
 * Builds a URL by filling a looked-up template with the app id, the caller's value and a looked-up
 * key.
 */
namespace Sdk.Endpoints
{
    internal class ApiUrls
    {
        internal static string AppKey = Strings.StringLookup.Get(802);
        private static string UrlTemplate = Strings.StringLookup.Get(874);
        internal static string ErrorText = Strings.StringLookup.Get(1088);

        private const string AppId = "YOUR_APP_ID";

        internal static string BuildUrl(string c)
        {
            // Template slots 0, 1 and 2 receive AppId, c and AppKey in that order.
            return string.Format(UrlTemplate, AppId, c, AppKey);
        }
    }
}
