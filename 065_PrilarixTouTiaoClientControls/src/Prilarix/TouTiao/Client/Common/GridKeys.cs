// The keys 065 GroupControl names and no part holds: the resource key of its group-name column template
// (GroupControl.xaml declares the template under it, the code-behind looks it up) and the prefix of its
// grid's saved search.
namespace Prilarix.TouTiao.Client.Common
{
    public static class GlobalKeys
    {
        // The value is a choice: any key unique in the screen's resources serves.
        public const string TemplateIconTextTooltip = "TemplateIconTextTooltip";
    }

    public static class UserControlHelper
    {
        // The value is a choice: the client's prefix before each grid's own number (GroupControl adds 303).
        public const string DataGridSearchExingKey = "Prilarix.Client.TouTiao.";
    }
}
