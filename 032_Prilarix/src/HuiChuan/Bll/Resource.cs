namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// Log texts of the Bll that its callers read as Resource.Strings_* (BSEMSeniorAtlas.CopyCut); the
    /// resource file they came from is not in the sources, so the texts are written here plainly.
    /// </summary>
    internal static partial class Resource
    {
        internal static string Strings_FailedToCopy => "Failed to copy.";

        internal static string Strings_FailedToPaste => "Failed to paste.";

        internal static string Strings_DeleteRepeat => "Deleting the repeated creatives removed no row.";
    }
}
