/*
 * Wraps the Sogou plan-report operations: an index query, a report query, and an upload of report
 * rows. The two query methods only fix an operation id and forward the request object to the
 * inherited Request with the logon access token. The upload method validates and flattens each
 * SetReportPlanSogouRequest into a shared MReportPlanSetRequest shape. It then posts the whole
 * batch in one call, or returns an empty Result if no entry survived.
 */
using System;
using System.Collections.Generic;
using QuaveNor;
using System.Runtime.CompilerServices;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// 账户数据API，报表数据指标
    /// </summary>
    public partial class AccService : ServiceBase
    {

        /// <summary>
        /// 搜狗、搜狗（对接反作弊）媒体投放索引
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<MReportPlanIndexItemResponse>> ReportPlanIndexSogou(MReportPlanIndexSogouRequest postData)
        {
            // This fixed operation id selects the Sogou index query. The payload and response
            // handling are the same as in the other platforms' index methods.
            string _m = "rid-630129";

            return this.Request<List<MReportPlanIndexItemResponse>>(_m, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 搜狗、搜狗（对接反作弊）报表数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<MReportPlanSogouItemResponse>> ReportPlanSogou(MReportPlanSogouRequest postData)
        {
            string _m = "rid-124852";

            return this.Request<List<MReportPlanSogouItemResponse>>(_m, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 搜狗、搜狗（对接反作弊）设置报表数据
        /// </summary>
        /// <param name="postDatas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result SetReportPlanSogou(List<SetReportPlanSogouRequest> postDatas)
        {
            string _m = "rid-519023";

            // Null or empty input short-circuits to an empty Result, so Request is not called at
            // all.
            if (postDatas == null || postDatas.Count <= 0) return new Result();

            List<MReportPlanSetRequest> nPostDatas = new List<MReportPlanSetRequest>();

            foreach (var one in postDatas)
            {
                // A null or empty entry is skipped; the other entries are still sent.
                if (one == null || one.Rows == null || one.Rows.Count <= 0) continue;

                // A fresh MReportPlanSetRequest is built per entry. Its header fields come
                // straight from the entry, with the type cast to int for ReportType.
                var nPostData = new MReportPlanSetRequest();

                nPostData.AccountId = one.AccountId;
                nPostData.planid = one.PlanId;
                nPostData.ReportType = (int)one.type;
                nPostData.bdate = one.begindate;
                nPostData.edate = one.enddate;
                nPostData.Rows = new List<List<object>>();

                foreach (var one2 in one.Rows)
                {
                    // Sogou rows have eight positional values, the widest of the three platforms.
                    // These are the date as yyyy-MM-dd, then impression, click, ctr, cost, cpc,
                    // position and appdownload. Reordering them changes which column each value
                    // lands in.
                    List<object> row = new List<object> {
                        one2.date.ToString("yyyy-MM-dd"),
                        one2.impression,
                        one2.click,
                        one2.ctr,
                        one2.cost,
                        one2.cpc,
                        one2.position,
                        one2.appdownload,
                    };

                    // For example, an entry with three Rows yields one MReportPlanSetRequest whose
                    // Rows holds three eight-item lists.
                    nPostData.Rows.Add(row);
                }

                nPostDatas.Add(nPostData);
            }
            // If every entry was null or row-less, nothing is posted and an empty Result is
            // returned, the same as for a null list.
            if (nPostDatas.Count <= 0) return new Result();

            // The entries go out in one request, in input order, one MReportPlanSetRequest per
            // entry kept.
            return this.Request(_m, nPostDatas, EAMToken.LogonAccessToken, 0, true);
        }

    }
}
