namespace Prilarix.Baidu.Feed.Client.Controls
{
    // The tracking tags, texts and name-template keys the batch add screens (NewBatchAddDrawer chain) pass on.
    // No file shows their values: each is a choice, its own name, or the placeholder form of the
    // name template AddNameDynamic writes.

    /// <summary>013 BatchAddPublishItem's tracking tag (TrackingManager.ClickAsync's event tag).</summary>
    internal static class BFModuleName
    {
        internal const string JwFeed = "JwFeed";
    }

    /// <summary>013 BatchAddPublishItem's tracking data (TrackingManager.ClickAsync's data).</summary>
    internal static class ETrackAction
    {
        internal const string UpdatingMessage = "UpdatingMessage";
    }

    /// <summary>013 BatchAddPublish's tracking data: the client's group.</summary>
    internal static class CConstTrackGroup
    {
        internal const string GroupBaidu = "GroupBaidu";
    }

    /// <summary>013 BatchAddPublish's tracking tags of its account items.</summary>
    internal static class CClientTrackTitles
    {
        internal const string BatchAdd_AccountItem_DynamicPlanChanged = "BatchAdd_AccountItem_DynamicPlanChanged";
        internal const string BatchAdd_AccountItem_DynamicPlanMouseLeave = "BatchAdd_AccountItem_DynamicPlanMouseLeave";
    }

    /// <summary>013 BatchAddStrategyList's tracking data for a click on no item.</summary>
    internal static class TrackCodeManager
    {
        internal const string NO_ITEM_CLICK = "Nothing";
    }

    /// <summary>013 BatchAddPublish's message-box caption.</summary>
    internal static class CPubResource
    {
        internal const string Confirm = "确认";
    }

    /// <summary>
    /// 013 BatchAddPlan's plan-name template keys: the type, the date (yyyyMMdd), the short date (MMdd) and
    /// the running number, written as the key, its start value and "#" (the number is read from the fifth
    /// character past the key's start, so the key is five characters long).
    /// </summary>
    internal static class ReplaceKeyWordHelper
    {
        internal const string KEY_TYPE_1 = "{类型}";
        internal const string KEY_DATE_1 = "{日期}";
        internal const string KEY_DATE_2 = "{短日期}";
        internal const string KEY_NUMBER_1 = "{$序号:";
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 013 BatchAddIdeaList's image address (Global.GetImageIcoUri(file)): the file under the client's
    /// Images folder in the library (a choice: no file of the part holds the icons).
    /// </summary>
    internal static class Global
    {
        internal static string GetImageIcoUri(string fileName) =>
            "pack://application:,,,/Prilarix;component/013_PrilarixBaiduFeedClient/src/Images/" + fileName;
    }
}

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>013 BatchAddIdeaList's form of StringHelper.ReplaceSpecialChar (text.ReplaceSpecialChar()).</summary>
    internal static class StringHelperExtensions
    {
        internal static string ReplaceSpecialChar(this string aText) => StringHelper.ReplaceSpecialChar(aText);
    }
}

namespace Prilarix.Common
{
    /// <summary>013 BatchAddIdeaList's tracking data for its creative clicks (a choice: the member's name).</summary>
    internal static class OperationModel
    {
        internal const string MyCreation = "MyCreation";
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 013 ModuleIdeaappContent's picture loader (ImgConvert.GetImageSourceByLocalPath(file)): the client's
    /// ImageHelper loading of a local file.
    /// </summary>
    internal static class ImgConvert
    {
        internal static System.Windows.Media.Imaging.BitmapImage GetImageSourceByLocalPath(string path) =>
            Prilarix.Baidu.Feed.Client.Common.ImageHelper.ChangeBitmapImage(path);

        // Its video preview (ImgConvert.GetvideoPath(account, videoId)): the stored thumbnails of the video,
        // as ModuleIdeaContent looks them up (ImageHelper.GetImageInfo).
        internal static System.Collections.Generic.List<Prilarix.Common.KeyValueItem> GetvideoPath(long accountId, long? videoId) =>
            Prilarix.Baidu.Feed.Client.Common.ImageHelper.GetImageInfo(accountId, videoId);
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>013 BatchAddPublishItem's form of the creative grid's key selection.</summary>
    public partial class ModuleIdeaList
    {
        internal void SetSelectedKeys(string[] keys) => DataGrid_Idea.SetSelectedKeys(keys);
    }

    /// <summary>
    /// 013 BatchAddPublishItem's material upload of a creative (IdeaMaterialHelper.UploadMaterials): the
    /// material the client builds from an IdeaContent (ClientHelper.CreateMaterial); null and the reason on failure.
    /// </summary>
    internal static class IdeaMaterialHelper
    {
        internal static QuaveNor.Baidu.Feed.Model.Material UploadMaterials(long accountId, IdeaContent idea, string url, out string error) =>
            ClientHelpers.ClientHelper.CreateMaterial(accountId, idea, url, out error);
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls.Target
{
    /// <summary>
    /// 013 BatchAddPublishItem's video upload of a creative (ActionPageCreativeControl.UploadVideo(account, file)):
    /// the client's upload of a local video (FeedDataHelper.UploadVideo); Key the video id, null on failure.
    /// </summary>
    internal static class ActionPageCreativeControl
    {
        internal static Prilarix.Common.KeyValueItem UploadVideo(long accountId, string videoPath) =>
            FeedHelpers.FeedDataHelper.UploadVideo(accountId, videoPath, out _);

        // Its picture crop to a creative style (ActionPageCreativeControl.CropImage(account, file, style)): the
        // client's crop of a picture for that style (MaterialStyleHelper.SmartCropImage).
        internal static string CropImage(long accountId, string imagePath, int style) =>
            Prilarix.Baidu.Feed.Client.Common.MaterialStyleHelper.SmartCropImage(accountId, imagePath, style);
    }
}

namespace Prilarix.Client
{
    /// <summary>013 BatchAddMain's name for the client's log (Prilarix.Client.AppClientLog.Log4net.Error(...)).</summary>
    internal static class AppClientLog
    {
        internal static log4net.ILog Log4net => Prilarix.Baidu.Feed.Client.Log.Default;
    }
}

namespace Prilarix.SDKV3.Feed.Baidu
{
    /// <summary>
    /// 013 BatchAddMain's creative kinds: the key of BatchAddIdeaList's type choice for the image-text creatives,
    /// whose styles it caps at six each. Key 0, where each creative keeps its own text and pictures (a choice).
    /// </summary>
    public enum EIdeaStyle
    {
        文本图片创意 = 0
    }
}

namespace Prilarix.Data
{
    /// <summary>013 ModuleConvertNew's database of the OCPC packages: the Baidu feed database (9), as DBKeyHelper's other kinds.</summary>
    public enum TableType
    {
        百度OCPC = 9
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>The e-commerce shop type 013 BatchAddPublishAccountItem sends as the plan's EshopType (by its name).</summary>
    internal enum EShopType
    {
        MARKETING
    }
}
