/*
 * Turns one grid row of component report data into display strings for the
 * shortest-conversion-path grid. The inherited ExGridDataItem indexer is read with two sets of
 * column keys: ComponentShortChainEditor for status and editable columns, and
 * ComponentReportStatis for report metrics. Each property turns one such value into text. The
 * row's identity combines the account id from DBIndex with the component id parsed from Key[0],
 * and GetKey joins the two. Descriptive columns fall back to the shared "--" placeholder, while
 * metric columns pass the raw value to DisplayHelper, which applies whole-number, decimal or
 * percent formatting. Apart from the inherited row data the class keeps no state, so every getter
 * recomputes its text on each read.
 */
using System.Collections.Generic;
using System.Text;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using QuaveNor;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    ///  最短转化路径行项目
    /// </summary>
    public class ComponentShortChainItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key as the account id, an underscore, then the component id. For account
        /// 1001 and component 55 the key is "1001_55". Both halves are read from the row on every
        /// call, so the key changes if DBIndex or Key changes. A component id that falls back to 0
        /// gives "1001_0".
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "_" + componentid.ToString();
        }

        // The text of an empty column: no value shown, "--" as the report rows show a missing value (a choice).
        private const string NoData = "--";

        public string localstatus
        {
            get
            {
                // Starts with an empty builder, so a row with no recorded status shows an empty
                // string rather than the "--" placeholder used by the other text columns.
                var sb = new StringBuilder();
                // The LocalStatus column holds a JSON array of LocalStatusModel entries; a null
                // result or an empty array skips the loop entirely.
                var states = MyJson.Deserialize<List<LocalStatusModel>>(this[ComponentShortChainEditor.LocalStatus]);
                if (states != null && states.Count > 0)
                {
                    for (int i = 0; i < states.Count; i++)
                    {
                        // Each entry's ErrorCode is looked up as a HuiChuan platform message, with
                        // an empty string as the last argument. AppendLine puts every message on
                        // its own line, so two entries give two lines, each ending in a line
                        // break.
                        sb.AppendLine(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.HuiChuan, states[i].ErrorCode, ""));
                    }
                }
                return sb.ToString();
            }
        }

        public int tag 
        {
            get 
            {
                // Casts the EditorTag value straight to int with no missing-value check, so unlike
                // the text columns there is no "--" fallback here.
                return (int)this[ComponentShortChainEditor.EditorTag];
            }
        }

        #region 账号

        public long accountid
        {
            get
            {
                // The account id comes from the row's DBIndex, not from a data column, and forms
                // the first half of GetKey.
                return this.DBIndex.ID;
            }
        }

        public string accountname
        {
            get
            {
                // The name is read with the HuiChuan Account column key rather than a
                // ComponentShortChainEditor key. A null value is shown as the "--" placeholder.
                object value = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (value != null)
                    return value.ToString();
                else
                    return NoData;
            }
        }

        #endregion 账号

        #region 当前视图

        /// <summary>
        /// 当前视图展示的组件
        /// </summary>
        public long componentid
        {
            get
            {
                // Parses the first element of the row's Key as a long, with 0 as the fallback
                // value. This id is the second half of GetKey.
                return MyConvert.ToLong(Key[0], 0L);
            }
        }

        public string text
        {
            get
            {
                // Returns the Text column's string form as it is, without the "--" substitution
                // that accountname applies.
                return this[ComponentShortChainEditor.Text].ToString();
            }
        }
        public string click_url
        {
            get
            {
                // Like text, passes the column's string form through with no placeholder
                // substitution.
                return this[ComponentShortChainEditor.Click_url].ToString();
            }
        }

        /// <summary>
        /// 层级
        /// </summary>
        public string componentlevel
        {
            get
            {
                // A missing level column ends here with "--", before the bindings are parsed.
                object val = this[ComponentShortChainEditor.ComponentLevel];
                if (val == null)
                    return NoData;
                // The stored level goes through int into EComponentBindLevel, so the stored number
                // must match that enum's values for the right branch to be taken.
                var level = (EComponentBindLevel)MyConvert.ToInt(val);
                // The bound ids are parsed from the componentbindings text with an empty list as
                // the default. The list is built before the level is checked, but only its count
                // is used, and only in the last branch.
                var binders = MyJson.Deserialize<List<long>>(componentbindings, new List<long>());

                // Account level shows just the level's attached text, and component level shows a
                // fixed literal. Any other level is prefixed with the number of bound ids: three
                // ids in the bindings JSON give "3个" followed by that level's text.
                if (level == EComponentBindLevel.account)
                    return level.GetAttachBinderData();
                else if (level == EComponentBindLevel.component)
                    return "unknow_组件层级";
                else
                    return string.Format("{0}个{1}", binders.Count, level.GetAttachBinderData());
            }
        }

        public string componentbindings
        {
            get
            {
                // Returns the raw JSON text of the bound ids, or "--" when the column is null.
                // componentlevel parses this same string, so with a missing column it is "--" that
                // reaches MyJson.Deserialize.
                object val = this[ComponentShortChainEditor.ComponentBindings];
                if (val != null)
                    return val.ToString();
                else
                    return NoData;
            }
        }

        public string status
        {
            get
            {
                int? statusInt = null;
                DataReaderValue statusVal = this[ComponentShortChainEditor.Status];
                // Needs both checks because a database null can arrive as DBNull.Value inside the
                // DataReaderValue instead of as a null Value.
                if (statusVal.Value != null && !statusVal.Value.Equals(System.DBNull.Value))
                {
                    // Converts only once a real value is present; the nullable int records whether
                    // that happened.
                    statusInt = MyConvert.ToInt(statusVal);
                }

                // The int is cast to EComponentStatus and described with ToDesc; with no value the
                // column falls through to "--".
                if (statusInt.HasValue)
                    return ((EComponentStatus)statusInt.Value).ToDesc();
                return NoData;
            }
        }

        public string pause
        {
            get
            {
                // The pause text comes entirely from the GetPauseDesc extension applied to the raw
                // column value, so any missing-value handling for this column lives in that
                // extension, not in this class.
                return this[ComponentShortChainEditor.Pause].GetPauseDesc();
            }
        }
        #endregion 当前视图

        #region 通用指标
        /// <summary>
        /// 展示次数
        /// </summary>
        public string display
        {
            get
            {
                // Every metric below follows one pattern: read the finished value from its
                // ComponentReportStatis column and let DisplayHelper produce the text, including
                // for a missing value. Counts such as this one go through Long.
                return DisplayHelper.Long(this[ComponentReportStatis.Display]);
            }
        }

        /// <summary>
        /// 点击次数
        /// </summary>
        public string click
        {
            get
            {
                // A whole-number count, formatted with Long like display. ctr is the related rate
                // column.
                return DisplayHelper.Long(this[ComponentReportStatis.Click]);
            }
        }

        /// <summary>
        /// 花费
        /// </summary>
        public string cost
        {
            get
            {
                // Money amounts use DisplayHelper.Double so the fractional part is kept.
                return DisplayHelper.Double(this[ComponentReportStatis.Cost]);
            }
        }

        /// <summary>
        /// CTR 点击率 %
        /// </summary>
        public string ctr
        {
            get
            {
                // Rates go through DoublePercent instead of Double, so they get the helper's
                // percent formatting. The value is read ready-made; it is not derived here from
                // click and display.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CTR]);
            }
        }

        /// <summary>
        /// CPC 平均点击成本
        /// </summary>
        public string cpc
        {
            get
            {
                // Average cost per click, read finished from its column and formatted with Double
                // like cost.
                return DisplayHelper.Double(this[ComponentReportStatis.CPC]);
            }
        }

        /// <summary>
        /// CPM 千次展示成本
        /// </summary>
        public string cpm
        {
            get
            {
                // Cost per thousand displays, read finished and formatted with Double.
                return DisplayHelper.Double(this[ComponentReportStatis.CPM]);
            }
        }

        /// <summary>
        /// 深度转化量
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // Every conversion count from here through other_conversion is a whole number
                // passed to Long; each has a matching cvr and cpa pair further down.
                return DisplayHelper.Long(this[ComponentReportStatis.DeepBindingConversion]);
            }
        }

        /// <summary>
        /// 转化量
        /// </summary>
        public string bindingconversion
        {
            get
            {
                // Its rate and cost counterparts are bindingcvr and bindingcpa.
                return DisplayHelper.Long(this[ComponentReportStatis.BindingConversion]);
            }
        }

        /// <summary>
        /// 表单注册量
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                // Paired with downloadcreate_cvr and downloadcreate_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.DownloadCreate_conversion]);
            }
        }

        /// <summary>
        /// 激活量
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                // Paired with downloaded_cvr and downloaded_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.Downloaded_conversion]);
            }
        }

        /// <summary>
        /// 激活后转化量
        /// </summary>
        public string activate_conversion
        {
            get
            {
                // Paired with activate_cvr and activate_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.Activate_conversion]);
            }
        }

        /// <summary>
        /// 注册转化量
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                // Paired with completeregistrationapi_cvr and completeregistrationapi_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.CompleteRegistrationApi_conversion]);
            }
        }

        /// <summary>
        /// 添加到购物车转化量
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                // Paired with addtocartapi_cvr and addtocartapi_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.AddToCartApi_conversion]);
            }
        }

        /// <summary>
        /// 购买转化量
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                // Paired with purchaseapi_cvr and purchaseapi_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.PurchaseApi_conversion]);
            }
        }

        /// <summary>
        /// 次留转化量
        /// </summary>
        public string retained_conversion
        {
            get
            {
                // Paired with retained_cvr and retained_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.Retained_conversion]);
            }
        }

        /// <summary>
        /// 详情页浏览量
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                // Paired with viewcontent_cvr and viewcontent_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.ViewContent_conversion]);
            }
        }

        /// <summary>
        /// 搜索量
        /// </summary>
        public string search_conversion
        {
            get
            {
                // Paired with search_cvr and search_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.Search_conversion]);
            }
        }

        /// <summary>
        /// 表单提交量
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                // Paired with formsubmit_cvr and formsubmit_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.FormSubmit_conversion]);
            }
        }

        /// <summary>
        /// 电话量
        /// </summary>
        public string phone_conversion
        {
            get
            {
                // Paired with phone_cvr and phone_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.Phone_conversion]);
            }
        }

        /// <summary>
        /// 下载量
        /// </summary>
        public string download_conversion
        {
            get
            {
                // Paired with download_cvr and download_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.Download_conversion]);
            }
        }

        /// <summary>
        /// 购物车量
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                // Paired with addtocart_cvr and addtocart_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.AddToCart_conversion]);
            }
        }

        /// <summary>
        /// 加入收藏量
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                // Paired with addtowishlist_cvr and addtowishlist_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.AddToWishlist_conversion]);
            }
        }

        /// <summary>
        /// 发起结算量
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                // Paired with initiatecheckout_cvr and initiatecheckout_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.InitiateCheckout_conversion]);
            }
        }

        /// <summary>
        /// 购买量
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                // Paired with purchase_cvr and purchase_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.Purchase_conversion]);
            }
        }

        /// <summary>
        /// 注册量
        /// Web注册
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                // Paired with completeregistration_cvr and completeregistration_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.CompleteRegistration_conversion]);
            }
        }

        /// <summary>
        /// 咨询量
        /// </summary>
        public string consult_conversion
        {
            get
            {
                // Paired with consult_cvr and consult_cpa below.
                return DisplayHelper.Long(this[ComponentReportStatis.Consult_conversion]);
            }
        }

        /// <summary>
        /// 其他转化量_Web
        /// </summary>
        public string other_conversion
        {
            get
            {
                // Last of the Long conversion counts; its pair is other_cvr and other_cpa.
                return DisplayHelper.Long(this[ComponentReportStatis.Other_conversion]);
            }
        }

        /// <summary>
        /// 直播_预约_大率量_总次数
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // Total count, formatted with Long; scheme_cvr and scheme_cpa are its rate and
                // cost.
                return DisplayHelper.Long(this[ComponentReportStatis.Scheme_schemeNum]);
            }
        }

        /// <summary>
        /// 创意按钮_点击电话总收到次数
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                // A received-count with its rate in attachcreative_phonectr; both are read, not
                // derived, in this item.
                return DisplayHelper.Long(this[ComponentReportStatis.AttachCreative_phoneClick]);
            }
        }

        /// <summary>
        /// 创意按钮_提交表单总收到次数
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                // Counterpart of attachcreative_phoneclick for forms; its rate is
                // attachcreative_formctr.
                return DisplayHelper.Long(this[ComponentReportStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// 七日总花费
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // Each seven-day total is passed to Long, the same whole-number formatting as the
                // daily counts. Their rates and costs are sevendaycvr through sevendaydeepcpa.
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayConsume]);
            }
        }

        /// <summary>
        /// 七日总转化量
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                // The seven-day conversion total, formatted with Long.
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayConversion]);
            }
        }

        /// <summary>
        /// 七日总花费转化状态
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                // The state is shown as its raw number through Long, not mapped to a description
                // the way status maps EComponentStatus.
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayCostState]);
            }
        }

        /// <summary>
        /// 七日总深度转化量
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                // The seven-day deep conversion total, formatted with Long; its rate and cost are
                // sevendaydeepcvr and sevendaydeepcpa.
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayDeepConversion]);
            }
        }

        /// <summary>
        /// 当日总花费转化状态
        /// </summary>
        public string daycoststate
        {
            get
            {
                // Like sevendaycoststate, the daily state appears as a plain number.
                return DisplayHelper.Long(this[ComponentReportStatis.DayCostState]);
            }
        }

        /// <summary>
        /// 完成N流水广告主花费
        /// </summary>
        public string acceptamount
        {
            get
            {
                // A money value, so it keeps its fraction through Double.
                return DisplayHelper.Double(this[ComponentReportStatis.AcceptAmount]);
            }
        }

        /// <summary>
        /// 转付费成功国创计划
        /// </summary>
        public string paidstate
        {
            get
            {
                // Another state column shown as its raw number via Long.
                return DisplayHelper.Long(this[ComponentReportStatis.PaidState]);
            }
        }

        /// <summary>
        /// 金额
        /// </summary>
        public string amount
        {
            get
            {
                // A money amount formatted with Double.
                return DisplayHelper.Double(this[ComponentReportStatis.Amount]);
            }
        }

        /// <summary>
        /// 付费成功率
        /// </summary>
        public string paidrate
        {
            get
            {
                // Formatted with Double, read ready-made from its column.
                return DisplayHelper.Double(this[ComponentReportStatis.PaidRate]);
            }
        }

        /// <summary>
        /// 视频总播放数
        /// </summary>
        public string video_playnum
        {
            get
            {
                // Play counts are whole numbers formatted with Long. The 25, 50, 75, 90 and 100
                // percent milestone counts below use the same formatting.
                return DisplayHelper.Long(this[ComponentReportStatis.Video_playNum]);
            }
        }

        /// <summary>
        /// 播放
        /// 有效播放数
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                // The effective-play count; its rate and cost are video_effectplaycvr and
                // video_effectplaycpa.
                return DisplayHelper.Long(this[ComponentReportStatis.Video_effectPlayNum]);
            }
        }

        /// <summary>
        /// 原n播放数
        /// 播放到25%
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                // Milestone count, formatted like the other play counts.
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p25PlayNum]);
            }
        }

        /// <summary>
        /// 原b播放数
        /// 播放到50%
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                // Milestone count at half the video, formatted with Long.
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p50PlayNum]);
            }
        }

        /// <summary>
        /// 原m播放数
        /// 播放到75%
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                // Milestone count at three quarters, formatted with Long.
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p75PlayNum]);
            }
        }

        /// <summary>
        /// 原c播放数
        /// 播放到90%
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                // Milestone count at ninety percent, formatted with Long.
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p90PlayNum]);
            }
        }

        /// <summary>
        /// 原d播放数
        /// 播放到100%
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                // Full-play count; its rate and cost are video_finishplaycvr and
                // video_finishplaycpa.
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p100PlayNum]);
            }
        }

        /// <summary>
        /// 转化平均观看
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // Goes through DoublePercent, so it is displayed as a percentage like the cvr
                // columns.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// 转化率
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // From here each conversion type comes as a pair: the cvr column through
                // DoublePercent and the cpa column through Double. No rate or cost is computed in
                // this class; both halves are read finished from their columns.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.BindingCvr]);
            }
        }

        /// <summary>
        /// 转化成本
        /// </summary>
        public string bindingcpa
        {
            get
            {
                // Cost half of the binding pair, formatted with Double.
                return DisplayHelper.Double(this[ComponentReportStatis.BindingCpa]);
            }
        }

        /// <summary>
        /// 深度转化率
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                // Rate half of the deep-binding pair.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.DeepBindingCvr]);
            }
        }

        /// <summary>
        /// 深度转化成本
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                // Cost half of the deep-binding pair.
                return DisplayHelper.Double(this[ComponentReportStatis.DeepBindingCpa]);
            }
        }

        /// <summary>
        /// cvr 表单提交率
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                // Rate for downloadcreate_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.DownloadCreate_cvr]);
            }
        }

        /// <summary>
        /// cpa 表单提交成本
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                // Cost for downloadcreate_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.DownloadCreate_cpa]);
            }
        }

        /// <summary>
        /// cvr 激活率
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                // Rate for downloaded_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Downloaded_cvr]);
            }
        }

        /// <summary>
        /// cpa 激活成本
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                // Cost for downloaded_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.Downloaded_cpa]);
            }
        }

        /// <summary>
        /// cvr 激活后转化率
        /// </summary>
        public string activate_cvr
        {
            get
            {
                // Rate for activate_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Activate_cvr]);
            }
        }

        /// <summary>
        /// cpa 激活后转化成本
        /// </summary>
        public string activate_cpa
        {
            get
            {
                // Cost for activate_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.Activate_cpa]);
            }
        }

        /// <summary>
        /// cvr 注册转化率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                // Rate for completeregistrationapi_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CompleteRegistrationApi_cvr]);
            }
        }

        /// <summary>
        /// cpa 注册转化成本
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                // Cost for completeregistrationapi_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.CompleteRegistrationApi_cpa]);
            }
        }

        /// <summary>
        /// cvr 添加到购物车转化率
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                // Rate for addtocartapi_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToCartApi_cvr]);
            }
        }

        /// <summary>
        /// cpa 添加到购物车转化成本
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                // Cost for addtocartapi_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.AddToCartApi_cpa]);
            }
        }

        /// <summary>
        /// cvr 购买转化率
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                // Rate for purchaseapi_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.PurchaseApi_cvr]);
            }
        }

        /// <summary>
        /// cpa 购买转化成本
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                // Cost for purchaseapi_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.PurchaseApi_cpa]);
            }
        }

        /// <summary>
        /// cvr 次留转化率
        /// </summary>
        public string retained_cvr
        {
            get
            {
                // Rate for retained_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Retained_cvr]);
            }
        }

        /// <summary>
        /// cpa 次留转化成本
        /// </summary>
        public string retained_cpa
        {
            get
            {
                // Cost for retained_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.Retained_cpa]);
            }
        }

        /// <summary>
        /// cvr 详情页浏览率
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                // Rate for viewcontent_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.ViewContent_cvr]);
            }
        }

        /// <summary>
        /// cpa 详情页浏览成本
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                // Cost for viewcontent_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.ViewContent_cpa]);
            }
        }

        /// <summary>
        /// cvr 搜索率
        /// </summary>
        public string search_cvr
        {
            get
            {
                // Rate for search_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Search_cvr]);
            }
        }

        /// <summary>
        /// cpa 搜索成本
        /// </summary>
        public string search_cpa
        {
            get
            {
                // Cost for search_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.Search_cpa]);
            }
        }

        /// <summary>
        /// cvr 表单提交率
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                // Rate for formsubmit_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.FormSubmit_cvr]);
            }
        }

        /// <summary>
        /// cpa 表单提交成本
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                // Cost for formsubmit_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.FormSubmit_cpa]);
            }
        }

        /// <summary>
        /// cvr 电话率
        /// </summary>
        public string phone_cvr
        {
            get
            {
                // Rate for phone_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Phone_cvr]);
            }
        }

        /// <summary>
        /// cpa 电话成本
        /// </summary>
        public string phone_cpa
        {
            get
            {
                // Cost for phone_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.Phone_cpa]);
            }
        }

        /// <summary>
        /// cvr 下载率
        /// </summary>
        public string download_cvr
        {
            get
            {
                // Rate for download_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Download_cvr]);
            }
        }

        /// <summary>
        /// cpa 下载成本
        /// </summary>
        public string download_cpa
        {
            get
            {
                // Cost for download_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.Download_cpa]);
            }
        }

        /// <summary>
        /// cvr 购物车率
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                // Rate for addtocart_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToCart_cvr]);
            }
        }

        /// <summary>
        /// cpa 购物车成本
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                // Cost for addtocart_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.AddToCart_cpa]);
            }
        }

        /// <summary>
        /// cvr 加入收藏率
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                // Rate for addtowishlist_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToWishlist_cvr]);
            }
        }

        /// <summary>
        /// cpa 加入收藏成本
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                // Cost for addtowishlist_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.AddToWishlist_cpa]);
            }
        }

        /// <summary>
        /// cvr 发起结算率
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                // Rate for initiatecheckout_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.InitiateCheckout_cvr]);
            }
        }

        /// <summary>
        /// cpa 发起结算成本
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                // Cost for initiatecheckout_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.InitiateCheckout_cpa]);
            }
        }

        /// <summary>
        /// cvr 购买率
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                // Rate for purchase_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Purchase_cvr]);
            }
        }

        /// <summary>
        /// cpa 购买成本
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                // Cost for purchase_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.Purchase_cpa]);
            }
        }

        /// <summary>
        /// cvr 注册率
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                // Rate for completeregistration_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CompleteRegistration_cvr]);
            }
        }

        /// <summary>
        /// cpa 注册成本
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                // Cost for completeregistration_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.CompleteRegistration_cpa]);
            }
        }

        /// <summary>
        /// cvr 咨询率
        /// </summary>
        public string consult_cvr
        {
            get
            {
                // Rate for consult_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Consult_cvr]);
            }
        }

        /// <summary>
        /// cpa 咨询成本
        /// </summary>
        public string consult_cpa
        {
            get
            {
                // Cost for consult_conversion.
                return DisplayHelper.Double(this[ComponentReportStatis.Consult_cpa]);
            }
        }

        /// <summary>
        /// cvr 其他转化率_Web
        /// </summary>
        public string other_cvr
        {
            get
            {
                // Rate for other_conversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Other_cvr]);
            }
        }

        /// <summary>
        /// cpa 其他转化成本_Web
        /// </summary>
        public string other_cpa
        {
            get
            {
                // Cost for other_conversion, the last of the per-type pairs.
                return DisplayHelper.Double(this[ComponentReportStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// 直播_预约_大率量
        /// 转化率
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                // Rate for scheme_schemenum, formatted as a percent.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Scheme_cvr]);
            }
        }

        /// <summary>
        /// 直播_预约_大率量
        /// cost/转化量
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                // The ratio described above is read already computed from the Scheme_cpa column;
                // this item only formats it with Double.
                return DisplayHelper.Double(this[ComponentReportStatis.Scheme_cpa]);
            }
        }

        /// <summary>
        /// 7日总转化率
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // Seven-day rate, percent-formatted; its totals are sevendaycoststate's neighbours
                // sevendayconsume and sevendayconversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.SevenDayCvr]);
            }
        }

        /// <summary>
        /// 7日总转化成本
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                // Seven-day cost, formatted with Double.
                return DisplayHelper.Double(this[ComponentReportStatis.SevenDayCpa]);
            }
        }

        /// <summary>
        /// 7日总深度转化率
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                // Seven-day deep rate, percent-formatted; its count is sevendaydeepconversion.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.SevenDayDeepCvr]);
            }
        }

        /// <summary>
        /// 7日总深度转化成本
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                // Seven-day deep cost, formatted with Double.
                return DisplayHelper.Double(this[ComponentReportStatis.SevenDayDeepCpa]);
            }
        }

        /// <summary>
        /// 播放率
        /// 有效点击率
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // Rate for video_effectplaynum, given percent formatting.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_effectPlayCvr]);
            }
        }

        /// <summary>
        /// 有效点击成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                // Cost for video_effectplaynum, formatted with Double.
                return DisplayHelper.Double(this[ComponentReportStatis.Video_effectPlayCpa]);
            }
        }

        /// <summary>
        /// 100%播放率
        /// 完播率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                // Rate for video_p100playnum, given percent formatting.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_finishPlayCvr]);
            }
        }

        /// <summary>
        /// 完播成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                // Cost for video_p100playnum, formatted with Double.
                return DisplayHelper.Double(this[ComponentReportStatis.Video_finishPlayCpa]);
            }
        }

        /// <summary>
        /// 创意按钮_点击电话总收到次数_率
        /// 创意按钮-点击电话收集率
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // Rate for attachcreative_phoneclick; there is no cost column for it here, only
                // this percent value.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AttachCreative_phoneCtr]);
            }
        }

        /// <summary>
        /// 创意按钮_提交表单总收到次数_率
        /// 创意按钮-表单提交率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                // Rate for attachcreative_formsubmit, read ready-made and given percent formatting
                // like the phone rate above.
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AttachCreative_formCtr]);
            }
        }
        #endregion 通用指标
    }
}
