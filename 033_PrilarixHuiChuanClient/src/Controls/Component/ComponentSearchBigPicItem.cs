/*
 * Turns one row of the big-picture creative search grid into display properties. Each property
 * reads a column through the indexer of the ExGridDataItem base, using column constants from the
 * editor, list and report classes. The account id comes from DBIndex.ID and the creative id from
 * Key[0], and GetKey joins the two into the row key. Empty text cells fall back to "--" and empty
 * id cells to 0. Report metrics are cast to nullable long or double and handed to a DisplayHelper
 * formatter. The class holds no state of its own, so every getter reads the current cells again
 * each time it is called.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// 创意大图页面的背景grid
    /// </summary>
    public class ComponentSearchBigPicItem: ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from accountid and ideaid joined by an underscore. For example,
        /// account 1001 with creative 2002 gives "1001_2002", so rows from different accounts with
        /// the same creative id still get different keys.
        /// </summary>
        public override string GetKey()
        {
            return this.accountid + "_" + this.ideaid;
        }
        /// <summary>
        /// 本地转态
        /// </summary>
        public string localstatus
        {
            get
            {
                // The builder starts empty, so when the status cell has no entries the property
                // returns an empty string, not the "--" placeholder the other text getters use.
                StringBuilder sb = new StringBuilder();
                // The LocalStatus cell is cast straight to string and parsed as a JSON array of
                // LocalStatusModel entries. A null result and an empty list are both handled by
                // the test below.
                var list = MyJson.Deserialize<List<LocalStatusModel>>((string)this[ComponentSearchBigPicEditor.LocalStatus]);
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Each entry's ErrorCode is turned into message text by ErrorManager for
                        // the XiaoLu platform, with an empty string as the third argument.
                        // AppendLine ends every message with a line break, so two codes give two
                        // lines, and the last one also ends in a line break.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.XiaoLu, list[i].ErrorCode, ""));
                    }
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// 0 未编辑，可以追加
        /// 1 成功
        /// 2 失败
        /// </summary>
        public int tag
        {
            get
            {
                // The cell is cast to int with no null test, so this column must hold a value for
                // every row that reads tag. It yields the edit state listed in the summary above.
                return (int)this[ComponentSearchBigPicEditor.EditorTag];
            }
        }
        /// <summary>
        /// 账户id
        /// </summary>
        public long accountid
        {
            get
            {
                // The account id comes from the row's database index, not from a column, so it
                // needs no null handling. GetKey uses it as the first half of the key.
                return this.DBIndex.ID;
            }
        }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string accountname
        {
            get
            {
                // The name is read from the Account column group by its full name. A null cell
                // gives "--", so a missing name shows as a placeholder rather than blank.
                object obj = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "--";
            }
        }
        /// <summary>
        /// 计划id
        /// </summary>
        public long planid
        {
            get
            {
                // A null cell gives 0, so a row with no plan looks the same as plan id 0. Any
                // other value goes through MyConvert.ToLong.
                object obj = this[PlanList.PlanId];
                if (obj != null)
                {
                    return MyConvert.ToLong(obj);
                }
                return 0;
            }
        }
        /// <summary>
        /// 计划名称
        /// </summary>
        public string planname
        {
            get
            {
                // The plan name column belongs to PlanEditor, while the plan id above comes from
                // PlanList. Both read the same row, and a null name gives "--".
                object obj = this[PlanEditor.PlanName];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "--";
            }
        }

        /// <summary>
        /// 推广目标
        /// </summary>
        public string objectivetype
        {
            get
            {
                // typeValue stays null when the cell is null, which leads to the "--" fallback.
                // Otherwise the cell is converted to int and cast to EObjType, so a stored 2
                // becomes (EObjType)2 and its ToDesc text is returned.
                EObjType? typeValue = null;
                object val = this[GroupEditor.ObjectiveType];
                if (val != null)
                {
                    typeValue = (EObjType)MyConvert.ToInt(val);
                }
                if (typeValue.HasValue)
                {
                    return typeValue.Value.ToDesc();
                }
                return "--";
            }
        }
        /// <summary>
        /// 推广组id
        /// </summary>
        public long groupid
        {
            get
            {
                // Same rule as planid: a null cell gives 0, otherwise the value goes through
                // MyConvert.ToLong. Here the id comes from GroupList and the name below from
                // GroupEditor.
                object obj = this[GroupList.GroupId];
                if (obj != null)
                {
                    return MyConvert.ToLong(obj);
                }
                return 0;
            }
        }
        /// <summary>
        /// 推广组名称
        /// </summary>
        public string groupname { 
            get {
                // A null group name cell gives "--".
                object obj = this[GroupEditor.GroupName];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "--";
            }
        }
        /// <summary>
        /// 创意ID
        /// </summary>
        public long ideaid
        {
            get
            {
                // The creative id is the first element of the row's Key, converted with
                // MyConvert.ToLong. It forms the second half of GetKey.
                return MyConvert.ToLong(this.Key[0]);
            }
        }
        /// <summary>
        /// 图片地址
        /// </summary>
        public string imageurl {
            get {
                // A missing address comes back as the text "--", not null or empty. Any code that
                // loads the picture from this value receives that placeholder when there is no
                // address.
                object obj = this[ComponentSearchBigPicEditor.ImageUrl];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "--";
            }
        }
        /// <summary>
        /// 组件层级
        /// </summary>
        public string componentlevel
        {
            get
            {
                // A null level returns "--" at once, before the bindings text is parsed.
                object val = this[ComponentSearchBigPicEditor.ComponentLevel];
                if (val == null)
                {
                    return "--";
                }
                EComponentBindLevel level = (EComponentBindLevel)MyConvert.ToInt(val);
                // Parses the componentbindings text as a JSON list of ids, passing an empty list
                // as the second argument. The bindings text itself is "--" when its cell is null.
                // The count is used only in the last branch below.
                var componentBindings = MyJson.Deserialize<List<long>>(this.componentbindings, new List<long>());
                // The Component level shows only the level's attached text from
                // GetAttachBinderData, and the Group level shows the fixed text 全部 without looking
                // at the bindings.
                if (level == EComponentBindLevel.Component)
                {
                    return level.GetAttachBinderData();
                }
                else if (level == EComponentBindLevel.Group)
                {
                    return "全部";
                }
                else
                {
                    // Any other level puts the number of bound ids before the level text. For
                    // example, a bindings list of three ids gives "共3" followed by that level's
                    // GetAttachBinderData text.
                    return string.Format("共{0}{1}",componentBindings.Count, level.GetAttachBinderData());
                }
            }
        }
        /// <summary>
        /// 绑定层级
        /// </summary>
        public string componentbindings {
            get {
                // Returns the raw bindings text that componentlevel parses. A null cell gives "--"
                // instead of a JSON array, and componentlevel passes that text on to
                // MyJson.Deserialize.
                object obj = this[ComponentSearchBigPicEditor.ComponentBindings];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "--";
            }
        }

        /// <summary>
        /// 创意状态
        /// </summary>
        public string status
        {
            get
            {
                // This getter tests the cell's Value for both null and DBNull.Value before
                // converting, so a database null also falls through to "--".
                int? statusValue = null;
                var val = this[ComponentSearchBigPicEditor.Status];
                if (val.Value != null && !val.Value.Equals(DBNull.Value))
                {
                    // The cell is cast to string, then to int, then to EComponentStatus. For
                    // example, a stored "1" shows the ToDesc text of (EComponentStatus)1.
                    statusValue = MyConvert.ToInt((string)val);
                }
                if (statusValue.HasValue)
                {
                    return ((EComponentStatus)statusValue.Value).ToDesc();
                }
                return "--";
            }
        }
        /// <summary>
        /// 暂停推广
        /// </summary>
        public string pause
        {
            get
            {
                // The raw pause cell goes to CommonTypeManager.GetPauseDesc with no conversion, so
                // any null or type handling is up to that helper.
                return CommonTypeManager.GetPauseDesc(this[ComponentSearchBigPicEditor.Pause]);
            }
        }
        /// <summary>
        /// vPause
        /// </summary>
        public bool vpause
        {
            get
            {
                // Reads the GroupEditor.Pause column, not the ComponentSearchBigPicEditor.Pause
                // column that pause uses. The result is true only when the converted value equals
                // 1, and 0, 2 or any other number gives false.
                return MyConvert.ToInt(this[GroupEditor.Pause]) == 1;
            }
        }
        /// <summary>
        /// 展示
        /// </summary>
        public string display
        {
            get
            {
                // Every report metric from here on follows one pattern. The cell is cast to a
                // nullable long or double, so a missing statistic reaches DisplayHelper as null.
                // The helper chosen sets the format: Long for counts and Double for costs and
                // bids.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Display]);
            }
        }
        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            get
            {
                // Clicks are cast to long? and formatted with the same Long helper as display.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Click]);
            }
        }
        /// <summary>
        /// 消费
        /// </summary>
        public string cost
        {
            get
            {
                // Cost is cast to double? and goes through DisplayHelper.Double, not the Long
                // helper used by the display and click counts.
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]);
            }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            get
            {
                // CTR goes through DoublePercent. Every property here whose name ends in cvr or
                // ctr uses that same helper.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CTR]);
            }
        }
        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cpc
        {
            get
            {
                // The average click price, and CPM below, use DisplayHelper.Double, the same
                // helper every _cpa bid column further down uses.
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CPC]);
            }
        }
        /// <summary>
        /// 平均千次展示消费（CPM）
        /// </summary>
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CPM]);
            }
        }
        /// <summary>
        /// 深度转化
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // The deep conversion count is read as long? and formatted with Long, like the
                // direct conversion count below.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DeepBindingConversion]);
            }
        }
        /// <summary>
        /// 直接转化
        /// </summary>
        public string bindingconversion { 
            get {
                // The direct conversion count is cast to long? and formatted with Long.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.BindingConversion]);
            } 
        }
        /// <summary>
        /// 下载开始数
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                // Each _conversion count from here through other_conversion uses
                // DisplayHelper.Long and reads the IdeaReportStatis column with the matching name.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DownloadCreate_conversion]);
            }
        }
        /// <summary>
        /// 下载完成数
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Downloaded_conversion]);
            }
        }
        /// <summary>
        /// 激活数
        /// </summary>
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Activate_conversion]);
            }
        }
        /// <summary>
        /// 注册数
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistrationApi_conversion]);
            }
        }
        /// <summary>
        /// 加入购物车API
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                // The API counts, whose names contain api, and the plain counts such as
                // addtocart_conversion and purchase_conversion read separate columns, so a row can
                // carry both.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCartApi_conversion]);
            }
        }
        /// <summary>
        /// 购买数
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                // The API purchase count reads PurchaseApi_conversion. The plain purchase count
                // further down reads Purchase_conversion.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.PurchaseApi_conversion]);
            }
        }
        /// <summary>
        /// 次留数
        /// </summary>
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Retained_conversion]);
            }
        }
        /// <summary>
        /// viewcontent数
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.ViewContent_conversion]);
            }
        }
        /// <summary>
        /// search累积数
        /// </summary>
        public string search_conversion
        {
            get
            {
                // The search count is formatted as a whole count with Long, like the other
                // _conversion columns.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Search_conversion]);
            }
        }
        /// <summary>
        /// 表单提交数
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.FormSubmit_conversion]);
            }
        }
        /// <summary>
        /// 在线咨询
        /// </summary>
        public string phone_conversion
        {
            get
            {
                // Reads the Phone_conversion column. consult_conversion below has the same label
                // in its summary but reads Consult_conversion.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Phone_conversion]);
            }
        }
        /// <summary>
        /// 立即下载数
        /// </summary>
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Download_conversion]);
            }
        }
        /// <summary>
        /// 加入购物车
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCart_conversion]);
            }
        }
        /// <summary>
        /// 加入心愿单数
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                // The wishlist count reads its own AddToWishlist_conversion column with the Long
                // helper.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToWishlist_conversion]);
            }
        }
        /// <summary>
        /// 发起结算数
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.InitiateCheckout_conversion]);
            }
        }
        /// <summary>
        /// 购买数
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Purchase_conversion]);
            }
        }
        /// <summary>
        /// 完成注册数
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistration_conversion]);
            }
        }
        /// <summary>
        /// 在线咨询
        /// </summary>
        public string consult_conversion
        {
            get
            {
                // Reads Consult_conversion, which is a different column from the one
                // phone_conversion reads.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Consult_conversion]);
            }
        }
        /// <summary>
        /// 其他表单数
        /// </summary>
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Other_conversion]);
            }
        }
        /// <summary>
        /// 组件提交数
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // The component submit count is read as long? and formatted with Long.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Scheme_schemeNum]);
            }
        }
        /// <summary>
        /// 电话点击数
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                // The phone-click and form-submit counts for attached creatives read their own
                // AttachCreative columns. Their rates are near the end of the class.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_phoneClick]);
            }
        }
        /// <summary>
        /// 表单提交数
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// 7日消耗
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // The seven-day consumption, seven-day settlement bid, day settlement bid and
                // paid-today columns all go through the same Long helper as the counts.
                // acceptamount and amount use Double.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConsume]);
            }
        }
        /// <summary>
        /// 7日转化
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                // The seven-day conversion count uses Long. Its rate and bid are sevendaycvr and
                // sevendaycpa further down.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConversion]);
            }
        }
        /// <summary>
        /// 7天结算出价
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayCostState]);
            }
        }
        /// <summary>
        /// 7日深度转化量
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayDeepConversion]);
            }
        }
        /// <summary>
        /// 当日结算出价
        /// </summary>
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DayCostState]);
            }
        }
        /// <summary>
        /// 双10结算金额
        /// </summary>
        public string acceptamount
        {
            get
            {
                // The settlement amount is cast to double? and formatted with Double, unlike the
                // Long-formatted day settlement bid just above.
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AcceptAmount]);
            }
        }
        /// <summary>
        /// 当日已支付金额
        /// </summary>
        public string paidstate
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.PaidState]);
            }
        }
        /// <summary>
        /// 本次订单支付金额
        /// </summary>
        public string amount
        {
            get
            {
                // The order payment amount uses Double, the same helper as acceptamount.
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Amount]);
            }
        }
        /// <summary>
        /// 已支付金额占比
        /// </summary>
        public string paidrate
        {
            get
            {
                // The paid share uses Double rather than DoublePercent, so it goes through the
                // amount formatter and not the rate formatter used by the cvr columns.
                return DisplayHelper.Double((double?)this[IdeaReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// 视频开始播放量
        /// </summary>
        public string video_playnum
        {
            get
            {
                // The video play counts from here through video_p100playnum are all cast to long?
                // and formatted with Long.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_playNum]);
            }
        }
        /// <summary>
        /// 有效开始播放量
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_effectPlayNum]);
            }
        }
        /// <summary>
        /// 前25%播放量
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                // The quartile play counts, 25, 50, 75, 90 and 100 percent, each read their own
                // column. Nothing here relates or sums them.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p25PlayNum]);
            }
        }
        /// <summary>
        /// 前50%播放量
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p50PlayNum]);
            }
        }
        /// <summary>
        /// 前75%播放量
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p75PlayNum]);
            }
        }
        /// <summary>
        /// 前90%播放量
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p90PlayNum]);
            }
        }
        /// <summary>
        /// 完整播放量
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// 视频平均播放时长
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // The average play duration goes through DoublePercent, the rate formatter, not
                // the Long or Double formatters.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// 直接转化率
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // From here the columns come in pairs for each conversion type. The _cvr member
                // uses DoublePercent and the _cpa member uses Double, and each reads the
                // IdeaReportStatis column with the same name.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.BindingCvr]);
            }
        }
        /// <summary>
        /// 直接转化出价
        /// </summary>
        public string bindingcpa
        {
            get
            {
                // The direct conversion bid is cast to double? and formatted with Double.
                return DisplayHelper.Double((double?)this[IdeaReportStatis.BindingCpa]);
            }
        }
        /// <summary>
        /// 深度转化率
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DeepBindingCvr]);
            }
        }
        /// <summary>
        /// 深度转化出价
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.DeepBindingCpa]);
            }
        }
        /// <summary>
        /// 下载开始转化率
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                // The download-start rate and bid pair reads DownloadCreate_cvr and
                // DownloadCreate_cpa.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DownloadCreate_cvr]);
            }
        }
        /// <summary>
        /// 下载开始出价
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.DownloadCreate_cpa]);
            }
        }
        /// <summary>
        /// 下载完成转化率
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Downloaded_cvr]);
            }
        }
        /// <summary>
        /// 下载完成出价
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Downloaded_cpa]);
            }
        }
        /// <summary>
        /// 激活转化率
        /// </summary>
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Activate_cvr]);
            }
        }
        /// <summary>
        /// 激活出价
        /// </summary>
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Activate_cpa]);
            }
        }
        /// <summary>
        /// 注册转化率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistrationApi_cvr]);
            }
        }
        /// <summary>
        /// 注册出价
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistrationApi_cpa]);
            }
        }
        /// <summary>
        /// 加入购物车API转化率
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                // The API cart pair reads AddToCartApi columns, kept apart from the plain
                // AddToCart pair further down.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCartApi_cvr]);
            }
        }
        /// <summary>
        /// 加入购物车API出价
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCartApi_cpa]);
            }
        }
        /// <summary>
        /// 购买数转化率
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                // The API purchase pair reads PurchaseApi_cvr and PurchaseApi_cpa, separate from
                // the Purchase pair below.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.PurchaseApi_cvr]);
            }
        }
        /// <summary>
        /// 购买数出价
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.PurchaseApi_cpa]);
            }
        }
        /// <summary>
        /// 次留数转化率
        /// </summary>
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Retained_cvr]);
            }
        }
        /// <summary>
        /// 次留数出价
        /// </summary>
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Retained_cpa]);
            }
        }
        /// <summary>
        /// viewcontent转化率
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.ViewContent_cvr]);
            }
        }
        /// <summary>
        /// viewcontent出价
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.ViewContent_cpa]);
            }
        }
        /// <summary>
        /// search转化率
        /// </summary>
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Search_cvr]);
            }
        }
        /// <summary>
        /// search出价
        /// </summary>
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Search_cpa]);
            }
        }
        /// <summary>
        /// 表单提交转化率
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.FormSubmit_cvr]);
            }
        }
        /// <summary>
        /// 表单提交出价
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.FormSubmit_cpa]);
            }
        }
        /// <summary>
        /// 在线咨询转化率
        /// </summary>
        public string phone_cvr
        {
            get
            {
                // The phone pair reads Phone_cvr and Phone_cpa, which are separate from the
                // Consult pair near the end of the conversion list.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Phone_cvr]);
            }
        }
        /// <summary>
        /// 在线咨询出价
        /// </summary>
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Phone_cpa]);
            }
        }
        /// <summary>
        /// 立即下载数转化率
        /// </summary>
        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Download_cvr]);
            }
        }
        /// <summary>
        /// 立即下载出价
        /// </summary>
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Download_cpa]);
            }
        }
        /// <summary>
        /// 加入购物车转化率
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCart_cvr]);
            }
        }
        /// <summary>
        /// 加入购物车出价
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCart_cpa]);
            }
        }
        /// <summary>
        /// 加入心愿单数转化率
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToWishlist_cvr]);
            }
        }
        /// <summary>
        /// 加入心愿单数出价
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToWishlist_cpa]);
            }
        }
        /// <summary>
        /// 发起结算数转化率
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.InitiateCheckout_cvr]);
            }
        }
        /// <summary>
        /// 发起结算数出价
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.InitiateCheckout_cpa]);
            }
        }
        /// <summary>
        /// 购买数转化率
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                // The plain purchase pair reads the Purchase columns, not the PurchaseApi ones
                // above.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Purchase_cvr]);
            }
        }
        /// <summary>
        /// 购买数出价
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Purchase_cpa]);
            }
        }
        /// <summary>
        /// 完成注册数转化率
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistration_cvr]);
            }
        }
        /// <summary>
        /// 完成注册数出价
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistration_cpa]);
            }
        }
        /// <summary>
        /// 在线咨询转化率
        /// </summary>
        public string consult_cvr
        {
            get
            {
                // Reads Consult_cvr, which is distinct from Phone_cvr even though both summaries
                // use the same label.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Consult_cvr]);
            }
        }
        /// <summary>
        /// 在线咨询出价
        /// </summary>
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Consult_cpa]);
            }
        }
        /// <summary>
        /// 其他表单提交数转化率
        /// </summary>
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Other_cvr]);
            }
        }
        /// <summary>
        /// 其他表单提交数出价
        /// </summary>
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Other_cpa]);
            }
        }
        /// <summary>
        /// 组件提交数转化率
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                // The component submit rate and bid pair with the scheme_schemenum count above.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Scheme_cvr]);
            }
        }
        /// <summary>
        /// 组件提交数出价
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Scheme_cpa]);
            }
        }
        /// <summary>
        /// 7日转化率
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // The seven-day rate and bid pair with the seven-day conversion count earlier in
                // the class.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayCvr]);
            }
        }
        /// <summary>
        /// 7日出价
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayCpa]);
            }
        }
        /// <summary>
        /// 7日深度转化率
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                // The seven-day deep conversion rate goes through DoublePercent, and its bid below
                // goes through Double.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayDeepCvr]);
            }
        }
        /// <summary>
        /// 7日深度转化出价
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// 视频有效播放率
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // The effective-play rate and bid follow the same cvr/cpa pattern, reading the
                // Video_effectPlay columns.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_effectPlayCvr]);
            }
        }
        /// <summary>
        /// 视频有效播放量出价
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_effectPlayCpa]);
            }
        }
        /// <summary>
        /// 完整播放率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                // The finished-play rate reads Video_finishPlayCvr. No count property reads a
                // finish-play column by that name.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_finishPlayCvr]);
            }
        }
        /// <summary>
        /// 完整播放出价
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// 电话点击率
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // The attached-creative phone click rate goes through DoublePercent, like every
                // other ctr column here.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }
        /// <summary>
        /// 表单提交率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                // The attached-creative form rate is the last rate column. Like the rest, it hands
                // a nullable double to DoublePercent, so a missing statistic reaches the helper as
                // null.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_formCtr]);
            }
        }
    }
}
