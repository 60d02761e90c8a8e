/*
 * Turns each search-word report into two parameter sets, one for the report row and one for its
 * word info. It then inserts all word info first, skipping nulls, and inserts the reports only if
 * that succeeds.
 */
using QuaveNor.Toutiao.Model;
using QuaveNor;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        /// <summary>
        /// 关键词报告上报
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SearchwordReportEvent(Auth auth, QuaveNor.Toutiao.Model.SearchwordReport[] infoArray)
        {
            List<Parameters> pmsArr = new List<Parameters>();
            List<Parameters> pmsArrWordInfo = new List<Parameters>();

            // Each item adds one entry to both lists, so the two lists always have the same
            // length.
            foreach (var item in infoArray)
            {
                pmsArr.Add((Parameters)GetSearchwordReportParameterArray(item, out ParameterArray pmWordInfo));
                pmsArrWordInfo.Add((Parameters)pmWordInfo);
            }
            if (pmsArrWordInfo.Count > 0 && pmsArr.Count > 0)
            {
                // The word-list insert runs first, and the report insert depends on its result
                // being non-negative.
                var res = TouTiao.SearchwordList.InsertIgnoreNull(pmsArrWordInfo.ToArray()).ExecuteNonQuery(GetSdkAuth(auth));
                if (res >= 0)
                {
                    return TouTiao.SearchwordReport.Insert(pmsArr.ToArray()).ExecuteNonQuery(GetSdkAuth(auth));
                }
                else
                {
                    // A negative word-list result returns -1, and no reports are inserted.
                    return -1;
                }
            }
            // An empty array reaches here and returns 0 without running either insert.
            return 0;
        }

    }
}
