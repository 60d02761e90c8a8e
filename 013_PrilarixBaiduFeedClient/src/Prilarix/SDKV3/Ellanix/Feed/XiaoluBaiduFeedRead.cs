using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using DBKeyHelper = Prilarix.Baidu.Feed.DBKeyHelper;
using FeedReads = BaiduFeedClientData.BaiduFeedClientQueries;

namespace Prilarix.SDKV3.Ellanix.Feed.XiaoluEntry.FeedService
{
    /// <summary>
    /// Written from its callers (013 ModuleCopyIdea): the local reads of the Baidu feed data that
    /// the idea copy asks for, handing on to the client's reads where they stand.
    /// </summary>
    public static class XiaoluBaiduFeedRead
    {
        /// <summary> The idea in the group with this title; 0 when none. </summary>
        public static long ExsistTitle(long accountId, long groupId, string title) => FeedReads.GetIdeaId(accountId, groupId, title);

        /// <summary> The video's name; empty when the video is unknown. </summary>
        public static string GetVideoBriefByVideoId(long accountId, long videoId) => FeedReads.GetVideoName(accountId, videoId);

        /// <summary> The titles with the empty ones left out. </summary>
        public static string[] FilterTitles(string[] titles) => titles?.Where(a => !string.IsNullOrWhiteSpace(a)).ToArray();

        /// <summary>
        /// The account's idea titles for the title picker, each once (at most top of them when top
        /// is given).
        /// </summary>
        public static List<KeyValueItem> GetTopIdeaTileOrderbyKouanDesc(long accountId, int? top)
        {
            var command = BaiduFeed.IdeaList.Select(BaiduFeed.IdeaList.Name);
            var rows = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, accountId))?.Read();
            var titles = rows == null ? new List<string>() : rows.Select(row => row[BaiduFeed.IdeaList.Name].ToString()).Where(a => !string.IsNullOrEmpty(a)).Distinct().ToList();
            return titles.Take(top ?? titles.Count).Select(a => new KeyValueItem(a, a)).ToList();
        }
    }
}
