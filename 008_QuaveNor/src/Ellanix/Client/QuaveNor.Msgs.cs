/*
 * Defines serializable request and response shapes nested in XiaoluApiClient, plus internal
 * methods that each call the Request helper with an operation name, a payload,
 * EAMToken.LogonAccessToken, 0 and true. Methods that expect data back use Request<T> and return
 * Result<T>. The others use the non-generic Request and return a plain Result. Only SaveKwdStat
 * reshapes its input before sending: it merges flat keyword statistic items into one upload per
 * group key, with keyword and hour tables inside, and sends the whole list in one call.
 * PlanTypeList, CheckTypeList and StatusTypeList send a null payload.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Ellanix;

namespace QuaveNor.Ellanix.Client
{
    internal partial class XiaoluApiClient : QuaveNor.Ellanix.XiaoluRequestProvider
    {

        /// <summary>
        /// Payload for AccTodayReport, passed to the server unchanged.
        /// </summary>
        [Serializable]
        public class AccTodayReportRequest
        {
            public int top { get; set; }
            public int show { get; set; }
        }

        /// <summary>
        /// One row of the list that AccTodayReport returns; the Request&lt;T&gt; call fills these
        /// properties from the response.
        /// </summary>
        [Serializable]
        public class AccTodayReportItemResponse
        {
            /// <summary>
            /// Platform of the row, typed as the EPlatform enum from Prilarix.Common.
            /// </summary>
            public Prilarix.Common.EPlatform plat { get; set; }
            /// <summary>
            /// 账户Id
            /// </summary>
            public long aid { get; set; }
            /// <summary>
            /// 账户名
            /// </summary>
            public string aname { get; set; } = string.Empty;
            /// <summary>
            /// 展示数
            /// </summary>
            public double impression { get; set; }
            /// <summary>
            /// 点击数
            /// </summary>
            public double click { get; set; }
            /// <summary>
            /// 花费
            /// </summary>
            public double cost { get; set; }
            /// <summary>
            /// 平均点击价格
            /// </summary>
            public double cpc { get; set; }
            /// <summary>
            /// 点击率
            /// </summary>
            public double ctr { get; set; }

            public System.DateTime dtime { get; set; }
        }

        [Serializable]
        public class AccSimpleListRequest
        {
            /// <summary>
            /// Carries a single EProduct value.
            /// </summary>
            public EProduct Proid { get; set; }
        }

        [Serializable]
        public class BindMobileRequest
        {
            public string Mob { get; set; }
            public bool IsM { get; set; }
            public string Pwd { get; set; }
            public string Code { get; set; }
        }

        [Serializable]
        public partial class EditRequest
        {
            /// <summary>
            /// 商务主帐户编号
            /// </summary>
            public long UMainId { get; set; }

            /// <summary>
            /// 商务专员姓名
            /// </summary>
            public string UName { get; set; }

            /// <summary>
            /// 手机号码
            /// </summary>
            public string Mobile { get; set; }

            /// <summary>
            /// 邮箱
            /// </summary>
            public string Email { get; set; }

            /// <summary>
            /// QQ
            /// </summary>
            public string QQ { get; set; }

            /// <summary>
            /// 公司
            /// </summary>
            public string Company { get; set; }

            /// <summary>
            /// 公司网址
            /// </summary>
            public string WebSite { get; set; }

            /// <summary>
            /// 省份
            /// </summary>
            public string Province { get; set; }
        }

        /// <summary>
        /// Builds one upload per product, platform, account and date, with per-keyword, per-hour statistics
        /// nested inside it, and sends them all in a single request.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result<object> SaveKwdStat(List<KwdStatItem> items)
        {
            // Maps each composite group key to the upload object built for it, so every item with
            // the same key lands in the same upload.
            var groups = new Dictionary<string, KwdStatUpload>();
            foreach (var item in items)
            {
                // Items are grouped by product, platform, account and date, so items with a
                // different Aid or Date go into separate uploads. Example: Pid 7 on a platform
                // whose enum value is 2 gives a key starting with "7_2_".
                var groupKey = item.Pid.ToString() + "_" + ((int)item.Plat).ToString() + "_" + item.Aid + "_" + item.Date;
                // The first item seen for a key creates the upload; later items with that key
                // reuse it.
                if (!groups.ContainsKey(groupKey))
                {
                    // The upload's Show, Click and Cost are copied from the first item with this
                    // key only; later items with the same key contribute just their Details.
                    groups[groupKey] = new KwdStatUpload
                    {
                        Aid = item.Aid,
                        Pid = item.Pid,
                        Plat = item.Plat,
                        Date = item.Date,
                        Show = item.Show,
                        Click = item.Click,
                        Cost = item.Cost,
                        Items = new Dictionary<string, Dictionary<int, string>>()
                    };
                }
                // Items whose Details is null still create or reuse their group, so the upload is
                // sent with its totals and no keyword entries.
                if (item.Details != null)
                {
                    foreach (var detail in item.Details)
                    {
                        // The keyword id, formatted with the "d" specifier, becomes the string key
                        // of the per-keyword table.
                        var detailKey = detail.KwdId.ToString("d");
                        // Each hourly cell is packed as "show|click|cost", with cost formatted by
                        // "n" in the current culture. Example, if Show and click are integers:
                        // Show 10, click 3 and cost 1234.5 give "10|3|1,234.50" under a culture
                        // that uses a comma group separator and a dot decimal.
                        var value = detail.Show.ToString() + "|" + detail.click.ToString() + "|" + detail.cost.ToString("n");
                        // The per-keyword hour table is created the first time a keyword id
                        // appears within this group.
                        if (!groups[groupKey].Items.ContainsKey(detailKey))
                        {
                            groups[groupKey].Items[detailKey] = new Dictionary<int, string>();
                        }
                        // Assigning through the indexer means a later detail with the same keyword
                        // id and Hour in the same group replaces the earlier string instead of
                        // adding to it.
                        groups[groupKey].Items[detailKey][detail.Hour] = value;
                    }
                }
            }
            // Flattens the grouped uploads into the list sent to the server. An empty items list
            // yields an empty list that is still sent.
            var uploads = new List<KwdStatUpload>();
            // The Dictionary contract does not guarantee enumeration order, so the server should
            // not rely on the uploads arriving in input order.
            foreach (var group in groups)
            {
                uploads.Add(group.Value);
            }
            // All uploads go out in one "SaveKwdStat" call, and the result carries an untyped
            // object payload.
            return Request<object>("SaveKwdStat", uploads, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result<List<AccTodayReportItemResponse>> AccTodayReport(AccTodayReportRequest request)
        {
            // The request object is sent as is, and the response is read as a list of
            // AccTodayReportItemResponse rows.
            return Request<List<AccTodayReportItemResponse>>("AccTodayReport", request, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result<ResHistoryReportResponse> HistoryReport(HistoryReportRequest request)
        {
            // Sends the request unchanged and reads the reply as a single
            // ResHistoryReportResponse.
            return Request<ResHistoryReportResponse>("HistoryReport", request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 二跳的网站健康度
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result<ResSiteCheckResponse> SiteCheckClick(SiteCheckRequest request)
        {
            // The operation name is "ScClick", not the method name, so the server side must be
            // matched by that string.
            return Request<ResSiteCheckResponse>("ScClick", request, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result FavoriteAdd(FavoriteAddRequest request)
        {
            // The non-generic Request returns a Result without a data payload. FavoriteAdd,
            // FavoriteDel and FavoriteSort only report the outcome of the call.
            return Request("FavoriteAdd", request, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result FavoriteDel(FavoriteDelRequest request)
        {
            return Request("FavoriteDel", request, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result FavoriteSort(FavoriteSortRequest request)
        {
            return Request("FavoriteSort", request, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result<List<FavoriteItemResponse>> FavoriteList(FavoriteListRequest request)
        {
            // Unlike the other favorite methods, this one reads back a list of
            // FavoriteItemResponse.
            return Request<List<FavoriteItemResponse>>("FavoriteList", request, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result RecordUsing(RecordUsingRequest request)
        {
            // RecordUsing and the three methods after it each forward their own request type to
            // the operation of the same name and return only a Result.
            return Request("RecordUsing", request, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result RecordUsingTop(RecordUsingTopRequest request)
        {
            return Request("RecordUsingTop", request, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result RecordUsingTopAcc(RecordUsingTopAccRequest request)
        {
            return Request("RecordUsingTopAcc", request, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result RecordUsingDel(RecordUsingDelRequest request)
        {
            return Request("RecordUsingDel", request, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result<List<PlanTypeItem>> PlanTypeList()
        {
            // This call has no parameters, so null is sent as the payload. The same holds for
            // CheckTypeList and StatusTypeList.
            return Request<List<PlanTypeItem>>("PlanTypeList", null, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result<List<CheckTypeItem>> CheckTypeList()
        {
            return Request<List<CheckTypeItem>>("CheckTypeList", null, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result<List<DetectStatusItem>> StatusTypeList()
        {
            return Request<List<DetectStatusItem>>("StatusTypeList", null, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result SaveTopPid(List<TopPidItem> items)
        {
            // The operation names for this method and the next three carry a "TM." prefix, unlike
            // the other operations here. The whole list is sent in one call.
            return Request("TM.SaveTopPid", items, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result<NewDetectResponse> NewDetect(TopPidItem item)
        {
            // Sends a single TopPidItem and reads the reply as a NewDetectResponse.
            return Request<NewDetectResponse>("TM.NewDetect", item, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result SaveDetect(DetectStatusItem item)
        {
            // Sends one DetectStatusItem and returns only the outcome.
            return Request("TM.SaveDetect", item, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result UpdateDetect(List<long> ids)
        {
            // The id list is forwarded as is, with no filtering of duplicates or empty input.
            return Request("TM.UpdateDetect", ids, EAMToken.LogonAccessToken, 0, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result<PaymentResponse> GetQrCode(PaymentRequest request)
        {
            // Forwards the PaymentRequest to "GetQrCode" and reads the reply as a PaymentResponse.
            return Request<PaymentResponse>("GetQrCode", request, EAMToken.LogonAccessToken, 0, true);
        }
    }
}
