/*
 * Converts Baidu API-service types (Api.AccountService and Api.ToolkitService) to the shared model
 * types and back, on top of the generic BasicAdapter. Every converter returns null for null input.
 * List and array converters build a fresh collection in input order, one element per item. Nested
 * members reuse the other helpers: GetCondition and GetAdviceAcceptParam go through
 * GetFieldFilter, and ToContent and ToAcceptInfo go through ToCreativeRecommendType. Region
 * targeting is delegated to RegionManager, always with EPlatform.Baidu.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System.Collections.Generic;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// 百度基础适配器
    /// </summary>
    public class BasicAdapterBaidu<T> : BasicAdapter<T>
    {
        /// <summary>
        /// Hands the wrapped value to BasicAdapter; this class adds only conversion helpers.
        /// </summary>
        public BasicAdapterBaidu(T value) :
            base(value)
        {
        }

        #region protected

        /// <summary>
        /// 转换为下线时间类型列表
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        protected OfflineTimeType[] ToOfflineTimeType(Api.AccountService.OfflineTimeType[] datas)
        {
            // A null array is passed through as null rather than turned into an empty array, so
            // callers must tell the two apart.
            if (datas == null)
            {
                return null;
            }
            // The result has exactly the input length and keeps positions, so element i of the
            // input becomes element i of the output.
            var result = new OfflineTimeType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Each element is dereferenced for flag and time, so the input array must hold no
                // null entries.
                result[i] = new OfflineTimeType
                {
                    Flag = datas[i].flag,
                    Time = datas[i].time
                };
            }
            return result;
        }
        /// <summary>
        /// 转换为区域列表
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        protected override int[] ToRegionTarget(int[] datas)
        {
            // Region conversion for the instance path is fully handed to RegionManager.ToCodeArray
            // with the Baidu platform.
            return RegionManager.ToCodeArray(EPlatform.Baidu, datas);
        }

        /// <summary>
        /// Static variant that uses RegionManager.GetCodeArray instead of ToCodeArray, again for
        /// the Baidu platform.
        /// </summary>
        protected static int[] GetRegionTarget(int[] datas)
        {
            return RegionManager.GetCodeArray(EPlatform.Baidu, datas);
        }

        /// <summary>
        /// 转换区域定向参数
        /// </summary>
        /// <param name="rType"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        protected static int[] GetRegionTarget(System.Nullable<int> rType, int[] datas)
        {
            // The rType checks run before datas is looked at. With rType 0 the result is an empty
            // array even when datas is null or filled.
            if (rType != null && rType == 0)
            {
                return new int[0];
            }
            if (rType != null && rType == 1)
            {
                // With rType 1, the list of regions is ignored and a single fixed code is
                // returned.
                return new int[] { 9999999 };
            }
            // Any other rType, including null or 2, falls through to mapping datas. If datas is
            // null here, null is returned.
            if (datas == null)
            {
                return null;
            }
            var list = new List<int>();
            foreach (var item in datas)
            {
                var code = RegionManager.GetCode(EPlatform.Baidu, item);
                // GetCode results of 0 and -1 are dropped. For example, if datas is [a, b, c] and
                // b maps to 0, the result holds only the codes for a and c, so the output can be
                // shorter than the input.
                if (code != 0 && code != -1)
                {
                    list.Add(code);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Maps the model query condition to the toolkit request type. Filters go through
        /// GetFieldFilter, so a null Filters list stays null.
        /// </summary>
        protected static Api.ToolkitService.DetailQueryCondition GetCondition(DetailQueryCondition data)
        {
            if (data == null)
            {
                return null;
            }
            return new Api.ToolkitService.DetailQueryCondition()
            {
                limit = data.Limit,
                sortField = data.SortField,
                desc = data.Desc,
                filters = GetFieldFilter(data.Filters)
            };
        }

        /// <summary>
        /// 获取创意建议入参
        /// </summary>
        /// <returns></returns>
        protected static Api.ToolkitService.AdviceAcceptParam GetAdviceAcceptParam(AdviceAcceptParam data)
        {
            if (data == null)
            {
                return null;
            }
            // The outer param wraps only CreativeRecommend, converted by the overload below. A
            // null CreativeRecommend gives a wrapper whose creativeRecommend is null.
            return new Api.ToolkitService.AdviceAcceptParam()
            {
                creativeRecommend = GetAdviceAcceptParam(data.CreativeRecommend)
            };
        }
        /// <summary>
        /// This overload is chosen by its CreativeRecommendAcceptInfo argument. It copies
        /// TotalCount as given and converts Items and Filters with the list helpers.
        /// </summary>
        protected static Api.ToolkitService.CreativeRecommendAcceptInfo GetAdviceAcceptParam(CreativeRecommendAcceptInfo data)
        {
            if (data == null)
            {
                return null;
            }
            return new Api.ToolkitService.CreativeRecommendAcceptInfo()
            {
                totalCount = data.TotalCount,
                items = GetCreativeRecommendType(data.Items),
                filters = GetFieldFilter(data.Filters)
            };
        }
        /// <summary>
        /// Model-to-API copy of each recommended creative, field by field, in list order. Every
        /// item is dereferenced, so the list must not contain nulls.
        /// </summary>
        protected static List<Api.ToolkitService.CreativeRecommendType> GetCreativeRecommendType(List<CreativeRecommendType> datas)
        {
            if (datas == null)
            {
                return null;
            }
            var list = new List<Api.ToolkitService.CreativeRecommendType>();
            foreach (var item in datas)
            {
                list.Add(new Api.ToolkitService.CreativeRecommendType
                {
                    creativeId = item.CreativeId,
                    title = item.Title,
                    oldTitle = item.OldTitle,
                    description1 = item.Description1,
                    description2 = item.Description2,
                    campaignId = item.CampaignId,
                    campaignName = item.CampaignName,
                    adgroupId = item.AdgroupId,
                    adgroupName = item.AdgroupName,
                    pcDisplayUrl = item.PcDisplayUrl,
                    pcDestinationUrl = item.PcDestinationUrl,
                    mobileDisplayUrl = item.MobileDisplayUrl,
                    mobileDestinationUrl = item.MobileDestinationUrl,
                    creativePreference = item.CreativePreference,
                    crowdAttentionSellPoint = item.CrowdAttentionSellPoint,
                    creativeMd5 = item.CreativeMd5,
                    click = item.Click,
                    ctr = item.Ctr,
                    mcId = item.McId

                });
            }
            return list;
        }

        /// <summary>
        /// Copies each filter's field, values and op into the toolkit filter type. A null list
        /// gives null, and an empty list gives an empty list.
        /// </summary>
        protected static List<Api.ToolkitService.FieldFilter> GetFieldFilter(List<FieldFilter> datas)
        {
            if (datas == null)
            {
                return null;
            }
            var list = new List<Api.ToolkitService.FieldFilter>();
            foreach (var item in datas)
            {
                list.Add(new Api.ToolkitService.FieldFilter
                {
                    field = item.Field,
                    values = item.Values,
                    op = item.Op,
                });
            }
            return list;
        }

        /// <summary>
        /// API-to-model direction. The materialList is converted with ToCreativeRecommendType, and
        /// totalCount is copied unchanged.
        /// </summary>
        protected static AdviceContent ToContent(Api.ToolkitService.AdviceContent data)
        {
            if (data == null)
            {
                return null;
            }
            return new AdviceContent
            {
                MaterialList = ToCreativeRecommendType(data.materialList),
                TotalCount = data.totalCount
            };
        }

        /// <summary>
        /// Copies downloadUrl directly and converts the items list in the same way as ToContent.
        /// </summary>
        protected static AcceptInfo ToAcceptInfo(Api.ToolkitService.AcceptInfo data)
        {
            if (data == null)
            {
                return null;
            }
            return new AcceptInfo
            {
                DownloadUrl = data.downloadUrl,
                Items = ToCreativeRecommendType(data.items)
            };
        }
        /// <summary>
        /// Reverse of GetCreativeRecommendType: it copies the same fields from the API type back to
        /// the model, so a field added to one should be added to the other.
        /// </summary>
        protected static List<CreativeRecommendType> ToCreativeRecommendType(List<Api.ToolkitService.CreativeRecommendType> datas)
        {
            if (datas == null)
            {
                return null;
            }
            var list = new List<CreativeRecommendType>();
            foreach (var item in datas)
            {
                list.Add(new CreativeRecommendType
                {
                    CreativeId = item.creativeId,
                    Title = item.title,
                    OldTitle = item.oldTitle,
                    Description1 = item.description1,
                    Description2 = item.description2,
                    CampaignId = item.campaignId,
                    CampaignName = item.campaignName,
                    AdgroupId = item.adgroupId,
                    AdgroupName = item.adgroupName,
                    PcDisplayUrl = item.pcDisplayUrl,
                    PcDestinationUrl = item.pcDestinationUrl,
                    MobileDestinationUrl = item.mobileDestinationUrl,
                    MobileDisplayUrl = item.mobileDisplayUrl,
                    CreativePreference = item.creativePreference,
                    CrowdAttentionSellPoint = item.crowdAttentionSellPoint,
                    CreativeMd5 = item.creativeMd5,
                    Click = item.click,
                    Ctr = item.ctr,
                    McId = item.mcId
                });
            }
            return list;
        }
        #endregion
    }
}
