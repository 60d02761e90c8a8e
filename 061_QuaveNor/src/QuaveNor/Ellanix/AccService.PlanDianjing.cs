/*
 * Wraps three remote operations for the Dianjing plan reports: fetching a placement index,
 * fetching report rows, and uploading report rows. Each method fixes an operation id and passes
 * its payload to the inherited Request call, always with EAMToken.LogonAccessToken, 0 and true.
 * The upload method first turns typed input entries into MReportPlanSetRequest objects whose rows
 * are untyped positional lists. It returns an empty Result without calling Request when nothing is
 * left to send.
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
        /// 搜狗点睛媒体投放索引
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<MReportPlanIndexItemResponse>> ReportPlanIndexDianjing(MReportPlanIndexDianjingRequest postData)
        {
            // Only this id and the request type set this call apart from the Sogou and Velsalix
            // index calls, which share the MReportPlanIndexItemResponse result type.
            string _m = "rid-130208";

            return this.Request<List<MReportPlanIndexItemResponse>>(_m, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 搜狗点睛报表数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<MReportPlanDianjingItemResponse>> ReportPlanDianjing(MReportPlanDianjingRequest postData)
        {
            // This is the same id that ReportPlanVelsalix sends, so both report calls reach the same
            // operation id.
            string _m = "rid-129666";

            return this.Request<List<MReportPlanDianjingItemResponse>>(_m, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 搜狗点睛设置报表数据
        /// </summary>
        /// <param name="postDatas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result SetReportPlanDianjing(List<SetReportPlanDianjingRequest> postDatas)
        {
            string _m = "rid-292446";

            // A null or empty list returns a new empty Result and sends nothing.
            if (postDatas == null || postDatas.Count <= 0) return new Result();

            // Collects one MReportPlanSetRequest per kept entry, in input order, so that all of
            // them go out in a single request.
            List<MReportPlanSetRequest> nPostDatas = new List<MReportPlanSetRequest>();

            foreach (var one in postDatas)
            {
                // An entry that is null or has no rows is skipped; the other entries are still
                // sent.
                if (one == null || one.Rows == null || one.Rows.Count <= 0) continue;

                var nPostData = new MReportPlanSetRequest();

                nPostData.AccountId = one.AccountId;
                nPostData.planid = one.PlanId;
                // The entry's type is stored as a plain int in ReportType. bdate and edate are
                // copied unchanged.
                nPostData.ReportType = (int)one.type;
                nPostData.bdate = one.begindate;
                nPostData.edate = one.enddate;
                nPostData.Rows = new List<List<object>>();

                foreach (var one2 in one.Rows)
                {
                    // Dianjing rows have five positional values: the date as yyyy-MM-dd, then
                    // impression, click, ctr and cost.
                    List<object> row = new List<object> {
                        one2.date.ToString("yyyy-MM-dd"),
                        one2.impression,
                        one2.click,
                        one2.ctr,
                        one2.cost,
                    };

                    nPostData.Rows.Add(row);
                }

                nPostDatas.Add(nPostData);
            }
            // Reached when every entry was skipped. For example, with [null, entry with empty
            // Rows], the list stays empty and the method returns the same empty Result as for a
            // null list.
            if (nPostDatas.Count <= 0) return new Result();

            return this.Request(_m, nPostDatas, EAMToken.LogonAccessToken, 0, true);
        }

    }
}
