/*
 * Declares the data shapes for a creative-perspective query. A request object's constructor
 * pre-fills paging, a query type and a report range. A response envelope's Data holds an untyped
 * creatives list, paging and a sum. A per-creative row type is backed by a long list of private
 * metric fields. Creativematerials, Stickertitle and Descriptiontitle add array-backed properties
 * for materials and titles, and each title carries an audit status next to its text. None of these
 * types send requests; they only store values through plain get and set accessors.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Kuaishou.APIWeb
{
    public partial class CreativeService : serviceBasicWeb
    {
        #region Inner Class

        public partial class Creativematerials
        {
            /// <summary>
            /// Each accessor in Creativematerials returns and stores the array reference itself, so
            /// changes made to an array after assigning it are seen through the property; a null
            /// assignment is stored as null.
            /// </summary>
            public programmedmaterialparam[] materials
            {
                get { return materialItems; }
                set { materialItems = value; }
            }

            /// <summary>
            /// stickerIds reads and writes materialIdsField rather than a field named after
            /// stickers, so a search for sticker fields will not find its storage.
            /// </summary>
            public long[] stickerIds
            {
                get { return materialIdsField; }
                set { materialIdsField = value; }
            }

            /// <summary>
            /// stickerTitle holds bare strings while stickerTitles holds Stickertitle objects with
            /// an audit status; they live in separate fields and nothing here keeps them in step,
            /// so updating one leaves the other unchanged.
            /// </summary>
            public string[] stickerTitle
            {
                get { return stickerTitleList; }
                set { stickerTitleList = value; }
            }

            public Stickertitle[] stickerTitles
            {
                get { return stickerTitleItems; }
                set { stickerTitleItems = value; }
            }

            /// <summary>
            /// descriptionTitle and descriptionTitles follow the same split as the sticker pair:
            /// plain strings in one array and titled entries with audit status in the other, each
            /// set independently.
            /// </summary>
            public string[] descriptionTitle
            {
                get { return descriptionTitleList; }
                set { descriptionTitleList = value; }
            }

            public Descriptiontitle[] descriptionTitles
            {
                get { return descriptionTitleItems; }
                set { descriptionTitleItems = value; }
            }
        }

        /// <summary>
        /// Stickertitle and Descriptiontitle have identical members, title text plus a numeric
        /// auditStatus, yet are distinct types, so an array of one cannot be assigned to a property
        /// typed as the other.
        /// </summary>
        public class Stickertitle
        {
            public string title { get; set; }
            public long auditStatus { get; set; }
        }

        public class Descriptiontitle
        {
            public string title { get; set; }
            public long auditStatus { get; set; }
        }


        #endregion

        #region[获取创意透视]
        /// <summary>
        /// Only this request type carries the Serializable attribute; the response and row types
        /// below do not.
        /// </summary>
        [Serializable]
        public class getAdvancedProgrammedRequest
        {
            /// <summary>
            /// 广告计划ID
            /// </summary>
            public string campaignId { get; set; }
            /// <summary>
            /// The constructor assigns a fresh object here, so pageData is not null on a newly
            /// built request unless a caller later sets it to null.
            /// </summary>
            public pageInfo pageData { get; set; }
            /// <summary>
            /// 查询类型
            /// </summary>
            public string queryType { get; set; }
            public long reportEndDay { get; set; }
            public long reportStartDay { get; set; }
            public string unitId { get; set; }

            /// <summary>
            /// Defaults are filled in so a request built with no further setup still has paging, a
            /// query type and a report range; campaignId and unitId stay null until set.
            /// </summary>
            public getAdvancedProgrammedRequest()
            {
                // Starts at page 1 with 50 entries per page and totalCount 0; to fetch the next
                // page a caller raises currentPage on the same object, e.g. 2 for entries 51 to
                // 100.
                pageData = new pageInfo
                {
                    currentPage = 1,
                    pageSize = 50,
                    totalCount = 0
                };

                // The query type default is a fixed string; a caller wanting a different query
                // type must overwrite it.
                queryType = "CREATIVE_TARGET_LEVEL";
                // The two day defaults are fixed numbers 86,399,999 apart (1591804799999 minus
                // 1591718400000), so they never follow the current time; callers wanting another
                // range should set both so start stays below end.
                reportEndDay = 1591804799999;
                reportStartDay = 1591718400000;
            }
        }

        /// <summary>
        /// result is an int and hostname and error_msg are plain strings; nothing here interprets
        /// them, so callers decide which result values mean success before reading Data.
        /// </summary>
        public class getAdvancedProgrammedResponse
        {
            public int result { get; set; }
            public creativeData Data { get; set; }
            public string hostname { get; set; }
            public string error_msg { get; set; }

        }

        public class creativeData
        {

            /// <summary>
            /// creatives is a list of object, so each entry must be converted by the caller, for
            /// example into advancedProgrammedCreative, before its fields can be read; Sum is
            /// likewise untyped.
            /// </summary>
            public List<object> creatives { get; set; }
            public pageInfo pageInfo { get; set; }
            public object Sum { get; set; }
        }

        public partial class advancedProgrammedCreative
        {
            /// <summary>
            /// Backing fields for one creative row: counts are mostly long, rates, costs and
            /// amounts are decimal, and a few hold strings or an object; unset fields keep the
            /// language defaults of 0 or null.
            /// </summary>
            private long targetIdValue;
            private long reportHourValue;
            private long viewStatusValue;
            private string viewStatusReasonValue;
            private decimal formCountValue;
            private long conversionValue;
            private long metricSlot07;
            private long impressionValue;
            private long clickValue;
            private long metricSlot10;
            private long actionbarClickValue;
            private long metricSlot12;
            private long metricSlot13;
            private long likesValue;
            private decimal metricSlot15;
            private long metricSlot16;
            private long cancelLikeValue;
            private long commentValue;
            private long metricSlot19;
            private long metricSlot20;
            private long metricSlot21;
            private long metricSlot22;
            private long blockValue;
            private long downloadCompletedValue;
            private long downloadStartedValue;
            private long metricSlot26;
            private long eventPayFirstDayValue;
            private decimal eventPayPurchaseAmountFirstDayValue;
            private long eventPayValue;
            private decimal eventPayPurchaseAmountValue;
            private long eventRegisterValue;
            private long eventNextDayStayValue;
            private long eventJinjianAppValue;
            private long eventCreditGrantAppValue;
            private long eventJinjianLandingPageValue;
            private long eventCreditGrantLandingPageValue;
            private long eventOrderPaidValue;
            private decimal metricSlot38;
            private long eventOrderSubmitValue;
            private long eventAddShoppingCartValue;
            private long approxPayCountValue;
            private decimal metricSlot42;
            private decimal metricSlot43;
            private decimal actionRatioValue;
            private decimal metricSlot45;
            private decimal downloadStartedRatioValue;
            private decimal downloadCompletedRatioValue;
            private decimal downloadConversionRatioValue;
            private decimal clickConversionRatioValue;
            private decimal formActionRatioValue;
            private decimal metricSlot51;
            private decimal impression1kCostValue;
            private decimal click1kCostValue;
            private decimal metricSlot54;
            private decimal metricSlot55;
            private decimal actionCostValue;
            private decimal conversionCostValue;
            private decimal downloadStartedCostValue;
            private decimal downloadCompletedCostValue;
            private decimal eventPayFirstDayRoiValue;
            private decimal eventPayRoiValue;
            private decimal eventRegisterCostValue;
            private decimal eventRegisterRatioValue;
            private decimal eventNextDayStayCostValue;
            private decimal eventNextDayStayRatioValue;
            private decimal eventJinjianAppCostValue;
            private decimal eventCreditGrantAppCostValue;
            private decimal eventCreditGrantAppRatioValue;
            private decimal eventJinjianLandingPageCostValue;
            private decimal eventCreditGrantLandingPageCostValue;
            private decimal eventCreditGrantLandingPageRatioValue;
            private decimal eventOrderPaidCostValue;
            private decimal approxPayRatioValue;
            private decimal approxPayCostValue;
            private decimal eventPayFirstDayCostValue;
            private decimal eventPayCostValue;
            private decimal eventOrderSubmitCostValue;
            private decimal eventAddShoppingCartCostValue;
            private long eventCreditGrantFirstDayAppValue;
            private long eventCreditGrantFirstDayLandingPageValue;
            private decimal eventCreditGrantFirstDayAppCostValue;
            private decimal eventCreditGrantFirstDayAppRatioValue;
            private decimal eventCreditGrantFirstDayLandingPageCostValue;
            private decimal eventCreditGrantFirstDayLandingPageRatioValue;
            private long eventNewUserPayValue;
            private long eventLandingpageStartedDownloadClickValue;
            private long eventValidCluesValue;
            private decimal eventValidClueCostValue;
            private long adProductCntValue;
            private long eventGoodsViewValue;
            private long merchantRecoFansValue;
            private decimal eventOrderAmountRoiValue;
            private decimal eventGoodsViewCostValue;
            private decimal merchantRecoFansCostValue;
            private decimal eventNewUserPayCostValue;
            private decimal eventNewUserPayRatioValue;
            private long eventButtonClickValue;
            private decimal eventButtonClickCostValue;
            private decimal eventButtonClickRatioValue;
            private decimal metricSlot100;
            private decimal metricSlot101;
            private decimal eventOrderPaidRoiValue;
            private long eventNewUserJinjianAppValue;
            private decimal eventNewUserJinjianAppCostValue;
            private decimal eventNewUserJinjianAppRoiValue;
            private long eventNewUserCreditGrantAppValue;
            private decimal eventNewUserCreditGrantAppCostValue;
            private decimal eventNewUserCreditGrantAppRoiValue;
            private long eventNewUserJinjianPageValue;
            private decimal eventNewUserJinjianPageCostValue;
            private decimal eventNewUserJinjianPageRoiValue;
            private long eventNewUserCreditGrantPageValue;
            private decimal eventNewUserCreditGrantPageCostValue;
            private decimal eventNewUserCreditGrantPageRoiValue;
            private string adSceneValue;
            private string metricSlot116;
            /// <summary>
            /// creativeMaterialTypeStringValue is typed object despite its name, so a reader must
            /// check its runtime type before treating it as a string.
            /// </summary>
            private object creativeMaterialTypeStringValue;
            private long countValue;
            private long creativeIdValue;
            private long accountIdValue;
            private long campaignIdValue;
            private string campaignNameValue;
            private long metricSlot123;
            private long metricSlot124;
            private string metricSlot125;
            private string metricSlot126;
            private long advancedProgramReviewStatusValue;
            private long combineSizeValue;
            private long metricSlot129;
            private string metricSlot130;
            private string metricSlot131;

            /// <summary>
            /// Each property below passes straight through to its backing field, with no checks,
            /// conversion or range limits.
            /// </summary>
            public long targetId
            {
                get { return targetIdValue; }
                set { targetIdValue = value; }
            }
            public long reportHour
            {
                get { return reportHourValue; }
                set { reportHourValue = value; }
            }
            public long viewStatus
            {
                get { return viewStatusValue; }
                set { viewStatusValue = value; }
            }
            public string viewStatusReason
            {
                // viewStatusReason is a string that stays null until assigned, so callers reading
                // it should allow for null.
                get { return viewStatusReasonValue; }
                set { viewStatusReasonValue = value; }
            }
            /// <summary>
            /// 留资
            /// </summary>
            public decimal formCount
            {
                // formCount is decimal although most counts here are long, so fractional values
                // are kept rather than truncated.
                get { return formCountValue; }
                set { formCountValue = value; }
            }
        }

        #endregion
    }
}
