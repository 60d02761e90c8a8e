using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using System.Collections.Generic;
using System.Linq;
using FeedHelpers;
using BaiduFeedClientData;

namespace Prilarix.Baidu.Feed.Client.Common
{
    // 013 IdeaCreateControl's lookups, handing on to the client's built data helpers where they do the work.
    public partial class DataHelper
    {
        // The account's plans of one subject (the plan box), as FeedDataHelper lists them.
        public static List<KeyValueItem> GetPlanItems(long accountId, int subject) => FeedDataHelper.GetPlans(accountId, subject);

        // The plan's groups, less those whose ideas have the given types (FeedDataHelper.GetGroups' filter).
        public static List<KeyValueItem> GetGroupItems(long accountId, long planId, List<int> outType) => FeedDataHelper.GetGroups(accountId, planId, outType);

        // The group's row: Value its name, Tag its plan id.
        public static List<KeyValueItem> GetPlanByGroup(long accountId, long groupId) => FeedDataHelper.GetGroupNames(accountId, groupId);

        // The stored video whose url this is: Key its id, Value its name; null when none.
        public static KeyValueItem GetVideoUrl(long accountId, MyUriEx videoUri) => FeedDataHelper.GetLocalVideoByUrl(accountId, videoUri);

        // The group's landing page url (its OCPC setting); null when it has none.
        public static string GetDeliveryUrl(long accountId, long groupId) => BaiduFeedClientQueries.GetGroupLpUrl(accountId, groupId);

        // The platform url of a local picture (the original, whatever the style): the uploaded copy
        // found by its MD5, else uploaded now; null when the upload fails.
        public static string GetImageUrl(long accountId, string imagePath, int style)
        {
            string url = BaiduFeedClientQueries.GetImageUrlByFile(accountId, imagePath);
            if (!string.IsNullOrEmpty(url) || string.IsNullOrEmpty(imagePath))
            {
                return url;
            }
            var upload = QuaveNor.Baidu.Feed.Image.UploadImage(accountId, imagePath);
            return upload.Status == EStatus.Success ? upload.Data?.FileUrl : null;
        }

        // The stored video of this id: Key its id, Value its name (the idea's video title).
        public static List<KeyValueItem> GetVideoValue(long accountId, long? videoId) =>
            new List<KeyValueItem> { new KeyValueItem { Key = videoId.ToString(), Value = BaiduFeedClientQueries.GetVideoName(accountId, videoId ?? 0) } };

        // The groups' pin (双链库) settings: no table of the feed database and no call of the 042 adgroup
        // service holds them, so the groups have no pin state and no pin roles; IdeaCreateControl then shows
        // the exposure-monitoring box and takes its default delivery role ("投放角色").
        public static bool GetGroupPinState(long accountId, List<long> groupIds) => false;

        public static List<string> GetPinInfoUrl(long accountId, List<long> groupIds) => null;
    }
}
