namespace Prilarix.TouTiao.Client.Common
{
    /// <summary>
    /// The title suffixes the screens' grids add to rate and average columns (AccountControl).
    /// </summary>
    public static class SearchHelper
    {
        // A choice: no file shows the suffixes; a rate column is marked as a percentage.
        public const string RATETitleSuffix = "(%)";
        // A choice: no file shows the suffixes; an average column keeps its title.
        public const string AVGTitleSuffix = "";
    }
}
