// Names ModuleEditIdea calls that no part holds, handing on to the client's built look-ups where they
// do the same work: AionHelper's video look-ups (as IdeaCreateControl reads a creative's video through
// DataHelper), ShellPage.OpenUrl, and the ftype name it compares the creative's ftypes with.
using System.Collections.Generic;
using Prilarix.Baidu.Feed.Client.Common;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    internal static class AionHelper
    {
        // The stored video of this id: Key its id, Value its name.
        internal static List<Prilarix.Common.KeyValueItem> GetMaterialByNikeName(long accountId, long? videoId) => DataHelper.GetVideoValue(accountId, videoId);

        // The id of the stored video of this name, as text ("0" when none).
        internal static string GetExtdataId(long accountId, string videoName) =>
            BaiduFeedClientData.BaiduFeedClientQueries.GetVideoIdByName(accountId, videoName).ToString();
    }

    // ShellPage.OpenUrl(account, ideas): no part holds the page it opens for an app-download creative, nor
    // a shell request of that kind; it opens nothing.
    internal static class ShellPage
    {
        internal static void OpenUrl(long accountId, List<long> ideaIds)
        {
        }
    }

    // The ftype name ModuleEditIdea compares a creative's one ftype with (its ToString()); no file shows
    // the rest of the enum.
    internal enum EidaeFtypes
    {
        横版封面
    }
}
