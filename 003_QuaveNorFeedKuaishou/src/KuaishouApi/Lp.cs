using QuaveNor.Kuaishou.API;

// The landing-page calls that the Kuaishou feed client (003 Lp) makes, in the form it calls them
// (SDK.Kuaishou.Lp.Page.List.Post(auth, model)): the same endpoint of 044's LpService, sent with the
// account's Kuaishou credentials, its answer handed on as the client's Return.
namespace QuaveNor.Kuaishou
{
    public partial class Lp
    {
        public static class Page
        {
            public static class List
            {
                [System.Serializable]
                public class Model : LpService.pageListRequest { }

                public class Data : LpService.pageListResponse { }

                public static Return<Data> Post(Auth auth, Model model)
                    => global::QuaveNor.Kuaishou.Campaign.CampaignCall.Send<Data, LpService.pageListResponse>(auth, h => new LpService().pageList(h, model));
            }
        }
    }
}
