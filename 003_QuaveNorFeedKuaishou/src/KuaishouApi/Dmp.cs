using Prilarix.Common;
using QuaveNor.Kuaishou.API;

// The audience-package calls that the Kuaishou feed client (003 Dmp) makes, in the form it calls them
// (QuaveNor.Kuaishou.Dmp.Population.Upload.Post(auth, model) ...): each is the same endpoint of 044's
// DmpService, sent with the account's Kuaishou credentials, its answer handed on as 044's Result.
namespace QuaveNor.Kuaishou
{
    public partial class Dmp
    {
        public static class Population
        {
            internal static Result<TData> Send<TData, TBase>(Auth auth, System.Func<AuthHeader, Result<TBase>> call) where TData : class, TBase, new() where TBase : class, new()
            {
                if (!Advertiser.AdvertiserCall.TryHeader(auth, out AuthHeader h)) return Advertiser.AdvertiserCall.AuthFail<TData>();
                return Advertiser.AdvertiserCall.As<TData, TBase>(call(h));
            }

            public static class Upload
            {
                [System.Serializable]
                public class Model : DmpService.uploadPopulationRequest { }

                public class Data : DmpService.uploadPopulationResponse { }

                public static Result<Data> Post(Auth auth, Model model)
                    => Send<Data, DmpService.uploadPopulationResponse>(auth, h => new DmpService().uploadPopulation(h, model));
            }

            public static class Update
            {
                [System.Serializable]
                public class Model : DmpService.updatePopulationRequest { }

                public class Data : DmpService.updatePopulationResponse { }

                public static Result<Data> Post(Auth auth, Model model)
                    => Send<Data, DmpService.updatePopulationResponse>(auth, h => new DmpService().updatePopulation(h, model));
            }

            public static class List
            {
                [System.Serializable]
                public class Model : DmpService.populationListRequest { }

                public class Data : DmpService.populationListResponse { }

                public static Result<Data> Post(Auth auth, Model model)
                    => Send<Data, DmpService.populationListResponse>(auth, h => new DmpService().populationList(h, model));
            }

            public static class Delete
            {
                [System.Serializable]
                public class Model : DmpService.deletePopulationRequest { }

                public static Result<object> Post(Auth auth, Model model)
                {
                    if (!Advertiser.AdvertiserCall.TryHeader(auth, out AuthHeader h)) return Advertiser.AdvertiserCall.AuthFail<object>();
                    return new DmpService().deletePopulation(h, model);
                }
            }

            public static class Push
            {
                [System.Serializable]
                public class Model : DmpService.pushPopulationRequest { }

                public class Data : DmpService.pushPopulationResponse { }

                public static Result<Data> Post(Auth auth, Model model)
                    => Send<Data, DmpService.pushPopulationResponse>(auth, h => new DmpService().pushPopulation(h, model));
            }

            public static class Paid
            {
                public static class GameSelectTag
                {
                    public static class List
                    {
                        public class Item : DmpService.gameSelectTypeInfo { }

                        public class Data
                        {
                            public Item[] game_category { get; set; }
                            public Item[] game_theme { get; set; }
                            public Item[] art_style { get; set; }
                            public Item[] pay_willing { get; set; }
                            public Item[] active_level { get; set; }
                        }

                        public static Result<Data> Post(Auth auth)
                        {
                            if (!Advertiser.AdvertiserCall.TryHeader(auth, out AuthHeader h)) return Advertiser.AdvertiserCall.AuthFail<Data>();
                            var r = new DmpService().gameSelectTypeList(h);
                            if (r == null) return null;
                            return new Result<Data>
                            {
                                code = r.code,
                                message = r.message,
                                status = r.status,
                                pageInfo = r.pageInfo,
                                data = r.data == null ? null : MyJson.SerializeObject(r.data).Deserialize<Data>(),
                            };
                        }
                    }
                }
            }
        }
    }
}
