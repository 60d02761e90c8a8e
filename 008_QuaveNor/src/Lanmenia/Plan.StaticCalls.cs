/*
 * Provides static campaign ("plan") operations: listing by the auth's ad group or by ids, adding,
 * editing, and batch changes to pause, bid and region settings. Queries use the API client from
 * auth and map each returned campaign type through AdapterPlan to PlanHcInfo, and any exception
 * goes into the ReturnArray instead of being thrown. Add and Edit pass their data through
 * OperManager to HcTools.Ad, which supplies the id used to build each result. The three update
 * methods share one shape: one Partition.partition call with all ids, plus a single-id call and a
 * test of whether an id appears in the results, both handed to OperManager.Check.
 */
using static QuaveNor.Lanmenia.Api.CampaignService;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Lanmenia
{
    public partial class Plan : BasicApiHuichuan
    {
        #region 计划

        public static ReturnArray<PlanHcInfo> Select(Auth auth)
        {
            try
            {
                // The null-conditional chain yields null data instead of an exception when the
                // response or adGroupCampaigns is missing. SelectMany joins the campaign types of
                // every ad group campaign into one array.
                var data = auth.GetApi().getCampaignByAdGroupId(new getCampaignByAdGroupIdRequest() { adGroupId = auth.AdGroupId })?.adGroupCampaigns?.SelectMany(a => a.campaignTypes).ToArray(a => new AdapterPlan(a).ToModel());
                return new ReturnArray<PlanHcInfo>(data);
            }
            catch (Exception ex)
            {
                return new ReturnArray<PlanHcInfo>(ex);
            }
        }

        public static ReturnArray<PlanHcInfo> Select(Auth auth, IEnumerable<long> ids)
        {
            var idata = ids.ToArray();
            // The ids are filtered by OperManager.Idata first. If none remain, an empty result is
            // returned and the API is not called.
            idata = OperManager.Idata(auth, HcTools.Ad.GetType(), HcGetProperty.BasicGet().ZipperId, idata);
            if (EnumerableHelper.Empty(idata))
                return new ReturnArray<PlanHcInfo>(new PlanHcInfo[0]);

            try
            {
                var data = auth.GetApi().getCampaignById(new getCampaignByIdRequest() { campaignId = idata })?.campaignTypes?.ToArray(a => new AdapterPlan(a).ToModel());
                return new ReturnArray<PlanHcInfo>(data);
            }
            catch (Exception ex)
            {
                return new ReturnArray<PlanHcInfo>(ex);
            }
        }
        /// <summary>
        /// 添加计划
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns>返回成功添加的所有计划ID集合</returns>
        public static ReturnArray<PlanHcInfo> Add(Auth auth, params PlanHcEdit[] datas)
        {
            return OperManager.AddDatas<PlanHcEdit, PlanHcInfo>(datas, _rdata => HcTools.Ad.AddDatas(auth, (_idata, t) =>
            {
                // The result is built from the edit rather than read back from the API. A new plan
                // is reported as not paused and in Auditing state, with PlanId set from the id
                // HcTools.Ad gives for it.
                var info = t.ToInfo();
                info.PlanId = _idata;
                info.Paused = false;
                info.State = EPlanStatus.Auditing;
                return info;
            }, _rdata));
        }
        /// <summary>
        /// 修改计划
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns>返回全部编辑计划的结果集</returns>
        public static ReturnArray<PlanHcInfo> Edit(Auth auth, params PlanHcEdit[] datas)
        {
            // Before the edit call, each item's Index is set to its position in datas. Each result
            // is then built from its edit, with PlanId set from the id EditDatas supplies.
            return OperManager.EditDatas(datas, (i, t) => t.Index = i, _rdata => HcTools.Ad.EditDatas(auth, (i, t) =>
            {
                var info = t.ToInfo();
                info.PlanId = i;
                return info;
            }, _rdata));
        }

        public static ReturnArray<PlanHcInfo> Paused(Auth auth, HcPauseEdit data, params long[] edits)
        {
            // The first argument applies the pause to all edits at once. The lambda does the same
            // for one id. An id counts as done when any returned plan has that PlanId.
            return OperManager.Check(Partition.partition(auth, edits, data.Pause), edits, _edit => Partition.partition(auth, new long[1] { _edit }, data.Pause), (_idata, _rdata) => Array.Exists(_rdata, a => a.PlanId == _idata), EMaterialType.Plan);
        }

        public static ReturnArray<PlanHcInfo> BidType(Auth auth, HcBidTypeEdit data, params long[] edits)
        {
            // This follows the same pattern as Paused, passing BidStage and Bid.
            return OperManager.Check(Partition.partition(auth, edits, data.BidStage, data.Bid), edits, _edit => Partition.partition(auth, new long[1] { _edit }, data.BidStage, data.Bid), (_idata, _rdata) => Array.Exists(_rdata, a => a.PlanId == _idata), EMaterialType.Plan);
        }

        public static ReturnArray<PlanHcInfo> Region(Auth auth, HcRegionEdit data, params long[] edits)
        {
            // This follows the same pattern as Paused, passing RegionType, Regions and
            // RegionPepole.
            return OperManager.Check(Partition.partition(auth, edits, data.RegionType, data.Regions, data.RegionPepole), edits, _edit => Partition.partition(auth, new long[1] { _edit }, data.RegionType, data.Regions, data.RegionPepole), (_idata, _rdata) => Array.Exists(_rdata, a => a.PlanId == _idata), EMaterialType.Plan);
        }

        #endregion
    }
}
