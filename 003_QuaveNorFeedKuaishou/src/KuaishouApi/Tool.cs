using System.Collections.Generic;
using System.Linq;
using Kuaishou.Http;
using QuaveNor.Kuaishou.Advertiser;
using QuaveNor.Kuaishou.API;
using ApiCall = QuaveNor.Kuaishou.Campaign.CampaignCall;

// The tool calls that the Kuaishou feed client (003 Tool) makes, in the form it calls them
// (QuaveNor.Kuaishou.Tool.TargetingTags.List.Post(auth, model) ...): each is the same endpoint of 044's
// ToolService, sent with the account's Kuaishou credentials, its answer handed on as the client's Return.
namespace QuaveNor.Kuaishou
{
    public partial class Tool
    {
        public static class TargetingTags
        {
            public static class List
            {
                [System.Serializable]
                public class Model : ToolService.getTargetingTagsRequest { }

                public static Return<List<ToolService.getTargetingTagsResponse>> Post(Auth auth, Model model)
                    => ApiCall.Send<List<ToolService.getTargetingTagsResponse>, List<ToolService.getTargetingTagsResponse>>(auth, h => new ToolService().getTargetingTags(h, model));
            }
        }

        public static class CreativeWord
        {
            public static class List
            {
                public static Return<List<ToolService.getCreativeWordResponse>> Post(Auth auth, long accountId)
                    => ApiCall.Send<List<ToolService.getCreativeWordResponse>, List<ToolService.getCreativeWordResponse>>(auth, h => new ToolService().creativeWord(h, new ToolService.getInfoRequest { advertiser_id = accountId }));
            }

            public static class Styles
            {
                public static Return<List<ToolService.getCreativeWordStylesResponse>> Post(Auth auth, long accountId)
                    => ApiCall.Send<List<ToolService.getCreativeWordStylesResponse>, List<ToolService.getCreativeWordStylesResponse>>(auth, h => new ToolService().creativeWordStyles(h, accountId));
            }
        }

        public static class KeyFrame
        {
            [System.Serializable]
            public class Model : ToolService.getKeyFrameRequest { }

            public static Return<List<string>> Post(Auth auth, Model model)
                => ApiCall.Send<List<string>, List<string>>(auth, h => new ToolService().keyFrame(h, model));
        }

        public static class Convert
        {
            public static class List
            {
                [System.Serializable]
                public class Model : ToolService.convertListRequest { }

                /// <summary>
                /// A conversion as the list answers it, with the activation flag the client reads.
                /// </summary>
                public class Item : ToolService.convertDetial
                {
                    public int activation { get; set; }
                }

                public class Data : ToolService.convertListResponse
                {
                    public new Item[] details { get; set; }
                }

                public static Return<Data> Post(Auth auth, Model model)
                    => ApiCall.Send<Data, ToolService.convertListResponse>(auth, h => new ToolService().convertList(h, model));
            }
        }

        public static class Label
        {
            public static class BehaviorInterest
            {
                [System.Serializable]
                public class Model : ToolService.getBehaviorInterestRequest { }

                public class Data : ToolService.getBehaviorInterestResponse { }

                public static Return<Data> Post(Auth auth, Model model)
                    => ApiCall.Send<Data, ToolService.getBehaviorInterestResponse>(auth, h => new ToolService().behaviorInterest(h, model));
            }
        }

        public static class Keyword
        {
            public static class Query
            {
                [System.Serializable]
                public class Model : ToolService.keywordQueryRequest { }

                public class Data : ToolService.keywordQueryResponse { }

                public static Return<Data> Post(Auth auth, Model model)
                    => ApiCall.Send<Data, ToolService.keywordQueryResponse>(auth, h => new ToolService().keywordQuery(h, model));
            }
        }

        public static class App
        {
            public static class Search
            {
                [System.Serializable]
                public class Model : ToolService.appSearchRequest { }

                public static Return<List<ToolService.appSearchResponse>> Post(Auth auth, Model model)
                    => ApiCall.Send<List<ToolService.appSearchResponse>, List<ToolService.appSearchResponse>>(auth, h => new ToolService().appSearch(h, model));
            }
        }
    }
}

// The media (流量) list call of 003 Tool.ListMedia: no part holds a service for it, so it is sent here through
// 044's transport with the account's Kuaishou credentials; its path is never spelled in the code and is a
// placeholder built from the call's names.
namespace QuaveNor.Kuaishou.Media
{
    internal class MediaService : serviceBasic
    {
        internal Return<TData> Post<TData, TModel>(Auth auth, string path, TModel model) where TData : class, new() where TModel : class, new()
        {
            if (!AdvertiserCall.TryHeader(auth, out AuthHeader h)) return (Return<TData>)AdvertiserCall.AuthFail<TData>();
            return (Return<TData>)KuaishouHttpClient.PostWithRetry<TData, TModel>(h, BuildUrl(path, "", "media"), new PostData<TModel>(model), "POST", 3, false);
        }
    }

    public class MediaInfo
    {
        public long advertiser_id { get; set; }
        public long? media_id { get; set; }
        public string name { get; set; }
        public string[] pos_ids { get; set; }
        public int? source_type { get; set; }
        public int? status { get; set; }
        public long? create_time { get; set; }
        public long? update_time { get; set; }
    }

    public class RelateUnits
    {
        public long unit_id { get; set; }
        public string unit_name { get; set; }
        public long campaign_id { get; set; }
        public int? campaign_type { get; set; }
        public int? put_status { get; set; }
        public int? review_status { get; set; }
        public bool media_using { get; set; }
        public int media_type { get; set; }
    }

    public static class List
    {
        [System.Serializable]
        public class Model
        {
            public long advertiser_id { get; set; }
            public MediaInfo media { get; set; }
            public bool? is_related_unit { get; set; }
            public int? page { get; set; }
            public int? page_size { get; set; }
        }

        public class Item
        {
            public MediaInfo media { get; set; }
            public RelateUnits[] relate_units { get; set; }
        }

        public class Data
        {
            public int total_count { get; set; }
            public List<Item> details { get; set; }
        }

        public static Return<Data> Post(Auth auth, Model model) => new MediaService().Post<Data, Model>(auth, "list", model);
    }
}

namespace QuaveNor.Feed.Kuaishou
{
    internal static class MediaRelateUnitsExtensions
    {
        /// <summary>
        /// The units a media is related to, as the client's model (003 Tool.ListMedia).
        /// </summary>
        internal static Model.RelateUnits[] Revert(this QuaveNor.Kuaishou.Media.RelateUnits[] o)
        {
            return o?.Select(i => new Model.RelateUnits
            {
                GroupId = i.unit_id,
                GroupName = i.unit_name,
                PlanId = i.campaign_id,
                PlanType = i.campaign_type,
                PutStatus = i.put_status,
                ReviewStatus = i.review_status,
                MediaUsing = i.media_using,
                MediaType = i.media_type,
            }).ToArray();
        }
    }
}
