// Names ModuleEditProcedural calls that no part holds, handing on to the client's built look-ups where
// they do the same work (as IdeaCreateControl calls them at the same steps): FeedCommon's upload and
// video look-ups, and TipHelper's message box.
using System.Collections.Generic;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    internal static class FeedCommon
    {
        // The platform url of a local picture: the uploaded copy found by its MD5, else uploaded now.
        internal static string GetImage(long accountId, string imagePath, int style) => DataHelper.GetImageUrl(accountId, imagePath, style);

        // The stored video whose url this is: Key its id; null when none.
        internal static Prilarix.Common.KeyValueItem GetVideoFileInfoByUri(long accountId, string videoUri) => DataHelper.GetVideoUrl(accountId, videoUri);

        // The stored urls of the video of this id (Value the url).
        internal static List<Prilarix.Common.KeyValueItem> GetVideoFileInfo(long accountId, long? videoId) => FeedHelpers.FeedDataHelper.GetVideoUrls(accountId, videoId);
    }

    // TipHelper.Show(text, title, showCancel): the message box, as JwMessageBox.Show(text, title, cancel) shows it.
    internal static class TipHelper
    {
        internal static void Show(string aText, string aTitle, bool aShowCancel) => JwMessageBox.Show(aText, aTitle, aShowCancel);
    }
}
