/*
 * Wraps one row of a per-day ad group report for display in a grid, turning raw column values into
 * text. Platform and account come from DBIndex, while day and group id come from the two-entry Key
 * array; GetKey joins all four with ExDataRow.JoinChar into one row key. Most other properties
 * read a column through the inherited indexer, using constants from GroupReport,
 * GroupReportConvert, GroupList or Account, and format it: counts with DisplayHelper.Long, amounts
 * and costs with DisplayHelper.Double, and rates with DisplayHelper.DoublePercent. From deepconv
 * onward, the GroupReportConvert count properties return an empty string unless platid is 0, while
 * the CPA properties beside them, and the earlier conv-to-car group, are formatted on every
 * platform. Nothing is cached, so every read recomputes from the current row.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Every value shown comes through members inherited from ExGridDataItem: DBIndex supplies
    /// platform and account, Key supplies the day and group entries, and the indexer supplies each
    /// report column.
    /// </summary>
    public class BaseReportGroupDayItem : ExControl.ExGridDataItem
    {
        /// <summary>
        /// 主键:平台+账户+日期+计划|单元ID
        /// </summary>
        public override string GetKey()
        {
            // Writes platform, account, Key[0] and Key[1] as text in that order, with
            // ExDataRow.JoinChar between each pair. For example, with platid 0, accountid 123 and
            // Key[1] "456", the result is "0", J, "123", J, Key[0], J, "456", where J is the
            // separator. Two items therefore get the same key only when all four parts match as
            // text. Key[1] is the same text that groupid parses, so the key and the group id shown
            // in the grid agree.
            return this.platid.ToString() + ExDataRow.JoinChar + this.accountid.ToString() + ExDataRow.JoinChar + (string)this.Key[0] + ExDataRow.JoinChar + (string)this.Key[1];
        }

        public int platid
        {
            get
            {
                // Platform code is read straight from DBIndex rather than from a report column;
                // the platid == 0 tests in the conversion getters further down depend on this
                // value.
                return this.DBIndex.Plat;
            }
        }
        public long accountid
        {
            get
            {
                // Account id also comes from DBIndex, so it is available whether or not the row
                // carries the joined account name column.
                return DBIndex.ID;
            }
        }
        public string accountname
        {
            get
            {
                // Account name is a joined column keyed by the Account constant rather than a
                // GroupReport metric.
                object obj = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                // A null from the indexer becomes an empty string, so a row without the joined
                // name shows a blank cell.
                if (obj == null)
                {
                    return string.Empty;
                }
                return obj.ToString();
            }
        }
        public string device
        {
            get
            {
                // Device is the same fixed "-1" for every row; nothing in the row is consulted.
                return "-1";
            }
        }
        public string day
        {
            get
            {
                // Key[0] is handed to DateTimeHelper.GetDateTimeByDay to get a date, which is then
                // formatted as four-digit year, two-digit month and two-digit day joined by
                // hyphens.
                return DateTimeHelper.GetDateTimeByDay((int)this.Key[0]).ToString("yyyy-MM-dd");
            }
        }
        public long groupid
        {
            get
            {
                // Group id is parsed from the text in Key[1], the same text GetKey appends last,
                // with 0L passed to MyConvert.ToLong as its second argument.
                return MyConvert.ToLong((string)this.Key[1], 0L);
            }
        }
        public string groupname
        {
            get
            {
                // Group name is a joined GroupList column; as with accountname, a null becomes an
                // empty string instead of being passed on.
                object rOW = this[GroupList.GroupName];
                if (rOW == null)
                {
                    return string.Empty;
                }
                return rOW.ToString();
            }
        }

        public string objectivetype
        {
            get
            {
                // The indexer returns object, so the cast to int? gives null when it returns null
                // and the stored number when it returns a boxed int.
                int? nullable = null;
                nullable = (int?)this[GroupReport.ObjectiveType];
                // A null code skips every comparison and falls through to the empty string at the
                // end.
                if (nullable != null)
                {
                    var tempVar = nullable;
                    int tempVar2 = 1;
                    // Each test spells out lifted nullable equality: the value must be present and
                    // equal to the constant. Codes are matched one at a time by plain equality,
                    // not by bit tests, so 1 gives 激活量, while a combined value such as 3 matches
                    // none of the branches and ends as an empty string.
                    if (tempVar.GetValueOrDefault() == tempVar2 && tempVar != null)
                    {
                        return "激活量";
                    }
                    tempVar = nullable;
                    tempVar2 = 2;
                    // Reached only when the code is not 1; code 2 maps to 转化量.
                    if (tempVar.GetValueOrDefault() == tempVar2 && tempVar != null)
                    {
                        return "转化量";
                    }
                    tempVar = nullable;
                    tempVar2 = 4;
                    // Code 4 maps to 落地页打开; 3, lying between the listed codes, has no branch.
                    if (tempVar.GetValueOrDefault() == tempVar2 && tempVar != null)
                    {
                        return "落地页打开";
                    }
                    tempVar = nullable;
                    tempVar2 = 8;
                    // Code 8 maps to 落地页访问; for example 12, which is 4 plus 8, still fails both
                    // this test and the one for 4.
                    if (tempVar.GetValueOrDefault() == tempVar2 && tempVar != null)
                    {
                        return "落地页访问";
                    }
                    tempVar = nullable;
                    tempVar2 = 16;
                    // Code 16 maps to 视频有效播放.
                    if (tempVar.GetValueOrDefault() == tempVar2 && tempVar != null)
                    {
                        return "视频有效播放";
                    }
                    tempVar = nullable;
                    tempVar2 = 32;
                    // Code 32 is the last listed value and maps to 视频完整播放; any larger code, such
                    // as 64, falls through.
                    if (tempVar.GetValueOrDefault() == tempVar2 && tempVar != null)
                    {
                        return "视频完整播放";
                    }
                }
                // Returned for null, for any code outside 1, 2, 4, 8, 16 and 32, and for values
                // that combine several codes.
                return "";
            }
        }

        /// <summary>
        /// 展现
        /// </summary>
        public string display
        {
            get
            {
                // Count columns are read as long? and passed to DisplayHelper.Long. The cast works
                // when the indexer returns null or a boxed long, so the column has to store long
                // values for this getter to succeed.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Display]);
            }
        }
        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            get
            {
                // Clicks take the same long? path as display. The ctr column further down is read
                // from its own stored field and is not computed from these two counts.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Click]);
            }
        }
        /// <summary>
        /// 花费
        /// </summary>
        public string cost
        {
            get
            {
                // Spend is read as double? and formatted by DisplayHelper.Double, the path this
                // class uses for money and per-unit cost columns.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Cost]);
            }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            get
            {
                // Rates go through DisplayHelper.DoublePercent instead of Double. This getter
                // passes the stored value unchanged and applies no scaling of its own.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.CTR]);
            }
        }
        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cpc
        {
            get
            {
                // Average click price is a stored column, not cost divided by click computed here,
                // so it can differ from a ratio worked out from the two cells shown.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.CPC]);
            }
        }
        /// <summary>
        /// 平均每千次展现费用
        /// </summary>
        public string cpm
        {
            get
            {
                // Cost per thousand impressions is likewise read as stored rather than derived as
                // cost / display × 1000, and is formatted as a plain double.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.CPM]);
            }
        }


        /// <summary>
        /// 深度转化量
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // The conversion counts from here through attachcreative_formsubmit are all long
                // columns formatted by DisplayHelper.Long, with no platform check, unlike the
                // later GroupReportConvert counts.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.DeepBindingConversion]);
            }
        }
        /// <summary>
        /// 转化量
        /// </summary>
        public string bindingconversion
        {
            get
            {
                // Binding conversion is the count behind bindingcvr and bindingcpa further down;
                // each of the three is read from its own column rather than derived from the
                // others.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.BindingConversion]);
            }
        }
        /// <summary>
        /// 落地页打开量(下载类)
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                // The download-class landing page count pairs with downloadcreate_cvr and
                // downloadcreate_cpa below, again as three separate stored columns.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.DownloadCreate_conversion]);
            }
        }
        /// <summary>
        /// 下载完成量(下载类)
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                // The download-completed count pairs with downloaded_cvr and downloaded_cpa below.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Downloaded_conversion]);
            }
        }
        /// <summary>
        /// 行动量(激活量)
        /// </summary>
        public string activate_conversion
        {
            get
            {
                // Activation, shown as the action count, pairs with activate_cvr and activate_cpa
                // below.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Activate_conversion]);
            }
        }
        /// <summary>
        /// 行动量-api
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                // The -api counts are separate columns from their non-api counterparts; for
                // instance, completeregistrationapi_conversion and completeregistration_conversion
                // are read and shown independently and never summed here.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.CompleteRegistrationApi_conversion]);
            }
        }
        /// <summary>
        /// 加购量-api
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                // The API add-to-cart count is distinct from addtocart_conversion further down,
                // which reads its own column.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.AddToCartApi_conversion]);
            }
        }
        /// <summary>
        /// 转化量-api
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                // The API purchase count is distinct from purchase_conversion; each keeps its own
                // cvr and cpa pair below.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.PurchaseApi_conversion]);
            }
        }
        /// <summary>
        /// 次日留存量
        /// </summary>
        public string retained_conversion
        {
            get
            {
                // Next-day retention count pairs with retained_cvr and retained_cpa below.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Retained_conversion]);
            }
        }
        /// <summary>
        /// 浏览量
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                // View count pairs with viewcontent_cvr and viewcontent_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.ViewContent_conversion]);
            }
        }
        /// <summary>
        /// 搜索量
        /// </summary>
        public string search_conversion
        {
            get
            {
                // Search count pairs with search_cvr and search_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Search_conversion]);
            }
        }
        /// <summary>
        /// 提交（表单）量
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                // Form submission count in the GroupReport set; it is unrelated to conv from
                // GroupReportConvert, which reads a different column.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.FormSubmit_conversion]);
            }
        }
        /// <summary>
        /// 拨打电话量
        /// </summary>
        public string phone_conversion
        {
            get
            {
                // Phone call count from GroupReport; the later phone property reads
                // GroupReportConvert.Phone instead and is blanked off platform 0, while this one
                // is not.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Phone_conversion]);
            }
        }
        /// <summary>
        /// 下载（APP）量
        /// </summary>
        public string download_conversion
        {
            get
            {
                // App download count from GroupReport; the later download property reads a
                // different column and is platform-gated.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Download_conversion]);
            }
        }
        /// <summary>
        /// 加购量
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                // Add-to-cart count pairs with addtocart_cvr and addtocart_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.AddToCart_conversion]);
            }
        }
        /// <summary>
        /// 加愿望单量
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                // Wishlist count pairs with addtowishlist_cvr and addtowishlist_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.AddToWishlist_conversion]);
            }
        }
        /// <summary>
        /// 发起结账量
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                // Checkout-started count pairs with initiatecheckout_cvr and initiatecheckout_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.InitiateCheckout_conversion]);
            }
        }
        /// <summary>
        /// 购物量
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                // Purchase count pairs with purchase_cvr and purchase_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Purchase_conversion]);
            }
        }
        /// <summary>
        /// 完成支付量
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                // This count pairs with completeregistration_cvr and completeregistration_cpa
                // below.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.CompleteRegistration_conversion]);
            }
        }
        /// <summary>
        /// 咨询量
        /// </summary>
        public string consult_conversion
        {
            get
            {
                // Consultation count from GroupReport; dialogue and dialoguezx further down read
                // other columns.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Consult_conversion]);
            }
        }
        /// <summary>
        /// 其他转化量
        /// </summary>
        public string other_conversion
        {
            get
            {
                // The catch-all conversion count pairs with other_cvr and other_cpa.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Other_conversion]);
            }
        }
        /// <summary>
        /// 方案建立量
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // Scheme creation count pairs with scheme_cvr and scheme_cpa below.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Scheme_schemeNum]);
            }
        }
        /// <summary>
        /// AI电话按钮点击量
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                // AI phone button clicks pair with the attachcreative_phonectr rate near the end
                // of the GroupReport block.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.AttachCreative_phoneClick]);
            }
        }
        /// <summary>
        /// AI表单提交量
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                // AI form submissions pair with attachcreative_formctr.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.AttachCreative_formSubmit]);
            }
        }
        /// <summary>
        /// 7日稳/消耗
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // The seven-day consumption figure is read as long? and formatted by Long, whereas
                // cost is read as double?, so this column must hold a boxed long or null.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.SevenDayConsume]);
            }
        }
        /// <summary>
        /// 7日稳/转化量
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                // Seven-day conversion count pairs with sevendaycvr and sevendaycpa further down.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.SevenDayConversion]);
            }
        }
        /// <summary>
        /// 7日稳/消耗统计状态
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                // A state code shown as a bare number through the long path; unlike objectivetype,
                // no label mapping is applied.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.SevenDayCostState]);
            }
        }
        /// <summary>
        /// 7日稳/深度转化量
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                // Seven-day deep conversion count pairs with sevendaydeepcvr and sevendaydeepcpa.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.SevenDayDeepConversion]);
            }
        }
        /// <summary>
        /// 预算/消耗统计状态
        /// </summary>
        public string daycoststate
        {
            get
            {
                // The daily cost state is also shown as its raw number via Long.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.DayCostState]);
            }
        }
        /// <summary>
        /// 代理消耗
        /// </summary>
        public string acceptamount
        {
            get
            {
                // Agency spend is an amount, read as double? and formatted by Double like cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.AcceptAmount]);
            }
        }
        /// <summary>
        /// 比例返点代理占比统计状态
        /// </summary>
        public string paidstate
        {
            get
            {
                // Paid state is another raw numeric state, shown through Long without a label.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.PaidState]);
            }
        }
        /// <summary>
        /// 返币消耗
        /// </summary>
        public string amount
        {
            get
            {
                // Rebate spend is an amount, formatted by Double.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Amount]);
            }
        }
        /// <summary>
        /// 比例返点
        /// </summary>
        public string paidrate
        {
            get
            {
                // Although a ratio, paidrate goes through Double rather than DoublePercent, so it
                // appears in the same numeric form as an amount.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.PaidRate]);
            }
        }
        /// <summary>
        /// 视频播放数
        /// </summary>
        public string video_playnum
        {
            get
            {
                // The video counts read as a funnel of separate columns: plays, effective plays,
                // then 25, 50, 75, 90 and 100 percent progress; none is derived from another here.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Video_playNum]);
            }
        }
        /// <summary>
        /// 视频有效播放数
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                // Effective plays pair with video_effectplaycvr and video_effectplaycpa further
                // down.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Video_effectPlayNum]);
            }
        }
        /// <summary>
        /// 视频播放进度25%的量
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                // Each progress tier is its own column, so the 25 percent figure is not computed
                // from video_playnum.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Video_p25PlayNum]);
            }
        }
        /// <summary>
        /// 视频播放进度50%的量
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                // The 50 percent progress count is read independently of the 25 and 75 tiers.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Video_p50PlayNum]);
            }
        }
        /// <summary>
        /// 视频播放进度75%的量
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                // The 75 percent progress count also uses the long path.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Video_p75PlayNum]);
            }
        }
        /// <summary>
        /// 视频播放进度90%的量
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                // The 90 percent progress count is the last tier before full completion.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Video_p90PlayNum]);
            }
        }
        /// <summary>
        /// 视频播放进度100%的量
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                // Full-completion plays; video_finishplaycvr and video_finishplaycpa further down
                // are stored separately rather than computed from this count.
                return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReport.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// 播放时长最大的视频播放完成率
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // This completion rate goes through Double rather than DoublePercent, so it is
                // shown as a plain number, unlike the other rate columns.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// 转化率
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // From here on, metrics come in cvr and cpa pairs: the cvr member uses
                // DoublePercent and the cpa member uses Double. Both are stored columns; for
                // example, bindingcpa is not worked out as cost divided by bindingconversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.BindingCvr]);
            }
        }
        /// <summary>
        /// 转化成本
        /// </summary>
        public string bindingcpa
        {
            get
            {
                // Cost per binding conversion, formatted as a plain double.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.BindingCpa]);
            }
        }
        /// <summary>
        /// 深度转化率
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                // Deep conversion rate, a percentage-formatted partner to deepbindingconversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.DeepBindingCvr]);
            }
        }
        /// <summary>
        /// 深度转化成本
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                // Deep conversion cost is read as stored, not computed from cost and the deep
                // count.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.DeepBindingCpa]);
            }
        }
        /// <summary>
        /// 落地页打开率(下载类)
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                // The download-class landing page open rate uses the percentage helper.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.DownloadCreate_cvr]);
            }
        }
        /// <summary>
        /// 落地页打开成本(下载类)
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                // Cost per download-class landing page open.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.DownloadCreate_cpa]);
            }
        }
        /// <summary>
        /// 下载完成率(下载类)
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                // Download-completed rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.Downloaded_cvr]);
            }
        }
        /// <summary>
        /// 下载完成成本(下载类)
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                // Cost per completed download.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Downloaded_cpa]);
            }
        }
        /// <summary>
        /// 行动率
        /// </summary>
        public string activate_cvr
        {
            get
            {
                // Activation rate, the percentage partner to activate_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.Activate_cvr]);
            }
        }
        /// <summary>
        /// 行动成本
        /// </summary>
        public string activate_cpa
        {
            get
            {
                // Activation cost uses the plain double path.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Activate_cpa]);
            }
        }
        /// <summary>
        /// 行动率-api
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                // The API rate is kept apart from completeregistration_cvr and formatted the same
                // way.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.CompleteRegistrationApi_cvr]);
            }
        }
        /// <summary>
        /// 行动成本-api
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                // The API cost is kept apart from completeregistration_cpa.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.CompleteRegistrationApi_cpa]);
            }
        }
        /// <summary>
        /// 加购率-api
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                // API add-to-cart rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.AddToCartApi_cvr]);
            }
        }
        /// <summary>
        /// 加购成本-api
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                // API add-to-cart cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.AddToCartApi_cpa]);
            }
        }
        /// <summary>
        /// 转化率-api
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                // API purchase rate, distinct from purchase_cvr.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.PurchaseApi_cvr]);
            }
        }
        /// <summary>
        /// 转化成本-api
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                // API purchase cost, distinct from purchase_cpa.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.PurchaseApi_cpa]);
            }
        }
        /// <summary>
        /// 次日留存率
        /// </summary>
        public string retained_cvr
        {
            get
            {
                // Next-day retention rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.Retained_cvr]);
            }
        }
        /// <summary>
        /// 次日留存成本
        /// </summary>
        public string retained_cpa
        {
            get
            {
                // Next-day retention cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Retained_cpa]);
            }
        }
        /// <summary>
        /// 浏览率
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                // View rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.ViewContent_cvr]);
            }
        }
        /// <summary>
        /// 浏览成本
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                // View cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.ViewContent_cpa]);
            }
        }
        /// <summary>
        /// 搜索率
        /// </summary>
        public string search_cvr
        {
            get
            {
                // Search rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.Search_cvr]);
            }
        }
        /// <summary>
        /// 搜索成本
        /// </summary>
        public string search_cpa
        {
            get
            {
                // Search cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Search_cpa]);
            }
        }
        /// <summary>
        /// 提交（表单）率
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                // Form submission rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.FormSubmit_cvr]);
            }
        }
        /// <summary>
        /// 提交（表单）成本
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                // Form submission cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.FormSubmit_cpa]);
            }
        }
        /// <summary>
        /// 拨打电话率
        /// </summary>
        public string phone_cvr
        {
            get
            {
                // Phone call rate, from GroupReport rather than GroupReportConvert.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.Phone_cvr]);
            }
        }
        /// <summary>
        /// 拨打电话成本
        /// </summary>
        public string phone_cpa
        {
            get
            {
                // Phone call cost from GroupReport; phonecost further down reads
                // GroupReportConvert.PhoneCost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Phone_cpa]);
            }
        }
        /// <summary>
        /// 下载（APP）率
        /// </summary>
        public string download_cvr
        {
            get
            {
                // App download rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.Download_cvr]);
            }
        }
        /// <summary>
        /// 下载（APP）成本
        /// </summary>
        public string download_cpa
        {
            get
            {
                // App download cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Download_cpa]);
            }
        }
        /// <summary>
        /// 加购率
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                // Add-to-cart rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.AddToCart_cvr]);
            }
        }
        /// <summary>
        /// 加购成本
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                // Add-to-cart cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.AddToCart_cpa]);
            }
        }
        /// <summary>
        /// 加愿望单率
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                // Wishlist rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.AddToWishlist_cvr]);
            }
        }
        /// <summary>
        /// 加愿望单成本
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                // Wishlist cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.AddToWishlist_cpa]);
            }
        }
        /// <summary>
        /// 发起结账率
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                // Checkout-started rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.InitiateCheckout_cvr]);
            }
        }
        /// <summary>
        /// 发起结账成本
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                // Checkout-started cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.InitiateCheckout_cpa]);
            }
        }
        /// <summary>
        /// 购物率
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                // Purchase rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.Purchase_cvr]);
            }
        }
        /// <summary>
        /// 购物成本
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                // Purchase cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Purchase_cpa]);
            }
        }
        /// <summary>
        /// 完成支付率
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                // Rate partner to completeregistration_conversion.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.CompleteRegistration_cvr]);
            }
        }
        /// <summary>
        /// 完成支付成本
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                // Cost partner to completeregistration_conversion.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.CompleteRegistration_cpa]);
            }
        }
        /// <summary>
        /// 咨询率
        /// </summary>
        public string consult_cvr
        {
            get
            {
                // Consultation rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.Consult_cvr]);
            }
        }
        /// <summary>
        /// 咨询成本
        /// </summary>
        public string consult_cpa
        {
            get
            {
                // Consultation cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Consult_cpa]);
            }
        }
        /// <summary>
        /// 其他转化率
        /// </summary>
        public string other_cvr
        {
            get
            {
                // Catch-all conversion rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.Other_cvr]);
            }
        }
        /// <summary>
        /// 其他转化成本
        /// </summary>
        public string other_cpa
        {
            get
            {
                // Catch-all conversion cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Other_cpa]);
            }
        }
        /// <summary>
        /// 方案建立率
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                // Scheme creation rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.Scheme_cvr]);
            }
        }
        /// <summary>
        /// 方案建立成本
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                // Scheme creation cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Scheme_cpa]);
            }
        }
        /// <summary>
        /// 7日稳/转化率
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // The seven-day rate uses DoublePercent, although its base count,
                // sevendayconversion, is a long.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.SevenDayCvr]);
            }
        }
        /// <summary>
        /// 7日稳/转化成本
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                // Seven-day conversion cost, formatted by Double.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.SevenDayCpa]);
            }
        }
        /// <summary>
        /// 7日稳/深度转化率
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                // Seven-day deep conversion rate.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.SevenDayDeepCvr]);
            }
        }
        /// <summary>
        /// 7日稳/深度转化成本
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                // Seven-day deep conversion cost.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// 视频有效播放转化率
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // The effective-play rate pairs with video_effectplaynum and uses the percentage
                // helper.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.Video_effectPlayCvr]);
            }
        }
        /// <summary>
        /// 视频有效播放转化成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                // Cost per effective play.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Video_effectPlayCpa]);
            }
        }
        /// <summary>
        /// 视频完整播放转化率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                // Full-completion play rate, stored rather than derived from video_p100playnum.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.Video_finishPlayCvr]);
            }
        }
        /// <summary>
        /// 视频完整播放转化成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                // Cost per full-completion play.
                return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReport.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// AI电话按钮点击率
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // Both AI rates here use the ctr suffix and DoublePercent, with
                // attachcreative_phoneclick as the matching count.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.AttachCreative_phoneCtr]);
            }
        }
        /// <summary>
        /// AI表单提交率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                // The AI form rate matches attachcreative_formsubmit and is the last GroupReport
                // column before the GroupReportConvert members.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReport.AttachCreative_formCtr]);
            }
        }
        /// <summary>
        /// 表单提交量
        /// </summary>
        public string conv
        { get { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.Conv]); } }
        /// <summary>
        /// 表单提交CPA
        /// </summary>
        public string convcost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.ConvCost]); } }
        /// <summary>
        /// 有效咨询量
        /// </summary>
        public string dialogue
        { get { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.Dialogue]); } }
        /// <summary>
        /// 有效咨询CPA
        /// </summary>
        public string dialoguecost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.DialogueCost]); } }
        /// <summary>
        /// 留资量
        /// </summary>
        public string guest
        { get { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.Guest]); } }
        /// <summary>
        /// 留资CPA
        /// </summary>
        public string guestcost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.GuestCost]); } }
        /// <summary>
        /// 有效客资量
        /// </summary>
        public string fleave
        { get { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.Fleave]); } }
        /// <summary>
        /// 有效客资CPA
        /// </summary>
        public string fleavecost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.FleaveCost]); } }
        /// <summary>
        /// 有效咨询率
        /// </summary>
        public string itr
        { get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReportConvert.ITR]); } }
        /// <summary>
        /// 留资率
        /// </summary>
        public string wsr
        { get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReportConvert.WSR]); } }
        /// <summary>
        /// 有效客资率
        /// </summary>
        public string car
        { get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[GroupReportConvert.CAR]); } }
        /// <summary>
        /// 完成线索量
        /// </summary>
        public string deepconv
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.DeepConv]); } return string.Empty; } }
        /// <summary>
        /// 完成线索CPA
        /// </summary>
        public string deepconvcost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.DeepConvCost]); } }
        /// <summary>
        /// 老客户量
        /// </summary>
        public string invalidconv
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.InvalidConv]); } return string.Empty; } }
        /// <summary>
        /// 微信好友申请量
        /// </summary>
        public string kfconv1
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.KfConv1]); } return string.Empty; } }
        /// <summary>
        /// 微信好友申请CPA
        /// </summary>
        public string kfconv1cost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.KfConv1Cost]); } }
        /// <summary>
        /// 微信群量
        /// </summary>
        public string kfconv2
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.KfConv2]); } return string.Empty; } }
        /// <summary>
        /// 微信群CPA
        /// </summary>
        public string kfconv2cost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.KfConv2Cost]); } }
        /// <summary>
        /// 一点通量
        /// </summary>
        public string kfconv3
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.KfConv3]); } return string.Empty; } }
        /// <summary>
        /// 一点通CPA
        /// </summary>
        public string kfconv3cost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.KfConv3Cost]); } }
        /// <summary>
        /// 贵宾卡量
        /// </summary>
        public string kfconv4
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.KfConv4]); } return string.Empty; } }
        /// <summary>
        /// 贵宾卡CPA
        /// </summary>
        public string kfconv4cost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.KfConv4Cost]); } }
        /// <summary>
        /// Kf5转化（渠道旺旺）量
        /// </summary>
        public string kfconv5
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.KfConv5]); } return string.Empty; } }
        /// <summary>
        /// Kf5转化（渠道旺旺）CPA
        /// </summary>
        public string kfconv5cost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.KfConv5Cost]); } }
        /// <summary>
        /// Kf6转化（渠道旺旺）量
        /// </summary>
        public string kfconv6
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.KfConv6]); } return string.Empty; } }
        /// <summary>
        /// Kf6转化（渠道旺旺）CPA
        /// </summary>
        public string kfconv6cost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.KfConv6Cost]); } }
        /// <summary>
        /// 点击微信量
        /// </summary>
        public string clickwx
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.ClickWx]); } return string.Empty; } }
        /// <summary>
        /// 点击微信CPA
        /// </summary>
        public string clickwxcost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.ClickWxCost]); } }
        /// <summary>
        /// 点击微信按钮量
        /// </summary>
        public string clickbtnwx
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.ClickBtnWx]); } return string.Empty; } }
        /// <summary>
        /// 点击微信按钮CPA
        /// </summary>
        public string clickbtnwxcost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.ClickBtnWxCost]); } }
        /// <summary>
        /// 复制微信量
        /// </summary>
        public string copywx
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.CopyWx]); } return string.Empty; } }
        /// <summary>
        /// 复制微信CPA
        /// </summary>
        public string copywxcost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.CopyWxCost]); } }
        /// <summary>
        /// 打开微信量
        /// </summary>
        public string openwx
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.OpenWx]); } return string.Empty; } }
        /// <summary>
        /// 打开微信CPA
        /// </summary>
        public string openwxcost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.OpenWxCost]); } }
        /// <summary>
        /// 扫描微信量
        /// </summary>
        public string scanwx
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.ScanWx]); } return string.Empty; } }
        /// <summary>
        /// 扫描微信CPA
        /// </summary>
        public string scanwxcost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.ScanWxCost]); } }
        /// <summary>
        /// 提交申请量
        /// </summary>
        public string submit
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.Submit]); } return string.Empty; } }
        /// <summary>
        /// 提交申请CPA
        /// </summary>
        public string submitcost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.SubmitCost]); } }
        /// <summary>
        /// 拨打电话量
        /// </summary>
        public string phone
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.Phone]); } return string.Empty; } }
        /// <summary>
        /// 拨打电话CPA
        /// </summary>
        public string phonecost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.PhoneCost]); } }
        /// <summary>
        /// 达人下载APP量
        /// </summary>
        public string download
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.Download]); } return string.Empty; } }
        /// <summary>
        /// 达人下载APP CPA
        /// </summary>
        public string downloadcost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.DownloadCost]); } }
        /// <summary>
        /// 完成注册量
        /// </summary>
        public string register
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.Register]); } return string.Empty; } }
        /// <summary>
        /// 完成注册CPA
        /// </summary>
        public string registercost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.RegisterCost]); } }
        /// <summary>
        /// 登录量
        /// </summary>
        public string login
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.Login]); } return string.Empty; } }
        /// <summary>
        /// 登录CPA
        /// </summary>
        public string logincost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.LoginCost]); } }
        /// <summary>
        /// 有效咨询量
        /// </summary>
        public string dialoguezx
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.DialogueZx]); } return string.Empty; } }
        /// <summary>
        /// 有效咨询CPA
        /// </summary>
        public string dialoguezxcost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.DialogueZxCost]); } }
        /// <summary>
        /// 加入购物车量
        /// </summary>
        public string cart
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.Cart]); } return string.Empty; } }
        /// <summary>
        /// 加入购物车CPA
        /// </summary>
        public string cartcost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.CartCost]); } }
        /// <summary>
        /// 提交订单量
        /// </summary>
        public string forder
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.Order]); } return string.Empty; } }
        /// <summary>
        /// 提交订单CPA
        /// </summary>
        public string ordercost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.OrderCost]); } }
        /// <summary>
        /// 成功支付量
        /// </summary>
        public string payment
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.Payment]); } return string.Empty; } }
        /// <summary>
        /// 成功支付CPA
        /// </summary>
        public string paymentcost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.PaymentCost]); } }
        /// <summary>
        /// 注册量
        /// </summary>
        public string signup
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.Signup]); } return string.Empty; } }
        /// <summary>
        /// 注册CPA
        /// </summary>
        public string signupcost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.SignupCost]); } }
        /// <summary>
        /// 达成量
        /// </summary>
        public string activity
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.Activity]); } return string.Empty; } }
        /// <summary>
        /// 达成CPA
        /// </summary>
        public string activitycost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.ActivityCost]); } }
        /// <summary>
        /// 思考中客资量
        /// </summary>
        public string tconv1
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.TConv1]); } return string.Empty; } }
        /// <summary>
        /// 思考中客资CPA
        /// </summary>
        public string tconv1cost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.TConv1Cost]); } }
        /// <summary>
        /// 预约线下门店量
        /// </summary>
        public string tconv2
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.TConv2]); } return string.Empty; } }
        /// <summary>
        /// 预约线下门店CPA
        /// </summary>
        public string tconv2cost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.TConv2Cost]); } }
        /// <summary>
        /// 到店客资量
        /// </summary>
        public string tconv3
        { get { if (platid == 0) { return Prilarix.Control.DisplayHelper.Long((long?)this[GroupReportConvert.TConv3]); } return string.Empty; } }
        /// <summary>
        /// 到店客资CPA
        /// </summary>
        public string tconv3cost
        { get { return Prilarix.Control.DisplayHelper.Double((double?)this[GroupReportConvert.TConv3Cost]); } }
    }
}
