// Names IdeaEditControl calls that no part holds, handing on to the client's built look-ups where they
// do the same work (as IdeaCreateControl calls them at the same steps): ModularAssistant's uploads and
// look-ups (DataHelper), the style and library numbers it compares with, and its log holder.
using System.Collections.Generic;
using System.Linq;
using Prilarix.Baidu.Feed.Client.Common;

namespace Prilarix.Baidu.Feed.Client.Controls.Idea
{
    internal static class ModularAssistant
    {
        // The platform url of a local picture: the uploaded copy found by its MD5, else uploaded now.
        internal static string IsUpward(long accountId, string imagePath, int style) => DataHelper.GetImageUrl(accountId, imagePath, style);

        // The stored video whose url this is: Key its id; null when it is not in the account's videos.
        internal static Prilarix.Common.KeyValueItem RequestQueryVideoID(long accountId, string videoUri) => DataHelper.GetVideoUrl(accountId, videoUri);

        // The groups use one access link when each has its landing page url (its OCPC setting).
        internal static bool DeterminIsUnifeUnid(long accountId, List<long> groupIds) =>
            groupIds.Count > 0 && groupIds.All(id => !string.IsNullOrEmpty(DataHelper.GetDeliveryUrl(accountId, id)));

        // The id of the stored video of this name, as text ("0" when none).
        internal static string GetVideoIDByVideoName(long accountId, string videoName) =>
            BaiduFeedClientData.BaiduFeedClientQueries.GetVideoIdByName(accountId, videoName).ToString();
    }

    // The styles whose creatives carry the video texts and the horizontal cover: ModuleEditIdea treats
    // 111 and 112 so; which of the two is which no file shows (a choice).
    internal enum EnumMaterialstyle
    {
        fullImage = 111,
        video = 112
    }

    // The library a user portrait is uploaded to: the style IdeaCreateControl passes for the portrait (4).
    internal enum ETypeAccountResourceLibrary
    {
        Draw = 4
    }

    internal static class Globals
    {
        internal static log4net.ILog Log => Prilarix.Baidu.Feed.LogHelper.Log;
    }
}
