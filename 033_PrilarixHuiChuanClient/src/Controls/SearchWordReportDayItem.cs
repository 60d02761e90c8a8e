/*
 * Wraps one row of a day-level search-word report so a grid can show it: every public property is
 * a read-only getter that reads a cell through the indexer inherited from ExGridDataItem and turns
 * it into display text, and nothing is cached. Platform and account come from DBIndex, and the day
 * comes from Key[1], formatted by DateTimeHelper as yyyyMMdd. Name columns read as string fall
 * back to "未知" when the cell is null. Counts pass as long? to DisplayHelper.Long, amounts and
 * costs as double? to DisplayHelper.Double, and rates to DisplayHelper.DoublePercent. Unboxing a
 * null cell to a nullable type gives null, so empty metric cells reach those helpers as null.
 * GetKey builds the row's identity from several of these getters, so changing a getter's output
 * also changes the key.
 */
using System;
using Prilarix.Control;
using Prilarix.Common;
using Newtonsoft.Json;
using Prilarix.ExControl;
using System.IO;

using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Client.Controls
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// One report line per platform, account, day, idea, keyword, search word and match type, as
    /// GetKey spells out. The class holds no fields of its own: every value is recomputed from the
    /// base item's cells on each property read. A cell whose value changes is therefore seen on the
    /// next read. The indexer is keyed by column constants from several groups (Account, GroupList,
    /// PlanList, SearchwordReport), so one item carries columns from all of them.
    /// </summary>
    public class SearchWordReportDayItem : ExGridDataItem
    {

        /// <summary>
        /// Returns the text that identifies this row among the grid's items. It is built from other
        /// getters, so anything those getters throw or substitute also shows up here.
        /// </summary>
        public override string GetKey()
        {
            // Seven parts are joined with commas in this fixed order: platform id, account id,
            // Key[1] cast to string, idea id, keyword id, search word, match type. For example,
            // with platid 2, accountid 5001, ideaid 0 and keywordid 0, a row with no search word
            // and no match type gives "2,5001," then the Key[1] text, then ",0,0,未知,未知". Because
            // searchword and matchtype put fallback text in place of null, rows missing those
            // cells get the literal "未知" in the key instead of an empty part. A row with a
            // negative keyword id gets "关键词已删除" in the search-word part. Reordering or dropping a
            // part changes every key produced.
            return platid.ToString() + "," + accountid.ToString() + "," + (string)Key[1] + "," + ideaid.ToString() + "," + keywordid.ToString() + "," + searchword + "," + matchtype;
        }



        /// <summary>
        /// 搜索推广平台
        /// </summary>
        public int platid { get { return DBIndex.Plat; } }
        /// <summary>
        /// 设备
        /// </summary>
        public string device { get { return "PC设备"; } }
        /// <summary>
        /// 时间维度
        /// Day
        /// </summary>
        public string day { get { return DateTimeHelper.GetDateTimeByDay((int)Key[1]).ToString("yyyyMMdd"); } }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long accountid { get { return DBIndex.ID; } }
        /// <summary>
        /// 账户
        /// </summary>
        public string accountname
        {
            // Reads from the Account column group, not from SearchwordReport, so the account name
            // must be present in this item's cells alongside the report metrics.
            get
            {
                // The cell is read and cast to string twice: once for the null test and once for
                // the result. If the cast gives null, the text "未知" is shown instead. Calling
                // ToString on a string returns that same string, so a non-null value passes
                // through unchanged, and an empty string stays empty rather than becoming "未知". A
                // non-null cell that is not a string makes the cast throw InvalidCastException
                // rather than fall back.
                return ((string)this[Account.AccountName]) == null ? "未知" : ((string)this[Account.AccountName]).ToString();
            }

        }


        /// <summary>
        /// 推广单元ID
        /// </summary>
        public long groupid { get { return (long)this[GroupList.GroupId]; } }
        /// <summary>
        /// 推广单元
        /// </summary>
        public string groupname
        {
            // Uses the GroupList column group. The numeric group id above it uses a plain (long)
            // unboxing cast, which, unlike this getter, has no fallback for a null cell.
            get
            {
                // Same null-to-"未知" rule as the account name. A null group-name cell shows "未知",
                // and any string, including an empty one, is returned as it is.
                return ((string)this[GroupList.GroupName]) == null ? "未知" : ((string)this[GroupList.GroupName]).ToString();
            }
        }

        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long planid { get { return (long)this[PlanList.PlanId]; } }
        /// <summary>
        /// 推广计划
        /// </summary>
        public string planname
        {
            // Reads the plan name from the PlanList group. The plan status below is read from
            // SearchwordReport instead, so the two plan-related texts come from different column
            // groups.
            get
            {
                // Null gives "未知"; otherwise the string is returned unchanged. The same double
                // read and cast applies, so a non-string value throws instead of falling back.
                return ((string)this[PlanList.PlanName]) == null ? "未知" : ((string)this[PlanList.PlanName]).ToString();
            }

        }

        /// <summary>
        /// 创意ID
        /// </summary>
        public long ideaid { get { return MyConvert.ToLong((string)this[SearchwordReport.IdeaId], 0L); } }


        /// <summary>
        /// 创意标题
        /// </summary>
        public string ideatitle
        {
            // The idea title sits beside ideaid in the SearchwordReport group. ideaid itself goes
            // through MyConvert.ToLong with 0L passed as its second argument, and that number is
            // part of GetKey.
            get
            {
                // Only null is replaced by "未知"; a title that is an empty string is shown as empty
                // text.
                return ((string)this[SearchwordReport.IdeaTitle]) == null ? "未知" : ((string)this[SearchwordReport.IdeaTitle]).ToString();
            }
        }


        /// <summary>
        /// 搜索推广关键词ID
        /// </summary>
        public long keywordid { get { return MyConvert.ToLong((string)this[SearchwordReport.KeywordId], 0L); } }


        /// <summary>
        /// 搜索推广关键词
        /// </summary>
        public string keyword
        {
            // The keyword text stands apart from searchword. This getter has no deleted-keyword
            // check and always reads the Keyword cell.
            get
            {
                // Same fallback: "未知" for null, otherwise the stored string.
                return ((string)this[SearchwordReport.Keyword]) == null ? "未知" : ((string)this[SearchwordReport.Keyword]).ToString();
            }
        }

        /// <summary>
        /// 搜索词
        /// </summary>
        public string searchword
        {
            // Unlike the other name getters, this one first looks at the keyword id cell and can
            // return a fixed message without reading the Searchword cell at all. Because GetKey
            // includes this value, the message also becomes part of the row key.
            get
            {

                // This unboxes the KeywordId cell to int. In C# that cast succeeds only if the
                // boxed value is exactly an int; any other boxed type, or null, throws
                // InvalidCastException before the search word is looked at. The check comes before
                // the name lookup, so a negative id hides whatever search word the cell holds. For
                // example, an id of -1 gives "关键词已删除", and an id of 0 falls through to the normal
                // lookup.
                if ((int)this[SearchwordReport.KeywordId] < 0)
                {
                    // Returned for every negative keyword id, whatever the actual search word is.
                    // Two such rows that match on all other key parts therefore get the same key.
                    return "关键词已删除";
                }
                // Reached only when the keyword id is zero or positive. A null Searchword cell
                // shows "未知", and any other string is returned unchanged.
                return ((string)this[SearchwordReport.Searchword]) == null ? "未知" : ((string)this[SearchwordReport.Searchword]).ToString();
            }
        }

        /// <summary>
        /// 匹配方式
        /// </summary>
        public string matchtype
        {
            // The match type is the last part of GetKey, so its fallback text also fixes the end
            // of the key for rows without a match type.
            get
            {
                // A null cell gives "未知", so every row with no match type ends its key in ",未知".
                // Non-null strings are returned as stored.
                return ((string)this[SearchwordReport.MatchType]) == null ? "未知" : ((string)this[SearchwordReport.MatchType]).ToString();
            }
        }


        /// <summary>
        /// 推广状态
        /// </summary>
        public string planstatus
        {
            // Read from the SearchwordReport group rather than PlanList, so the status reflects
            // whatever the report row itself carries.
            get
            {

                // Same null-to-"未知" rule as the other text columns. The numeric properties that
                // follow instead pass nullable values to the DisplayHelper methods, which decide
                // how a null count, amount or rate is shown.
                return ((string)this[SearchwordReport.PlanStatus]) == null ? "未知" : ((string)this[SearchwordReport.PlanStatus]).ToString();
            }
        }

        /// <summary>
        /// 展现量
        /// </summary>
        public string display { get { return DisplayHelper.Long((long?)this[SearchwordReport.Display]); } }
        /// <summary>
        /// 点击数
        /// </summary>
        public string click { get { return DisplayHelper.Long((long?)this[SearchwordReport.Click]); } }
        /// <summary>
        /// 消费 
        /// 单位：人民币元，对应搜索推广关键词分析“消费(元)”数据
        /// </summary>
        public string cost { get { return DisplayHelper.Double((double?)this[SearchwordReport.Cost]); } }
        /// <summary>
        /// 平均点击率 
        /// 点击数/展现量，对应搜索推广关键词分析“平均点击率”数据
        /// </summary>
        public string ctr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.CTR]); } }
        /// <summary>
        /// 平均点击价格 
        /// 消费/点击数，对应搜索推广关键词分析“平均点击价格”数据
        /// </summary>
        public string cpc { get { return DisplayHelper.Double((double?)this[SearchwordReport.CPC]); } }
        /// <summary>
        /// 千次展现消费 
        /// 消费/展现量*1000，对应搜索推广关键词分析“千次展现消费”数据
        /// </summary>
        public string cpm { get { return DisplayHelper.Double((double?)this[SearchwordReport.CPM]); } }
        /// <summary>
        /// 深度绑定后的转化量
        /// </summary>
        public string deepbindingconversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.DeepBindingConversion]); } }
        /// <summary>
        /// 绑定后的转化量
        /// </summary>
        public string bindingconversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.BindingConversion]); } }
        /// <summary>
        /// 广告主下载应用的次数
        /// </summary>
        public string downloadcreate_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.DownloadCreate_conversion]); } }
        /// <summary>
        /// 应用下载完成次数
        /// </summary>
        public string downloaded_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.Downloaded_conversion]); } }
        /// <summary>
        /// 应用激活转化量
        /// </summary>
        public string activate_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.Activate_conversion]); } }
        /// <summary>
        /// 触发注册完成的次数
        /// </summary>
        public string completeregistrationapi_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.CompleteRegistrationApi_conversion]); } }
        /// <summary>
        /// 进行应用内某件商品的加入购物车行为转化量
        /// </summary>
        public string addtocartapi_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.AddToCartApi_conversion]); } }
        /// <summary>
        /// 应用进行内购时转化量
        /// </summary>
        public string purchaseapi_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.PurchaseApi_conversion]); } }
        /// <summary>
        /// 统计激活后留存用户的数量
        /// </summary>
        public string retained_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.Retained_conversion]); } }
        /// <summary>
        /// 访问下载落地页转化量
        /// </summary>
        public string viewcontent_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.ViewContent_conversion]); } }
        /// <summary>
        /// 通过站内搜索功能找到目标应用的用户数
        /// </summary>
        public string search_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.Search_conversion]); } }
        /// <summary>
        /// 提交表单次数，统计自建落地页表单组件的提交数
        /// </summary>
        public string formsubmit_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.FormSubmit_conversion]); } }
        /// <summary>
        /// 统计落地页的拨打电话按钮点击数
        /// </summary>
        public string phone_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.Phone_conversion]); } }
        /// <summary>
        /// 统计应用推广后，跳转到DSP落地页详情页的点击数
        /// </summary>
        public string download_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.Download_conversion]); } }
        /// <summary>
        /// 将任一应用内的商品添加到购物车的行为转化量
        /// </summary>
        public string addtocart_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.AddToCart_conversion]); } }
        /// <summary>
        /// 将某件商品添加到愿望清单的行为转化量
        /// </summary>
        public string addtowishlist_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.AddToWishlist_conversion]); } }
        /// <summary>
        /// 发起支出请求转化量
        /// </summary>
        public string initiatecheckout_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.InitiateCheckout_conversion]); } }
        /// <summary>
        /// 购买行为转化量
        /// </summary>
        public string purchase_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.Purchase_conversion]); } }
        /// <summary>
        /// 统计自建落地页表单填写完成的次数
        /// </summary>
        public string completeregistration_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.CompleteRegistration_conversion]); } }
        /// <summary>
        /// 咨询按钮点击数
        /// </summary>
        public string consult_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.Consult_conversion]); } }
        /// <summary>
        /// 其他转化
        /// </summary>
        public string other_conversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.Other_conversion]); } }
        /// <summary>
        /// 预约数
        /// </summary>
        public string scheme_schemenum { get { return DisplayHelper.Long((long?)this[SearchwordReport.Scheme_schemeNum]); } }
        /// <summary>
        /// 落地页电话拨出量
        /// </summary>
        public string attachcreative_phoneclick { get { return DisplayHelper.Long((long?)this[SearchwordReport.AttachCreative_phoneClick]); } }
        /// <summary>
        /// 落地页表单提交量
        /// </summary>
        public string attachcreative_formsubmit { get { return DisplayHelper.Long((long?)this[SearchwordReport.AttachCreative_formSubmit]); } }
        /// <summary>
        /// 近7日点击后消费数
        /// </summary>
        public string sevendayconsume { get { return DisplayHelper.Long((long?)this[SearchwordReport.SevenDayConsume]); } }
        /// <summary>
        /// 近7日点击后转化量
        /// </summary>
        public string sevendayconversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.SevenDayConversion]); } }
        /// <summary>
        /// 近7日消费状态
        /// </summary>
        public string sevendaycoststate { get { return DisplayHelper.Long((long?)this[SearchwordReport.SevenDayCostState]); } }
        /// <summary>
        /// 近7日点击后深度转化量
        /// </summary>
        public string sevendaydeepconversion { get { return DisplayHelper.Long((long?)this[SearchwordReport.SevenDayDeepConversion]); } }
        /// <summary>
        /// 日消费状态
        /// </summary>
        public string daycoststate { get { return DisplayHelper.Long((long?)this[SearchwordReport.DayCostState]); } }
        /// <summary>
        /// 有效点击消费(元)  
        /// 只统计有效状态的点击消费
        /// </summary>
        public string acceptamount { get { return DisplayHelper.Double((double?)this[SearchwordReport.AcceptAmount]); } }
        /// <summary>
        /// 推广账户、计划、单元、关键词下冻结金额不为0的冻结原因
        /// </summary>
        public string paidstate { get { return DisplayHelper.Long((long?)this[SearchwordReport.PaidState]); } }
        /// <summary>
        /// 消费(元)  
        /// 单位：人民币元，查询某时段内点击所消费的费用总和，对应搜索推广关键词分析“消费”数据
        /// </summary>
        public string amount { get { return DisplayHelper.Double((double?)this[SearchwordReport.Amount]); } }
        /// <summary>
        /// 消费(包含代账户)  
        /// 单位：人民币元，查询某时段内点击所消费的费用总和，对应搜索推广关键词分析“消费”数据
        /// </summary>
        public string paidrate { get { return DisplayHelper.Double((double?)this[SearchwordReport.PaidRate]); } }
        /// <summary>
        /// 6秒播放的总次数
        /// </summary>
        public string video_playnum { get { return DisplayHelper.Long((long?)this[SearchwordReport.Video_playNum]); } }
        /// <summary>
        /// 6秒及以上总播放次数
        /// </summary>
        public string video_effectplaynum { get { return DisplayHelper.Long((long?)this[SearchwordReport.Video_effectPlayNum]); } }
        /// <summary>
        /// 视频播放数25%
        /// </summary>
        public string video_p25playnum { get { return DisplayHelper.Long((long?)this[SearchwordReport.Video_p25PlayNum]); } }
        /// <summary>
        /// 视频播放50%
        /// </summary>
        public string video_p50playnum { get { return DisplayHelper.Long((long?)this[SearchwordReport.Video_p50PlayNum]); } }
        /// <summary>
        /// 视频播放75%
        /// </summary>
        public string video_p75playnum { get { return DisplayHelper.Long((long?)this[SearchwordReport.Video_p75PlayNum]); } }
        /// <summary>
        /// 视频播放90%
        /// </summary>
        public string video_p90playnum { get { return DisplayHelper.Long((long?)this[SearchwordReport.Video_p90PlayNum]); } }
        /// <summary>
        /// 完成率100%
        /// </summary>
        public string video_p100playnum { get { return DisplayHelper.Long((long?)this[SearchwordReport.Video_p100PlayNum]); } }
        /// <summary>
        /// 有效播放率
        /// </summary>
        public string video_viewtimecvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.Video_viewTimeCvr]); } }
        /// <summary>
        /// 预约转化率
        /// </summary>
        public string bindingcvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.BindingCvr]); } }
        /// <summary>
        /// 平均预约成本
        /// </summary>
        public string bindingcpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.BindingCpa]); } }
        /// <summary>
        /// 深度预约转化率
        /// </summary>
        public string deepbindingcvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.DeepBindingCvr]); } }
        /// <summary>
        /// 平均深度预约成本
        /// </summary>
        public string deepbindingcpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.DeepBindingCpa]); } }
        /// <summary>
        /// 广告主下载应用的转化率
        /// </summary>
        public string downloadcreate_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.DownloadCreate_cvr]); } }
        /// <summary>
        /// 平均广告主下载应用的转化成本
        /// </summary>
        public string downloadcreate_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.DownloadCreate_cpa]); } }
        /// <summary>
        /// 应用下载成功转化率
        /// </summary>
        public string downloaded_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.Downloaded_cvr]); } }
        /// <summary>
        /// 平均应用下载成功转化成本
        /// </summary>
        public string downloaded_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.Downloaded_cpa]); } }
        /// <summary>
        /// 应用激活转化率
        /// </summary>
        public string activate_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.Activate_cvr]); } }
        /// <summary>
        /// 平均应用激活转化成本
        /// </summary>
        public string activate_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.Activate_cpa]); } }
        /// <summary>
        /// 触发注册完成的转化率
        /// </summary>
        public string completeregistrationapi_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.CompleteRegistrationApi_cvr]); } }
        /// <summary>
        /// 平均触发注册完成的转化成本
        /// </summary>
        public string completeregistrationapi_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.CompleteRegistrationApi_cpa]); } }
        /// <summary>
        /// 进行应用内某件商品的加入购物车行为转化率
        /// </summary>
        public string addtocartapi_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.AddToCartApi_cvr]); } }
        /// <summary>
        /// 平均进行应用内某件商品的加入购物车行为转化成本
        /// </summary>
        public string addtocartapi_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.AddToCartApi_cpa]); } }
        /// <summary>
        /// 支出请求转化率
        /// </summary>
        public string purchaseapi_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.PurchaseApi_cvr]); } }
        /// <summary>
        /// 平均支出请求转化成本
        /// </summary>
        public string purchaseapi_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.PurchaseApi_cpa]); } }
        /// <summary>
        /// 激活后留存率
        /// </summary>
        public string retained_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.Retained_cvr]); } }
        /// <summary>
        /// 平均激活后留存成本
        /// </summary>
        public string retained_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.Retained_cpa]); } }
        /// <summary>
        /// 访问下载落地页转化率
        /// </summary>
        public string viewcontent_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.ViewContent_cvr]); } }
        /// <summary>
        /// 平均访问下载落地页转化成本
        /// </summary>
        public string viewcontent_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.ViewContent_cpa]); } }
        /// <summary>
        /// 站内搜索应用的转化率
        /// </summary>
        public string search_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.Search_cvr]); } }
        /// <summary>
        /// 平均站内搜索应用的转化成本
        /// </summary>
        public string search_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.Search_cpa]); } }
        /// <summary>
        /// 表单提交转化率
        /// </summary>
        public string formsubmit_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.FormSubmit_cvr]); } }
        /// <summary>
        /// 平均表单提交转化成本
        /// </summary>
        public string formsubmit_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.FormSubmit_cpa]); } }
        /// <summary>
        /// 拨打电话转化率
        /// </summary>
        public string phone_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.Phone_cvr]); } }
        /// <summary>
        /// 平均拨打电话转化成本
        /// </summary>
        public string phone_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.Phone_cpa]); } }
        /// <summary>
        /// DSP落地页跳转转化率
        /// </summary>
        public string download_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.Download_cvr]); } }
        /// <summary>
        /// 平均DSP落地页跳转转化成本
        /// </summary>
        public string download_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.Download_cpa]); } }
        /// <summary>
        /// 将任一应用内的商品添加到购物车的转化率
        /// </summary>
        public string addtocart_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.AddToCart_cvr]); } }
        /// <summary>
        /// 平均将任一应用内的商品添加到购物车成本
        /// </summary>
        public string addtocart_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.AddToCart_cpa]); } }
        /// <summary>
        /// 将某件商品添加到愿望清单的转化率
        /// </summary>
        public string addtowishlist_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.AddToWishlist_cvr]); } }
        /// <summary>
        /// 平均将某件商品添加到愿望清单的成本
        /// </summary>
        public string addtowishlist_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.AddToWishlist_cpa]); } }
        /// <summary>
        /// 发起支出请求转化率
        /// </summary>
        public string initiatecheckout_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.InitiateCheckout_cvr]); } }
        /// <summary>
        /// 发起支出请求成本
        /// </summary>
        public string initiatecheckout_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.InitiateCheckout_cpa]); } }
        /// <summary>
        /// 购买转化率
        /// </summary>
        public string purchase_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.Purchase_cvr]); } }
        /// <summary>
        /// 购买行为转化成本
        /// </summary>
        public string purchase_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.Purchase_cpa]); } }
        /// <summary>
        /// 完成表单击转化率
        /// </summary>
        public string completeregistration_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.CompleteRegistration_cvr]); } }
        /// <summary>
        /// 平均完成表单击转化成本
        /// </summary>
        public string completeregistration_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.CompleteRegistration_cpa]); } }
        /// <summary>
        /// 咨询按钮的转化率
        /// </summary>
        public string consult_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.Consult_cvr]); } }
        /// <summary>
        /// 咨询按钮的平均转化成本
        /// </summary>
        public string consult_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.Consult_cpa]); } }
        /// <summary>
        /// 其他转化率
        /// </summary>
        public string other_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.Other_cvr]); } }
        /// <summary>
        /// 其他平均转化成本
        /// </summary>
        public string other_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.Other_cpa]); } }
        /// <summary>
        /// 预约转化率
        /// </summary>
        public string scheme_cvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.Scheme_cvr]); } }
        /// <summary>
        /// 预约成本
        /// </summary>
        public string scheme_cpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.Scheme_cpa]); } }
        /// <summary>
        /// 近7日转化率
        /// </summary>
        public string sevendaycvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.SevenDayCvr]); } }
        /// <summary>
        /// 近7日平均转化成本
        /// </summary>
        public string sevendaycpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.SevenDayCpa]); } }
        /// <summary>
        /// 近7日点击后深度转化率
        /// </summary>
        public string sevendaydeepcvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.SevenDayDeepCvr]); } }
        /// <summary>
        /// 近7日深度点击平均成本
        /// </summary>
        public string sevendaydeepcpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.SevenDayDeepCpa]); } }
        /// <summary>
        /// 6秒播放的转化率
        /// </summary>
        public string video_effectplaycvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.Video_effectPlayCvr]); } }
        /// <summary>
        /// 6秒播放的平均成本
        /// </summary>
        public string video_effectplaycpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.Video_effectPlayCpa]); } }
        /// <summary>
        /// 完成播放转化率
        /// </summary>
        public string video_finishplaycvr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.Video_finishPlayCvr]); } }
        /// <summary>
        /// 完成播放平均成本
        /// </summary>
        public string video_finishplaycpa { get { return DisplayHelper.Double((double?)this[SearchwordReport.Video_finishPlayCpa]); } }
        /// <summary>
        /// 落地页电话拨出率
        /// </summary>
        public string attachcreative_phonectr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.AttachCreative_phoneCtr]); } }
        /// <summary>
        /// 落地页表单提交率
        /// </summary>
        public string attachcreative_formctr { get { return DisplayHelper.DoublePercent((double?)this[SearchwordReport.AttachCreative_formCtr]); } }
    }
}
