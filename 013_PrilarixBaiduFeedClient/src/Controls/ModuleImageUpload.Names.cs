// Stands in for the tracking texts 013 ModuleImageUpload names (Adv.ActionIdUpload, Adv.ActionNameUpload),
// which no file held: hidden texts, answering "#" and the name as the project's hidden-string lookups.
namespace Prilarix.Baidu.Feed.Client.Controls
{
    internal static class Adv
    {
        internal const string ActionIdUpload = "#" + nameof(ActionIdUpload);
        internal const string ActionNameUpload = "#" + nameof(ActionNameUpload);
    }
}
