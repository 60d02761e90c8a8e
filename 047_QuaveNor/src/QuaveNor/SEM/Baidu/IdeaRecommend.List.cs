using System.Linq;
using Newtonsoft.Json;
using QuaveNor.Baidu;
using QuaveNor.Model;
using QuaveNor.SEM.Model;

namespace QuaveNor.SEM.Baidu
{
    using Api = QuaveNor.Baidu.Api.ToolkitService;

    /// <summary>
    /// Baidu idea recommendations over the toolkit API's advice detail query (041 ToolkitService.QueryDetail):
    /// List asks for one page of an advice's recommended materials, converts the answer and hands it to ListEvent.
    /// </summary>
    public partial class IdeaRecommend : BasicApiBaidu
    {
        private static readonly IdeaRecommend _inst = new IdeaRecommend();
        private readonly Api _serv = new Api();

        /// <summary>
        /// Resolves the Baidu credentials of accountId, then queries the advice.
        /// </summary>
        public static ReturnArray<IdeaRecommendInfo> List(long accountId, IdeaRecommendList data)
        {
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Baidu, accountId);
            return _inst.List(auth, data);
        }

        public ReturnArray<IdeaRecommendInfo> List(Auth auth, IdeaRecommendList data)
        {
            var resp = Results(auth, head => _serv.QueryDetail(head, new Api.QueryDetailReq
            {
                adviceKey = data?.AdviceKey,
                source = data?.Source ?? 1,
                condition = data?.Condition == null ? null : new Api.DetailQueryCondition
                {
                    limit = data.Condition.limit?.ToList(),
                    sortField = data.Condition.sortField,
                    desc = data.Condition.desc,
                },
            }), (Api.QueryDetailRsp p) => ToInfo(p));
            // Only a non-empty answer is handed on, so an empty page leaves the stored advice alone.
            if (resp.Datas != null && resp.Datas.Length > 0)
            {
                OnList(auth, resp.Datas);
            }
            return resp;
        }

        static IdeaRecommendInfo ToInfo(Api.QueryDetailRsp p)
        {
            if (p == null) { return null; }
            return new IdeaRecommendInfo
            {
                adviceId = p.adviceId,
                adviceKey = p.adviceKey,
                adviceName = p.adviceName,
                adviceOutline = p.adviceOutline,
                adviceType = p.adviceType,
                attributes = p.attributes == null ? null : JsonConvert.SerializeObject(p.attributes),
                effect = p.effect == null ? null : JsonConvert.SerializeObject(p.effect),
                haveDetailPage = p.haveDetailPage,
                logicDesc = p.logicDesc,
                content = new IdeaRecommendContent
                {
                    materialList = p.content?.materialList?.Select(m => new IdeaRecommendMaterial
                    {
                        PlanId = m.campaignId,
                        GroupId = m.adgroupId,
                        IdeaId = m.creativeId,
                        McId = m.mcId,
                        CreativeMd5 = m.creativeMd5,
                        Title = m.title,
                        Description1 = m.description1,
                        Description2 = m.description2,
                        CrowdAttentionSellPoint = m.crowdAttentionSellPoint,
                        Click = m.click,
                        Ctr = m.ctr,
                        DevicePreference = m.creativePreference,
                        PcDestinationUrl = m.pcDestinationUrl,
                        PcDisplayUrl = m.pcDisplayUrl,
                        MobileDestinationUrl = m.mobileDestinationUrl,
                        MobileDisplayUrl = m.mobileDisplayUrl,
                    }).ToArray(),
                },
            };
        }
    }
}
