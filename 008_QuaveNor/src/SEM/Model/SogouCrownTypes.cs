// The Sogou SEM crown items (style, list, common key) as 030's UploadManager and UploadSaveManager fill and read them; no part held them: written from those callers, on the fields of 049's Sogou API types (CpcExtraIdeaService, CrownListService, CrownCommonKeyService), with the plan id the callers set.
namespace QuaveNor.SEM.Model
{
    /// <summary>组合样式（皇冠样式）</summary>
    public class CpcExtraIdeaType
    {
        public long? cpcExtraIdeaId { get; set; }
        public long? cpcPlanId { get; set; }
        public long? cpcGrpId { get; set; }
        public bool? pause { get; set; }
        public int cpcExtraIdeaDeviceType { get; set; }
        public ExIdeaPicInfo exIdeaPic { get; set; }
        public ExIdeaSubChainsInfo[] exIdeaSubChains { get; set; }
        public int? subChainCheckStatus { get; set; }
        public int? picCheckStatus { get; set; }
        public int? subChainModiCheckStatus { get; set; }
        public int? picModiCheckStatus { get; set; }
    }

    public class ExIdeaPicInfo
    {
        public long? exIdeaPicId { get; set; }
        public long? cpcExtraIdeaId { get; set; }
        public string picUploadUrl { get; set; }
        public string picVisitUrl { get; set; }
        public byte[] picBytes { get; set; }
    }

    public class ExIdeaSubChainsInfo
    {
        public long? exIdeaSubChainId { get; set; }
        public long? cpcExtraIdeaId { get; set; }
        public string name { get; set; }
        public string url { get; set; }
        public int rank { get; set; }
    }

    /// <summary>皇冠列表</summary>
    public class CrownListType
    {
        public long? crownListId { get; set; }
        public long? cpcGrpId { get; set; }
        public long? cpcPlanId { get; set; }
        public int? isPause { get; set; }
        public int deviceType { get; set; }
        public int? status { get; set; }
        public string refuseReason { get; set; }
        public CrownListRowType[] crownListRowList { get; set; }
    }

    public class CrownListRowType
    {
        public string col1Name { get; set; }
        public string col1Url { get; set; }
        public string col2Name { get; set; }
        public string col2Url { get; set; }
        public string col3Name { get; set; }
        public string col3Url { get; set; }
        public string col4Name { get; set; }
        public string col4Url { get; set; }
        public string col5Name { get; set; }
        public string col5Url { get; set; }
        public string col6Name { get; set; }
        public string col6Url { get; set; }
    }

    /// <summary>皇冠通用关键词</summary>
    public class CrownCommonKeyType
    {
        public long? crownCommonKeyId { get; set; }
        public long? cpcGrpId { get; set; }
        public long? cpcPlanId { get; set; }
        public int? isPause { get; set; }
        public int deviceType { get; set; }
        public int? status { get; set; }
        public string refuseReason { get; set; }
        public Prilarix.Editor.SogouSEM.Model.CrownCommonKeyRowInfo[] crownCommonKeyRowList { get; set; }
    }
}
