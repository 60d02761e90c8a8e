using System.Collections.Generic;
using QuaveNor.Kuaishou.API;

// The targeting-template calls that the Kuaishou feed client (003 Target) makes, in the form it calls
// them (QuaveNor.Kuaishou.Target.Template.Create.Post(auth, model) ...): each is the same endpoint of
// 044's TargertService, sent with the account's Kuaishou credentials, its answer handed on as the
// client's Return.
namespace QuaveNor.Kuaishou
{
    public partial class Target
    {
        public static class Template
        {
            public static class Create
            {
                [System.Serializable]
                public class Model : TargertService.createOrUpdateRequest { }

                public class Data : TargertService.templateInfo { }

                public static Return<Data> Post(Auth auth, Model model)
                    => global::QuaveNor.Kuaishou.Campaign.CampaignCall.Send<Data, TargertService.templateInfo>(auth, h => new TargertService().create(h, model));
            }

            public static class Update
            {
                [System.Serializable]
                public class Model : TargertService.createOrUpdateRequest { }

                public class Data : TargertService.templateInfo { }

                public static Return<Data> Post(Auth auth, Model model)
                    => global::QuaveNor.Kuaishou.Campaign.CampaignCall.Send<Data, TargertService.templateInfo>(auth, h => new TargertService().update(h, model));
            }

            public static class List
            {
                [System.Serializable]
                public class Model : TargertService.listRequest { }

                /// <summary>
                /// A template as the list answers it, with the intention-target switch the client reads.
                /// </summary>
                public class Item : TargertService.templateInfo
                {
                    public bool? intention_target { get; set; }
                }

                public class Data : TargertService.listResponse
                {
                    public new List<Item> details { get; set; }
                }

                public static Return<Data> Post(Auth auth, Model model)
                    => global::QuaveNor.Kuaishou.Campaign.CampaignCall.Send<Data, TargertService.listResponse>(auth, h => new TargertService().list(h, model));
            }

            public static class Delete
            {
                [System.Serializable]
                public class Model : TargertService.deleteRequest { }

                public class Data : TargertService.templateInfo { }

                public static Return<Data> Post(Auth auth, Model model)
                    => global::QuaveNor.Kuaishou.Campaign.CampaignCall.Send<Data, TargertService.templateInfo>(auth, h => new TargertService().delete(h, model));
            }
        }
    }
}
