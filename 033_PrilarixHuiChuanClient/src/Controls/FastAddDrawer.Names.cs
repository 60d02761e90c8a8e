// Names FastAddDrawer calls and no part holds, written from its calls.

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class FastAddDrawer
    {
        // Language.* (the drawer's captions, prompts and log texts): inside the drawer the name would
        // read the inherited FrameworkElement.Language, so its texts stand here under that name. They
        // are not part of these sources and answer the hidden-string placeholder ("#" and the key).
        private new static class Language
        {
            internal const string BulkAddNewCampaignDrawer_Close = "#BulkAddNewCampaignDrawer_Close";
            internal const string BulkAddNewCampaignDrawer_tishidakaalertbox = "#BulkAddNewCampaignDrawer_tishidakaalertbox";
            internal const string CampaignDrawer_PublishClick_ = "#CampaignDrawer_PublishClick_";
            internal const string CampaignImportPageTabItemEdit_AssociatedObject_Closing1 = "#CampaignImportPageTabItemEdit_AssociatedObject_Closing1";
            internal const string CampaignImportPageTabItemEdit_AssociatedObject_Closing2 = "#CampaignImportPageTabItemEdit_AssociatedObject_Closing2";
            internal const string CampaignImportPageTabItemEdit_AssociatedObject_Closing_ = "#CampaignImportPageTabItemEdit_AssociatedObject_Closing_";
            internal const string FastAddDrawer_AssociatedObject_ = "#FastAddDrawer_AssociatedObject_";
            internal const string FastAddDrawer_AssociatedObject_Closed_ = "#FastAddDrawer_AssociatedObject_Closed_";
            internal const string FastAddDrawer_Init_ = "#FastAddDrawer_Init_";
            internal const string FastAddDrawer_Publish_ = "#FastAddDrawer_Publish_";
            internal const string FastAddDrawer_downTemplate_ = "#FastAddDrawer_downTemplate_";
            internal const string FastAdd_ViewModel_UploadUnit = "#FastAdd_ViewModel_UploadUnit";
            internal const string FileDoesNotExist = "#FileDoesNotExist";
            internal const string JwDrawerStyle_FrameworkElement_Loaded_ = "#JwDrawerStyle_FrameworkElement_Loaded_";
            internal const string JwDrawerStyle_JwButtonImage_Close_Click = "#JwDrawerStyle_JwButtonImage_Close_Click";
        }
    }

    // The tracking labels the drawer sends (download template, edit, close, publish count, add).
    internal enum TrackCodeEnum
    {
        QuickJiazaiDownClick,
        QuickJiazaiEditClick,
        QuickJiazaiCloseClick,
        QuickImportPublish,
        QuickJiazaiAddClick
    }

    internal static class TrackCodeEnumExtensions
    {
        // No text is shown in the code: the member's name (a choice, as KeyWordSpecialCetagory's).
        internal static string ToDescription(this TrackCodeEnum value) => value.ToString();
    }
}
