// Prilarix.Common.MyResources.Localization.* (UploadTemplateManager's log and progress texts): a text table no part
// holds; each answers the hidden-string placeholder ("#" and the key), as CLanguage's texts do.
namespace Prilarix.Common.MyResources
{
    internal static class Localization
    {
        internal const string DataFailed = "#DataFailed";
        internal const string DeleteIdeaFailed = "#DeleteIdeaFailed";
        internal const string EditCreativeMod = "#EditCreativeMod";
        internal const string HCEditCreativeSave = "#HCEditCreativeSave";
        internal const string ImageEmptyMessage = "#ImageEmptyMessage";
        internal const string PartialSuccess = "#PartialSuccess";
        internal const string TimeTemplateOnlyOneIdea = "#TimeTemplateOnlyOneIdea";
        internal const string UploadFailed = "#UploadFailed";
        internal const string UploadSuccessFail = "#UploadSuccessFail";
    }
}
