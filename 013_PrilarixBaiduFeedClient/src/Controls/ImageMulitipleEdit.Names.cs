namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ImageMulitipleEdit
    {
        // Its text lookup by resource name, with the text to show where the table has none.
        private static class Localization
        {
            internal static string GetString(string name, string defaultText)
                => global::Localization.LocalizedStrings2.ResourceAccessor.GetString(name) ?? defaultText;
        }
    }
}
