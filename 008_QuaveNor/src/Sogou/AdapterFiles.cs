using QuaveNor.Model;

namespace QuaveNor.Sogou
{
    // One row of the Sogou account files (Download.DownloadAccountFull: plans, groups, keywords,
    // ideas), written from those callers in the form of the report file adapters: each value comes
    // from the column the Download's header mapping recorded under the file's header name. Columns
    // whose codes no file explains (State, FullState, AuditState, ...) are not read.

    public class AdapterPlanFile : BasicAdapterFileSogou<SogouPlanIndex>, global::QuaveNor.Interface.ISDKModel<PlanInfo>
    {
        public AdapterPlanFile(string[] values, SogouPlanIndex index) : base(values, index) { }

        public PlanInfo ToModel()
        {
            return new PlanInfo
            {
                PlanId = ToLong(Index.Id),
                PlanName = ToValueOriginal(Index.Name),
                Budget = ToDouble(Index.DailyBudget),
            };
        }
    }

    public class AdapterGroupFile : BasicAdapterFileSogou<SogouGroupIndex>, global::QuaveNor.Interface.ISDKModel<GroupInfo>
    {
        public AdapterGroupFile(string[] values, SogouGroupIndex index) : base(values, index) { }

        public GroupInfo ToModel()
        {
            return new GroupInfo
            {
                GroupId = ToLong(Index.Id),
                PlanId = ToLong(Index.CpcPlanId),
                GroupName = ToValueOriginal(Index.Name),
                MaxPrice = ToDouble(Index.MaxPrice),
            };
        }
    }

    public class AdapterKeywordFile : BasicAdapterFileSogou<SogouKeywordIndex>, global::QuaveNor.Interface.ISDKModel<KeywordInfo>
    {
        public AdapterKeywordFile(string[] values, SogouKeywordIndex index) : base(values, index) { }

        public KeywordInfo ToModel()
        {
            return new KeywordInfo
            {
                KeywordId = ToLong(Index.Id),
                PlanId = ToLong(Index.CpcPlanId),
                GroupId = ToLong(Index.CpcGrpId),
                Keyword = ToValueOriginal(Index.Keyword),
                Price = ToDouble(Index.Price),
            };
        }
    }

    public class AdapterIdeaFile : BasicAdapterFileSogou<SogouIdeaIndex>, global::QuaveNor.Interface.ISDKModel<IdeaInfo>
    {
        public AdapterIdeaFile(string[] values, SogouIdeaIndex index) : base(values, index) { }

        public IdeaInfo ToModel()
        {
            return new IdeaInfo
            {
                IdeaId = ToLong(Index.Id),
                GroupId = ToLong(Index.CpcGrpId),
                Title = ToValueOriginal(Index.Title),
                Description1 = ToValueOriginal(Index.Description1),
                Description2 = ToValueOriginal(Index.Description2),
                PcDestinationUrl = ToValueOriginal(Index.DestinationUrl),
                MobileDestinationUrl = ToValueOriginal(Index.MobileDestinationUrl),
                PcDisplayUrl = ToValueOriginal(Index.ShowUrl),
                MobileDisplayUrl = ToValueOriginal(Index.MobileShowUrl),
            };
        }
    }
}
