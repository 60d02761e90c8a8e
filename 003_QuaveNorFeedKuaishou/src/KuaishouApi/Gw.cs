using System.Collections.Generic;
using Kuaishou.Http;
using QuaveNor.Kuaishou.Advertiser;
using QuaveNor.Kuaishou.API;

// The page-group (主页) calls that the Kuaishou feed client (003 Gw) makes, in the form it calls them
// (QuaveNor.Kuaishou.Gw.Group.List.Post(auth, model)). No part holds a service for them, so the request is
// sent here through 044's transport (KuaishouHttpClient) with the account's Kuaishou credentials; the
// path is never spelled in the code and is a placeholder built from the call's names.
namespace QuaveNor.Kuaishou.Gw
{
    internal class GwService : serviceBasic
    {
        internal Return<TData> Post<TData, TModel>(Auth auth, string path, TModel model) where TData : class, new() where TModel : class, new()
        {
            if (!AdvertiserCall.TryHeader(auth, out AuthHeader h)) return (Return<TData>)AdvertiserCall.AuthFail<TData>();
            return (Return<TData>)KuaishouHttpClient.PostWithRetry<TData, TModel>(h, BuildUrl(path, "", "gw"), new PostData<TModel>(model), "POST", 3, false);
        }
    }

    public static class Group
    {
        public static class List
        {
            [System.Serializable]
            public class Model
            {
                public long advertiser_id { get; set; }
                public int? page { get; set; }
                public int? page_size { get; set; }
            }

            public class Page
            {
                public string out_page_id { get; set; }
                public string page_name { get; set; }
                public int page_source { get; set; }
                public int audit_status { get; set; }
                public int enable { get; set; }
                public string url { get; set; }
            }

            public class Item
            {
                public string group_id { get; set; }
                public string group_name { get; set; }
                public int status { get; set; }
                public int group_source { get; set; }
                public long? update_time { get; set; }
                public List<Page> page_list { get; set; }
            }

            public class Data
            {
                public int total_count { get; set; }
                public List<Item> details { get; set; }
            }

            public static Return<Data> Post(Auth auth, Model model) => new GwService().Post<Data, Model>(auth, "group/list", model);
        }
    }
}
