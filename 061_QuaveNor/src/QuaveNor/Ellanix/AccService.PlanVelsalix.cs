/*
 * Wraps the Velsalix plan-report operations: an index lookup, a report lookup and an upload of
 * report rows. The lookups forward the caller's request object unchanged under a fixed operation
 * id via the inherited Request with the logon access token. The upload turns each typed
 * SetReportPlanVelsalixRequest into a generic MReportPlanSetRequest with positional row lists. It
 * sends the whole batch in one Request call, and makes no call when the input yields no rows.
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
        /// 神马媒体投放索引
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<MReportPlanIndexItemResponse>> ReportPlanIndexVelsalix(MReportPlanIndexVelsalixRequest postData)
        {
            // Fixed operation id for the Velsalix index lookup. The response type is shared with
            // the Dianjing and Sogou index calls.
            string _m = "rid-630135";

            return this.Request<List<MReportPlanIndexItemResponse>>(_m, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 神马报表数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<MReportPlanVelsalixItemResponse>> ReportPlanVelsalix(MReportPlanVelsalixRequest postData)
        {
            // The response is read as MReportPlanVelsalixItemResponse. The id matches the Dianjing
            // report call, so only the request and response types set the two calls apart here.
            string _m = "rid-129666";

            return this.Request<List<MReportPlanVelsalixItemResponse>>(_m, postData, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 神马设置报表数据
        /// </summary>
        /// <param name="postDatas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result SetReportPlanVelsalix(List<SetReportPlanVelsalixRequest> postDatas)
        {
            string _m = "rid-546744";

            // A null or empty list returns an empty Result and sends nothing.
            if (postDatas == null || postDatas.Count <= 0) return new Result();

            List<MReportPlanSetRequest> nPostDatas = new List<MReportPlanSetRequest>();

            foreach (var one in postDatas)
            {
                // A null or row-less entry is skipped; the other entries are still sent.
                if (one == null || one.Rows == null || one.Rows.Count <= 0) continue;

                // The header fields are copied one-to-one from the entry. Rows starts empty and
                // receives one list per input row.
                var nPostData = new MReportPlanSetRequest();

                nPostData.AccountId = one.AccountId;
                nPostData.planid = one.PlanId;
                // The entry's type is cast to int before it is sent.
                nPostData.ReportType = (int)one.type;
                nPostData.bdate = one.begindate;
                nPostData.edate = one.enddate;
                nPostData.Rows = new List<List<object>>();

                foreach (var one2 in one.Rows)
                {
                    // Velsalix rows have six positional values: date as yyyy-MM-dd, impression,
                    // click, ctr, cost, cpc. Adding or reordering items changes the meaning of
                    // each column.
                    List<object> row = new List<object> {
                        one2.date.ToString("yyyy-MM-dd"),
                        one2.impression,
                        one2.click,
                        one2.ctr,
                        one2.cost,
                        one2.cpc,
                    };

                    nPostData.Rows.Add(row);
                }

                nPostDatas.Add(nPostData);
            }
            // Every entry was skipped, for example [null, entry with null Rows]. The method
            // returns an empty Result instead of posting an empty batch.
            if (nPostDatas.Count <= 0) return new Result();

            // Kept entries go out together, in input order, with the same token and trailing
            // arguments as the lookup calls.
            return this.Request(_m, nPostDatas, EAMToken.LogonAccessToken, 0, true);
        }

    }
}
