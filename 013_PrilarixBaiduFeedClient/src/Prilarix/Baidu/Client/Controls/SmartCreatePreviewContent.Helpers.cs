// The names SmartCreatePreviewContent calls that no file declares, written from its calls; each
// hands on to what the Baidu feed client already does.
namespace Prilarix.Baidu.Client.Controls
{
    using Prilarix.Baidu.Feed.Client.Controls;

    /// <summary>The page's log (L.Error(text) and L.Error(text, ex)): the client's logger.</summary>
    internal static class L
    {
        internal static void Error(object message) => Prilarix.Baidu.Feed.Client.Log.Error(message);

        internal static void Error(object message, System.Exception ex) => Prilarix.Baidu.Feed.Client.Log.Error(message, ex);
    }

    /// <summary>The editors' result state as the page names it (DialogState.Successed).</summary>
    internal static class DialogState
    {
        internal const ResultState Successed = ResultState.Success;
    }

    /// <summary>The binding path of the cell edit button's visibility (MagicString.EditField).</summary>
    internal static class MagicString
    {
        // A choice: the row model has no such property, so the button keeps its default (shown).
        internal const string EditField = "EditField";
    }

    /// <summary>
    /// The publish step's uploads of a creative's files: the video through FeedDataHelper.UploadVideo
    /// (Key the video id, null on failure), a picture cropped to the style through
    /// MaterialStyleHelper.SmartCropImage (its url), as BatchAddPublishItem sends them.
    /// </summary>
    internal static class MaterialUploadHelper
    {
        internal static Prilarix.Common.KeyValueItem UploadVideo(long accountId, string videoPath) =>
            global::FeedHelpers.FeedDataHelper.UploadVideo(accountId, videoPath, out _);

        internal static string UploadImage(long accountId, string imagePath, int style) =>
            Prilarix.Baidu.Feed.Client.Common.MaterialStyleHelper.SmartCropImage(accountId, imagePath, style);
    }
}

namespace Prilarix.Baidu.Client.Controls.BiddingStrategy.Helper
{
    /// <summary>
    /// The material of a creative (CreateMaterialHelper.GetMaterial(account, idea, url, out warning)):
    /// the one the client builds from an IdeaContent (ClientHelper.CreateMaterial); null and the
    /// reason on failure.
    /// </summary>
    internal static class CreateMaterialHelper
    {
        internal static QuaveNor.Baidu.Feed.Model.Material GetMaterial(long accountId, Prilarix.Baidu.Feed.Client.Controls.IdeaContent idea, string url, out string warning) =>
            global::ClientHelpers.ClientHelper.CreateMaterial(accountId, idea, url, out warning);
    }
}
