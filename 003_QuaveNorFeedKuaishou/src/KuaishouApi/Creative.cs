using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Kuaishou.Advertiser;
using QuaveNor.Kuaishou.API;
using CampaignCall = QuaveNor.Kuaishou.Campaign.CampaignCall;

// The creative calls that the Kuaishou feed client (003 Idea) makes, in the form it calls them
// (QuaveNor.Kuaishou.Creative.Create.Post(auth, edata.ToCreate()) ...): each is the same endpoint of 044's
// CreativeService, sent with the account's Kuaishou credentials, its answer handed on as the client's Return.
namespace QuaveNor.Kuaishou.Creative
{
    public static class Create
    {
        [System.Serializable]
        public class Model : CreativeService.createRequest { }

        public class Data : CreativeService.createResponse { }

        public static Return<Data> Post(Auth auth, Model model)
            => CampaignCall.Send<Data, CreativeService.createResponse>(auth, h => new CreativeService().create(h, model));
    }

    public static class Update
    {
        [System.Serializable]
        public class Model : CreativeService.updateRequest { }

        public class Data : CreativeService.updateResponse { }

        public static Return<Data> Post(Auth auth, Model model)
            => CampaignCall.Send<Data, CreativeService.updateResponse>(auth, h => new CreativeService().update(h, model));

        public static class Status
        {
            [System.Serializable]
            public class Model : CreativeService.updateStatusRequest { }

            public class Data : CreativeService.updateStatusResponse { }

            public static Return<Data> Post(Auth auth, Model model)
                => CampaignCall.Send<Data, CreativeService.updateStatusResponse>(auth, h => new CreativeService().updateStatus(h, model));
        }
    }

    public static class Batch
    {
        /// <summary>
        /// One call that adds the creatives without an id and updates those with one (batchAddUpdate).
        /// </summary>
        public static class Update
        {
            [System.Serializable]
            public class Model : CreativeService.batchAddRequest { }

            public class Data : CreativeService.batchAddResponse { }

            public static Return<Data> Post(Auth auth, Model model)
                => CampaignCall.Send<Data, CreativeService.batchAddResponse>(auth, h => new CreativeService().batchAddUpdate(h, model));
        }
    }

    public static class List
    {
        [System.Serializable]
        public class Model : CreativeService.listRequest { }

        public class Item : CreativeService.CreativeInfo { }

        public class Data : CreativeService.listResponse
        {
            public new List<Item> details { get; set; }
        }

        public static Return<Data> Post(Auth auth, Model model)
            => CampaignCall.Send<Data, CreativeService.listResponse>(auth, h => new CreativeService().list(h, model));
    }
}

namespace QuaveNor.Kuaishou.Creative.Advanced.Program
{
    /// <summary>
    /// The advanced programmed creatives of a unit (044 advancedProgrammedAdd/updateAdvancedProgrammed/List):
    /// create and update answer no typed data, only the call's status.
    /// </summary>
    public static class Create
    {
        [System.Serializable]
        public class Model : CreativeService.advancedProgrammedAddRequest { }

        public static Return<object> Post(Auth auth, Model model)
        {
            if (!AdvertiserCall.TryHeader(auth, out AuthHeader h)) return (Return<object>)AdvertiserCall.AuthFail<object>();
            return (Return<object>)new CreativeService().advancedProgrammedAdd(h, model);
        }
    }

    public static class Update
    {
        [System.Serializable]
        public class Model : CreativeService.updateAdvancedProgrammedRequest { }

        public static Return<object> Post(Auth auth, Model model)
        {
            if (!AdvertiserCall.TryHeader(auth, out AuthHeader h)) return (Return<object>)AdvertiserCall.AuthFail<object>();
            return (Return<object>)new CreativeService().updateAdvancedProgrammed(h, model);
        }
    }

    public static class List
    {
        [System.Serializable]
        public class Model : CreativeService.advancedProgrammedListRequest { }

        public class Item : CreativeService.advancedProgrammedCreativeInfo { }

        public class Data : CreativeService.advancedProgrammedListResponse
        {
            public new List<Item> details { get; set; }
        }

        public static Return<Data> Post(Auth auth, Model model)
            => CampaignCall.Send<Data, CreativeService.advancedProgrammedListResponse>(auth, h => new CreativeService().advancedProgrammedList(h, model));
    }
}

namespace QuaveNor.Kuaishou.Creative.CreativeCategory
{
    public static class List
    {
        public class Data : CreativeService.creativeCategoryListResponse { }

        public static Return<Data> Post(Auth auth, long advertiserId)
            => CampaignCall.Send<Data, CreativeService.creativeCategoryListResponse>(auth, h => new CreativeService().creativeCategoryList(h, advertiserId));
    }
}

namespace QuaveNor.Kuaishou.Creative.ActionBarText
{
    public static class List
    {
        public class Data : CreativeService.actionBarTextListResponse { }

        /// <summary>
        /// The call-to-action texts for one campaign type (the account is the header's).
        /// </summary>
        public static Return<Data> Post(Auth auth, int campaignType)
            => CampaignCall.Send<Data, CreativeService.actionBarTextListResponse>(auth, h => new CreativeService().actionBarTextList(h, campaignType));
    }
}
