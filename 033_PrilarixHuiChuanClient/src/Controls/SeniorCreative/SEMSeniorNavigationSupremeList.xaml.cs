/*
 * Wraps one grid row of idea data and exposes each field as a display value, mostly text. Every
 * property reads the row through the base class indexer, keyed by field descriptors from the
 * editor, list and report-statistics types, and converts what it finds. The row key joins the
 * account ID from the base DBIndex with the first element of Key. Status text is built from a JSON
 * list of local error codes plus a repeat tag, and the error manager turns each into a message.
 * Report metrics are cast to nullable long or double and handed to one of three formatters: Long
 * for counts, Double for amounts and costs, and DoublePercent for rates.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using QuaveNor.v3;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Controls;
using System.Windows.Input;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// An instance holds no fields of its own. Every property is computed on each read from the
    /// base indexer, Key or DBIndex, so a changed row field shows up on the next read and the
    /// getters can be read in any order.
    /// </summary>
    public class SEMSeniorNavigationSupremeItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from accountid and ideaid joined by an underscore. For example,
        /// account 1001 with idea 55 gives "1001_55". The two parts come from different places, the
        /// account from DBIndex.ID and the idea from Key[0], so two rows share a key only when both
        /// parts match.
        /// </summary>
        public override String GetKey()
        {
            return accountid.ToString() + "_" + ideaid.ToString();
        }

        /// <summary>
        /// Combines the stored local errors and the repeat tag into one multi-line text for the
        /// row. Each ErrorCode in the LocalStatus JSON becomes a message for the HuiChuan platform,
        /// one per line, and the repeattag message, if any, comes last. With two stored errors and
        /// a non-zero repeat tag the result has three lines; with neither it is the empty string.
        /// </summary>
        public String localstatus
        {
            get
            {
                StringBuilder msg = new StringBuilder();
                // The raw field is cast to String before deserializing, so LocalStatus must hold
                // JSON text for a list of LocalStatusModel. A null result or an empty list skips
                // the loop, leaving only the repeat tag to add.
                var status = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>((String)this[SEMSeniorNavigationSupremeEditor.LocalStatus]);
                if (status != null && status.Count > 0)
                {
                    for (int i = 0; i < status.Count; i++)
                    {
                        // AppendLine puts a newline after each message, so whenever anything was
                        // added the returned text ends with a newline.
                        msg.AppendLine(SDK.ErrorManager.GetErrorMessage(EPlatform.HuiChuan, status[i].ErrorCode, ""));
                    }
                }
                // The repeattag getter runs twice here, once for the test and once for the append,
                // and each read repeats its error lookup. It returns null for a zero tag, and in
                // that case nothing is added.
                if (!String.IsNullOrEmpty(repeattag))
                {
                    msg.AppendLine(repeattag);
                }
                return msg.ToString();
            }
        }
        /// <summary>
        /// Turns the RepeatTag field into an error message when it is non-zero, and returns null
        /// when it is zero. localstatus relies on that null to leave the line out.
        /// </summary>
        public String repeattag
        {
            get
            {
                // The zero test uses an int cast of the field, so any non-zero value, negative
                // ones included, goes on to the lookup.
                if ((int)this[SEMSeniorNavigationSupremeEditor.RepeatTag] != 0)
                {
                    // The lookup casts the same field to long instead, so the stored value must
                    // convert to both int and long. The empty last argument matches the call in
                    // localstatus.
                    return ErrorManager.GetErrorMessage(EPlatform.HuiChuan, (long)this[SEMSeniorNavigationSupremeEditor.RepeatTag], "");
                }
                return null;
            }
        }
        /// <summary>
        /// Returns the EditorTag field cast to Int32 as it stands. Unlike the name and ID getters
        /// below, it has no check on Value before the cast.
        /// </summary>
        public Int32 tag
        {
            get
            {
                return (Int32)this[SEMSeniorNavigationSupremeEditor.EditorTag];
            }
        }


        /// <summary>
        /// Comes from the base class DBIndex rather than from a row field. It forms the first half
        /// of GetKey, so changing its source changes every row key.
        /// </summary>
        public Int64 accountid
        {
            get
            {
                return base.DBIndex.ID;
            }
        }
        /// <summary>
        /// Returns empty text when the AccountName field has no value, instead of converting a
        /// null. When a value is present, concatenating it with an empty string turns it into its
        /// text.
        /// </summary>
        public String accountname
        {
            get
            {
                // The indexer result is kept in a local so its Value can be tested before it is
                // converted.
                var name = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (name.Value != null)
                    return name + "";
                return "";
            }
        }
        /// <summary>
        /// Returns 0 when the PlanList field has no value, so a 0 here can stand for a row without
        /// a plan field. Otherwise the value goes through ToLong with 0 as its argument.
        /// </summary>
        public Int64 planid
        {
            get
            {
                var id = this[PlanList.PlanId];
                if (id.Value != null)
                    return id.ToLong(0);
                return 0;
            }
        }
        /// <summary>
        /// Uses the same rule as accountname: a missing plan name becomes empty text, and a present
        /// one becomes its text.
        /// </summary>
        public String planname
        {
            get
            {
                var value = this[PlanEditor.PlanName];
                if (value.Value != null)
                    return value + "";
                return "";
            }
        }
        /// <summary>
        /// Same pattern as planid, reading the GroupList field. A missing group ID gives 0.
        /// </summary>
        public Int64 groupid
        {
            get
            {
                var id = this[GroupList.GroupId];
                if (id.Value != null)
                    return id.ToLong(0);
                return 0;
            }
        }
        /// <summary>
        /// Same null-to-empty rule as accountname and planname, applied to the GroupEditor name
        /// field.
        /// </summary>
        public String groupname
        {
            get
            {
                var value = this[GroupEditor.GroupName];
                if (value.Value != null)
                    return value + "";
                return "";
            }
        }

        // 创意ID
        public Int64 ideaid
        {
            // Read from the first element of the row's Key rather than from a row field. GetKey
            // depends on this value, so the key order of the row matters here.
            get { return this.Key[0].ToLong(0); }
        }

        /// <summary>
        /// The raw Pause field is handed unconverted to CommonTypeManager.GetPauseDesc, which
        /// produces the text.
        /// </summary>
        public String pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(this[SEMSeniorNavigationSupremeEditor.Pause]);
            }
        }
        public String showmode
        {
            get
            {
                // The field is cast to Int32 and then to EShowMode before ToDesc. A number outside
                // the enum still casts without error in C#, and it reaches ToDesc as it is.
                return ((EShowMode)(Int32)this[SEMSeniorNavigationSupremeEditor.ShowMode]).ToDesc();
            }
        }
        /// <summary>
        /// Returns empty text when the State field has no value. Otherwise the field's integer is
        /// converted to EIdeaStatus, which the alias at the top binds to the type in
        /// Prilarix.HuiChuan.Common, and then described through ToDesc.
        /// </summary>
        public String state
        {
            get
            {
                EIdeaStatus? state = null;
                var v = this[SEMSeniorNavigationSupremeEditor.State];
                // The nullable local gets a value only in this branch, so the HasValue test below
                // mirrors the Value null check.
                if (v.Value != null)
                    state = (EIdeaStatus)v.ToInt(0);
                if (state.HasValue)
                    return state.Value.ToDesc();
                return "";
            }
        }
        /// <summary>
        /// Unlike the name getters, this getter and the text getters below call ToString on the
        /// field directly, with no Value null check. What a missing field turns into depends on the
        /// indexer's value type.
        /// </summary>
        public String negativereason
        {
            get
            {
                return this[SEMSeniorNavigationSupremeEditor.NegativeReason].ToString();
            }
        }
        public String style
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Style].ToString(); }
        }

        public String styletype
        {
            get { return this[SEMSeniorNavigationSupremeEditor.StyleType].ToString(); }
        }

        /// <summary>
        /// The title, description and URL getters each return their own editor field as text, with
        /// no further conversion.
        /// </summary>
        public String title
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Title].ToString(); }
        }

        public String desctext
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Desctext].ToString(); }
        }

        public String showurl
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Showurl].ToString(); }
        }

        public String targeturl
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Targeturl].ToString(); }
        }

        /// <summary>
        /// The three subtitle getters map one-to-one to the numbered editor fields, and their
        /// suffixes match the field names.
        /// </summary>
        public String subtitleh1_1
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Subtitleh1_1].ToString(); }
        }

        public String subtitleh1_2
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Subtitleh1_2].ToString(); }
        }

        public String subtitleh1_3
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Subtitleh1_3].ToString(); }
        }

        /// <summary>
        /// The sub-path fields form two groups, numbered 1 and 2. Each group has four text entries
        /// and one URL, and subpathh1_3 reads its own separate field.
        /// </summary>
        public String subpathtext_1_1
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Subpathtext_1_1].ToString(); }
        }

        public String subpathtext_1_2
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Subpathtext_1_2].ToString(); }
        }

        public String subpathtext_1_3
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Subpathtext_1_3].ToString(); }
        }

        public String subpathtext_1_4
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Subpathtext_1_4].ToString(); }
        }

        public String subpathurl_1
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Subpathurl_1].ToString(); }
        }

        public String subpathtext_2_1
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Subpathtext_2_1].ToString(); }
        }

        public String subpathtext_2_2
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Subpathtext_2_2].ToString(); }
        }

        public String subpathtext_2_3
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Subpathtext_2_3].ToString(); }
        }

        public String subpathtext_2_4
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Subpathtext_2_4].ToString(); }
        }

        public String subpathurl_2
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Subpathurl_2].ToString(); }
        }

        public String subpathh1_3
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Subpathh1_3].ToString(); }
        }

        /// <summary>
        /// The four picture getters, pic1img to pic4img, return the stored field as text, one field
        /// each.
        /// </summary>
        public String pic1img
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Pic1img].ToString(); }
        }

        public String pic2img
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Pic2img].ToString(); }
        }

        public String pic3img
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Pic3img].ToString(); }
        }

        public String pic4img
        {
            get { return this[SEMSeniorNavigationSupremeEditor.Pic4img].ToString(); }
        }


        /// <summary>
        /// 展现
        /// </summary>
        public String display
        {
            // Counts are cast to long? and passed to the Long extension for display text. Every
            // count property below follows this pattern, so adding a count means one more property
            // reading a new IdeaReportStatis field.
            get { return ((long?)this[IdeaReportStatis.Display]).Long(); }
        }

        /// <summary>
        /// 点击
        /// </summary>
        public String click
        {
            get { return ((long?)this[IdeaReportStatis.Click]).Long(); }
        }

        /// <summary>
        /// 花费
        /// </summary>
        public String cost
        {
            // Money values use the double? cast and the Double formatter, not the Long formatter
            // used for counts.
            get { return ((double?)this[IdeaReportStatis.Cost]).Double(); }
        }

        /// <summary>
        /// 点击率
        /// </summary>
        public String ctr
        {
            // Rates go through DoublePercent, the formatter used by every ctr and cvr property
            // below. Any scaling to a percentage happens in that extension, not here.
            get { return ((double?)this[IdeaReportStatis.CTR]).DoublePercent(); }
        }

        /// <summary>
        /// 平均点击花费
        /// </summary>
        public String cpc
        {
            // Cost per click is formatted like cost, through double? and Double. The cpm getter
            // below does the same.
            get { return ((double?)this[IdeaReportStatis.CPC]).Double(); }
        }

        /// <summary>
        /// 千次展现花费
        /// </summary>
        public String cpm
        {
            get { return ((double?)this[IdeaReportStatis.CPM]).Double(); }
        }

        /// <summary>
        /// 深度激活->激活
        /// </summary>
        public String deepbindingconversion
        {
            // The conversion counts from here down each read one IdeaReportStatis field and format
            // it as a count through long? and Long.
            get { return ((long?)this[IdeaReportStatis.DeepBindingConversion]).Long(); }
        }

        /// <summary>
        /// 激活->激活
        /// </summary>
        public String bindingconversion
        {
            get { return ((long?)this[IdeaReportStatis.BindingConversion]).Long(); }
        }

        /// <summary>
        /// 应用提交订单->应用提交订单
        /// </summary>
        public String downloadcreate_conversion
        {
            get { return ((long?)this[IdeaReportStatis.DownloadCreate_conversion]).Long(); }
        }

        /// <summary>
        /// 应用下载完成->应用下载完成
        /// </summary>
        public String downloaded_conversion
        {
            get { return ((long?)this[IdeaReportStatis.Downloaded_conversion]).Long(); }
        }

        /// <summary>
        /// CompleteRegistrationApi(归因) ->CompleteRegistrationApi(归因)
        /// </summary>
        public String activate_conversion
        {
            get { return ((long?)this[IdeaReportStatis.Activate_conversion]).Long(); }
        }

        /// <summary>
        /// 完成注册API->完成注册API
        /// </summary>
        public String completeregistrationapi_conversion
        {
            get { return ((long?)this[IdeaReportStatis.CompleteRegistrationApi_conversion]).Long(); }
        }

        /// <summary>
        /// 添加购物车API->添加购物车API
        /// </summary>
        public String addtocartapi_conversion
        {
            get { return ((long?)this[IdeaReportStatis.AddToCartApi_conversion]).Long(); }
        }

        /// <summary>
        /// 购买API->购买API
        /// </summary>
        public String purchaseapi_conversion
        {
            get { return ((long?)this[IdeaReportStatis.PurchaseApi_conversion]).Long(); }
        }

        /// <summary>
        /// 次留 ->次留
        /// </summary>
        public String retained_conversion
        {
            get { return ((long?)this[IdeaReportStatis.Retained_conversion]).Long(); }
        }

        /// <summary>
        /// 查找内容->查找内容
        /// </summary>
        public String viewcontent_conversion
        {
            get { return ((long?)this[IdeaReportStatis.ViewContent_conversion]).Long(); }
        }

        /// <summary>
        /// 关键字搜索->关键字搜索
        /// </summary>
        public String search_conversion
        {
            get { return ((long?)this[IdeaReportStatis.Search_conversion]).Long(); }
        }

        /// <summary>
        /// 表单提交->表单提交
        /// </summary>
        public String formsubmit_conversion
        {
            get { return ((long?)this[IdeaReportStatis.FormSubmit_conversion]).Long(); }
        }

        /// <summary>
        /// 拨打电话->拨打电话
        /// </summary>
        public String phone_conversion
        {
            get { return ((long?)this[IdeaReportStatis.Phone_conversion]).Long(); }
        }

        /// <summary>
        /// 下载->下载
        /// </summary>
        public String download_conversion
        {
            get { return ((long?)this[IdeaReportStatis.Download_conversion]).Long(); }
        }

        /// <summary>
        /// 添加购物车->添加购物车
        /// </summary>
        public String addtocart_conversion
        {
            get { return ((long?)this[IdeaReportStatis.AddToCart_conversion]).Long(); }
        }

        /// <summary>
        /// 添加关注->添加关注
        /// </summary>
        public String addtowishlist_conversion
        {
            get { return ((long?)this[IdeaReportStatis.AddToWishlist_conversion]).Long(); }
        }

        /// <summary>
        /// 开始结账->开始结账
        /// </summary>
        public String initiatecheckout_conversion
        {
            get { return ((long?)this[IdeaReportStatis.InitiateCheckout_conversion]).Long(); }
        }

        /// <summary>
        /// 购买->购买
        /// </summary>
        public String purchase_conversion
        {
            get { return ((long?)this[IdeaReportStatis.Purchase_conversion]).Long(); }
        }

        /// <summary>
        /// 完成注册->完成注册
        /// </summary>
        public String completeregistration_conversion
        {
            get { return ((long?)this[IdeaReportStatis.CompleteRegistration_conversion]).Long(); }
        }

        /// <summary>
        /// 咨询构建意向->咨询构建意向
        /// </summary>
        public String consult_conversion
        {
            get { return ((long?)this[IdeaReportStatis.Consult_conversion]).Long(); }
        }

        /// <summary>
        /// 其他->其他
        /// </summary>
        public String other_conversion
        {
            get { return ((long?)this[IdeaReportStatis.Other_conversion]).Long(); }
        }

        /// <summary>
        /// 方案数量->方案数量
        /// </summary>
        public String scheme_schemenum
        {
            // Scheme and attach-creative counts follow the same long? and Long pattern as the
            // conversion counts.
            get { return ((long?)this[IdeaReportStatis.Scheme_schemeNum]).Long(); }
        }

        /// <summary>
        /// 关联创意拨打电话数->关联创意拨打电话数
        /// </summary>
        public String attachcreative_phoneclick
        {
            get { return ((long?)this[IdeaReportStatis.AttachCreative_phoneClick]).Long(); }
        }

        /// <summary>
        /// 关联创意表单数->关联创意表单数
        /// </summary>
        public String attachcreative_formsubmit
        {
            get { return ((long?)this[IdeaReportStatis.AttachCreative_formSubmit]).Long(); }
        }

        /// <summary>
        /// 7日花费->7日花费
        /// </summary>
        public String sevendayconsume
        {
            // This spend figure is cast to long? and formatted with Long, not double? like cost.
            // The stored value must therefore convert to long, and it is shown through the count
            // formatter.
            get { return ((long?)this[IdeaReportStatis.SevenDayConsume]).Long(); }
        }

        /// <summary>
        /// 7日转化量->7日转化量
        /// </summary>
        public String sevendayconversion
        {
            get { return ((long?)this[IdeaReportStatis.SevenDayConversion]).Long(); }
        }

        /// <summary>
        /// 7日超转化成本 (80%) ->7日超转化成本 (80%)
        /// </summary>
        public String sevendaycoststate
        {
            // This figure is formatted as a count as well, through long? and Long. The day cost
            // state getter below does the same.
            get { return ((long?)this[IdeaReportStatis.SevenDayCostState]).Long(); }
        }

        /// <summary>
        /// 7日深度转化量->7日深度转化量
        /// </summary>
        public String sevendaydeepconversion
        {
            get { return ((long?)this[IdeaReportStatis.SevenDayDeepConversion]).Long(); }
        }

        /// <summary>
        /// 超转化成本 (去掉前80%极端值)->超转化成本 (去掉前80%极端值)
        /// </summary>
        public String daycoststate
        {
            get { return ((long?)this[IdeaReportStatis.DayCostState]).Long(); }
        }

        /// <summary>
        /// 收款金额->收款金额
        /// </summary>
        public String acceptamount
        {
            // Amounts return to the double? cast and the Double formatter.
            get { return ((double?)this[IdeaReportStatis.AcceptAmount]).Double(); }
        }

        /// <summary>
        /// 收款订单量->收款订单量
        /// </summary>
        public String paidstate
        {
            // The paid state is a count, formatted through long? and Long.
            get { return ((long?)this[IdeaReportStatis.PaidState]).Long(); }
        }

        /// <summary>
        /// 成交金额->成交金额
        /// </summary>
        public String amount
        {
            get { return ((double?)this[IdeaReportStatis.Amount]).Double(); }
        }

        /// <summary>
        /// 成交订单量->成交订单量
        /// </summary>
        public String paidrate
        {
            // Cast to double? and formatted with Double rather than DoublePercent, so it is shown
            // through the plain number formatter, not the percent one.
            get { return ((double?)this[IdeaReportStatis.PaidRate]).Double(); }
        }

        /// <summary>
        /// 播放量->播放量
        /// </summary>
        public String video_playnum
        {
            // The video play counts, including each progress step, use long? and Long like the
            // other counts.
            get { return ((long?)this[IdeaReportStatis.Video_playNum]).Long(); }
        }

        /// <summary>
        /// 有效播放次数->有效播放次数
        /// </summary>
        public String video_effectplaynum
        {
            get { return ((long?)this[IdeaReportStatis.Video_effectPlayNum]).Long(); }
        }

        /// <summary>
        /// 进度25%的播放量->进度25%的播放量
        /// </summary>
        public String video_p25playnum
        {
            get { return ((long?)this[IdeaReportStatis.Video_p25PlayNum]).Long(); }
        }

        /// <summary>
        /// 进度50%的播放量->进度50%的播放量
        /// </summary>
        public String video_p50playnum
        {
            get { return ((long?)this[IdeaReportStatis.Video_p50PlayNum]).Long(); }
        }

        /// <summary>
        /// 进度75%的播放量->进度75%的播放量
        /// </summary>
        public String video_p75playnum
        {
            get { return ((long?)this[IdeaReportStatis.Video_p75PlayNum]).Long(); }
        }

        /// <summary>
        /// 进度90%的播放量->进度90%的播放量
        /// </summary>
        public String video_p90playnum
        {
            get { return ((long?)this[IdeaReportStatis.Video_p90PlayNum]).Long(); }
        }

        /// <summary>
        /// 进度100%的播放量->进度100%的播放量
        /// </summary>
        public String video_p100playnum
        {
            get { return ((long?)this[IdeaReportStatis.Video_p100PlayNum]).Long(); }
        }

        /// <summary>
        /// 视频平均观看时长->视频平均观看时长
        /// </summary>
        public String video_viewtimecvr
        {
            // This field goes through DoublePercent like the rates, so its stored value is shown
            // through the percent formatter.
            get { return ((double?)this[IdeaReportStatis.Video_viewTimeCvr]).DoublePercent(); }
        }

        /// <summary>
        /// 激活率->激活率
        /// </summary>
        public String bindingcvr
        {
            // From here the properties come in pairs, one pair per conversion type. The cvr
            // property uses DoublePercent and the cpa property uses Double, up to the two
            // attach-creative CTR properties at the end.
            get { return ((double?)this[IdeaReportStatis.BindingCvr]).DoublePercent(); }
        }

        /// <summary>
        /// 激活成本->激活成本
        /// </summary>
        public String bindingcpa
        {
            get { return ((double?)this[IdeaReportStatis.BindingCpa]).Double(); }
        }

        /// <summary>
        /// 深度激活率->深度激活率
        /// </summary>
        public String deepbindingcvr
        {
            get { return ((double?)this[IdeaReportStatis.DeepBindingCvr]).DoublePercent(); }
        }

        /// <summary>
        /// 深度激活成本->深度激活成本
        /// </summary>
        public String deepbindingcpa
        {
            get { return ((double?)this[IdeaReportStatis.DeepBindingCpa]).Double(); }
        }

        /// <summary>
        /// 应用提交订单转化率->应用提交订单转化率
        /// </summary>
        public String downloadcreate_cvr
        {
            get { return ((double?)this[IdeaReportStatis.DownloadCreate_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 应用提交订单转化成本->应用提交订单转化成本
        /// </summary>
        public String downloadcreate_cpa
        {
            get { return ((double?)this[IdeaReportStatis.DownloadCreate_cpa]).Double(); }
        }

        /// <summary>
        /// 应用下载完成转化率->应用下载完成转化率
        /// </summary>
        public String downloaded_cvr
        {
            get { return ((double?)this[IdeaReportStatis.Downloaded_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 应用下载完成转化成本->应用下载完成转化成本
        /// </summary>
        public String downloaded_cpa
        {
            get { return ((double?)this[IdeaReportStatis.Downloaded_cpa]).Double(); }
        }

        /// <summary>
        /// CompleteRegistrationApi(归因) 转化率->CompleteRegistrationApi(归因) 转化率
        /// </summary>
        public String activate_cvr
        {
            // The activate pair reads the Activate_cvr and Activate_cpa fields, following the same
            // rate-and-cost pattern as the other pairs.
            get { return ((double?)this[IdeaReportStatis.Activate_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// CompleteRegistrationApi(归因) 转化成本->CompleteRegistrationApi(归因) 转化成本
        /// </summary>
        public String activate_cpa
        {
            get { return ((double?)this[IdeaReportStatis.Activate_cpa]).Double(); }
        }

        /// <summary>
        /// 完成注册API转化率->完成注册API转化率
        /// </summary>
        public String completeregistrationapi_cvr
        {
            get { return ((double?)this[IdeaReportStatis.CompleteRegistrationApi_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 完成注册API转化成本->完成注册API转化成本
        /// </summary>
        public String completeregistrationapi_cpa
        {
            get { return ((double?)this[IdeaReportStatis.CompleteRegistrationApi_cpa]).Double(); }
        }

        /// <summary>
        /// 添加购物车API转化率->添加购物车API转化率
        /// </summary>
        public String addtocartapi_cvr
        {
            get { return ((double?)this[IdeaReportStatis.AddToCartApi_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 添加购物车API转化成本->添加购物车API转化成本
        /// </summary>
        public String addtocartapi_cpa
        {
            get { return ((double?)this[IdeaReportStatis.AddToCartApi_cpa]).Double(); }
        }

        /// <summary>
        /// 购买API转化率->购买API转化率
        /// </summary>
        public String purchaseapi_cvr
        {
            get { return ((double?)this[IdeaReportStatis.PurchaseApi_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 购买API转化成本->购买API转化成本
        /// </summary>
        public String purchaseapi_cpa
        {
            get { return ((double?)this[IdeaReportStatis.PurchaseApi_cpa]).Double(); }
        }

        /// <summary>
        /// 次留转化率->次留转化率
        /// </summary>
        public String retained_cvr
        {
            get { return ((double?)this[IdeaReportStatis.Retained_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 次留转化成本->次留转化成本
        /// </summary>
        public String retained_cpa
        {
            get { return ((double?)this[IdeaReportStatis.Retained_cpa]).Double(); }
        }

        /// <summary>
        /// 查找内容转化率->查找内容转化率
        /// </summary>
        public String viewcontent_cvr
        {
            get { return ((double?)this[IdeaReportStatis.ViewContent_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 查找内容转化成本->查找内容转化成本
        /// </summary>
        public String viewcontent_cpa
        {
            get { return ((double?)this[IdeaReportStatis.ViewContent_cpa]).Double(); }
        }

        /// <summary>
        /// 关键字搜索转化率->关键字搜索转化率
        /// </summary>
        public String search_cvr
        {
            get { return ((double?)this[IdeaReportStatis.Search_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 关键字搜索转化成本->关键字搜索转化成本
        /// </summary>
        public String search_cpa
        {
            get { return ((double?)this[IdeaReportStatis.Search_cpa]).Double(); }
        }

        /// <summary>
        /// 表单提交转化率->表单提交转化率
        /// </summary>
        public String formsubmit_cvr
        {
            get { return ((double?)this[IdeaReportStatis.FormSubmit_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 表单提交转化成本->表单提交转化成本
        /// </summary>
        public String formsubmit_cpa
        {
            get { return ((double?)this[IdeaReportStatis.FormSubmit_cpa]).Double(); }
        }

        /// <summary>
        /// 拨打电话转化率->拨打电话转化率
        /// </summary>
        public String phone_cvr
        {
            get { return ((double?)this[IdeaReportStatis.Phone_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 拨打电话转化成本->拨打电话转化成本
        /// </summary>
        public String phone_cpa
        {
            get { return ((double?)this[IdeaReportStatis.Phone_cpa]).Double(); }
        }

        /// <summary>
        /// 下载转化率->下载转化率
        /// </summary>
        public String download_cvr
        {
            get { return ((double?)this[IdeaReportStatis.Download_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 下载转化成本->下载转化成本
        /// </summary>
        public String download_cpa
        {
            get { return ((double?)this[IdeaReportStatis.Download_cpa]).Double(); }
        }

        /// <summary>
        /// 添加购物车转化率->添加购物车转化率
        /// </summary>
        public String addtocart_cvr
        {
            get { return ((double?)this[IdeaReportStatis.AddToCart_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 添加购物车转化成本->添加购物车转化成本
        /// </summary>
        public String addtocart_cpa
        {
            get { return ((double?)this[IdeaReportStatis.AddToCart_cpa]).Double(); }
        }

        /// <summary>
        /// 添加关注转化率->添加关注转化率
        /// </summary>
        public String addtowishlist_cvr
        {
            get { return ((double?)this[IdeaReportStatis.AddToWishlist_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 添加关注转化成本->添加关注转化成本
        /// </summary>
        public String addtowishlist_cpa
        {
            get { return ((double?)this[IdeaReportStatis.AddToWishlist_cpa]).Double(); }
        }

        /// <summary>
        /// 开始结账转化率->开始结账转化率
        /// </summary>
        public String initiatecheckout_cvr
        {
            get { return ((double?)this[IdeaReportStatis.InitiateCheckout_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 开始结账转化成本->开始结账转化成本
        /// </summary>
        public String initiatecheckout_cpa
        {
            get { return ((double?)this[IdeaReportStatis.InitiateCheckout_cpa]).Double(); }
        }

        /// <summary>
        /// 购买转化率->购买转化率
        /// </summary>
        public String purchase_cvr
        {
            get { return ((double?)this[IdeaReportStatis.Purchase_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 购买转化成本->购买转化成本
        /// </summary>
        public String purchase_cpa
        {
            get { return ((double?)this[IdeaReportStatis.Purchase_cpa]).Double(); }
        }

        /// <summary>
        /// 完成注册转化率->完成注册转化率
        /// </summary>
        public String completeregistration_cvr
        {
            get { return ((double?)this[IdeaReportStatis.CompleteRegistration_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 完成注册转化成本->完成注册转化成本
        /// </summary>
        public String completeregistration_cpa
        {
            get { return ((double?)this[IdeaReportStatis.CompleteRegistration_cpa]).Double(); }
        }

        /// <summary>
        /// 咨询构建意向转化率->咨询构建意向转化率
        /// </summary>
        public String consult_cvr
        {
            get { return ((double?)this[IdeaReportStatis.Consult_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 咨询构建意向转化成本->咨询构建意向转化成本
        /// </summary>
        public String consult_cpa
        {
            get { return ((double?)this[IdeaReportStatis.Consult_cpa]).Double(); }
        }

        /// <summary>
        /// 其他转化率->其他转化率
        /// </summary>
        public String other_cvr
        {
            get { return ((double?)this[IdeaReportStatis.Other_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 其他转化成本->其他转化成本
        /// </summary>
        public String other_cpa
        {
            get { return ((double?)this[IdeaReportStatis.Other_cpa]).Double(); }
        }

        /// <summary>
        /// 方案转化率->方案转化率
        /// </summary>
        public String scheme_cvr
        {
            // The scheme pair uses the same rate-and-cost formatters as the conversion pairs above
            // it.
            get { return ((double?)this[IdeaReportStatis.Scheme_cvr]).DoublePercent(); }
        }

        /// <summary>
        /// 方案转化成本->方案转化成本
        /// </summary>
        public String scheme_cpa
        {
            get { return ((double?)this[IdeaReportStatis.Scheme_cpa]).Double(); }
        }

        /// <summary>
        /// 7日转化率->7日转化率
        /// </summary>
        public String sevendaycvr
        {
            // The seven-day rate and cost pairs use the same formatters as the single-day pairs.
            get { return ((double?)this[IdeaReportStatis.SevenDayCvr]).DoublePercent(); }
        }

        /// <summary>
        /// 7日转化成本->7日转化成本
        /// </summary>
        public String sevendaycpa
        {
            get { return ((double?)this[IdeaReportStatis.SevenDayCpa]).Double(); }
        }

        /// <summary>
        /// 7日深度转化率->7日深度转化率
        /// </summary>
        public String sevendaydeepcvr
        {
            get { return ((double?)this[IdeaReportStatis.SevenDayDeepCvr]).DoublePercent(); }
        }

        /// <summary>
        /// 7日深度转化成本->7日深度转化成本
        /// </summary>
        public String sevendaydeepcpa
        {
            get { return ((double?)this[IdeaReportStatis.SevenDayDeepCpa]).Double(); }
        }

        /// <summary>
        /// 有效播放率->有效播放率
        /// </summary>
        public String video_effectplaycvr
        {
            // The video effect-play and finish-play pairs follow the cvr-and-cpa pattern as well.
            get { return ((double?)this[IdeaReportStatis.Video_effectPlayCvr]).DoublePercent(); }
        }

        /// <summary>
        /// 有效播放成本->有效播放成本
        /// </summary>
        public String video_effectplaycpa
        {
            get { return ((double?)this[IdeaReportStatis.Video_effectPlayCpa]).Double(); }
        }

        /// <summary>
        /// 完播率->完播率
        /// </summary>
        public String video_finishplaycvr
        {
            get { return ((double?)this[IdeaReportStatis.Video_finishPlayCvr]).DoublePercent(); }
        }

        /// <summary>
        /// 完播成本->完播成本
        /// </summary>
        public String video_finishplaycpa
        {
            get { return ((double?)this[IdeaReportStatis.Video_finishPlayCpa]).Double(); }
        }

        /// <summary>
        /// 关联创意拨打电话后的CTR->关联创意拨打电话后的CTR
        /// </summary>
        public String attachcreative_phonectr
        {
            // The two attach-creative CTR properties close the list. Both use DoublePercent,
            // matching ctr, and neither has a matching cost property.
            get { return ((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]).DoublePercent(); }
        }

        /// <summary>
        /// 关联创意提交表单后的CTR->关联创意提交表单后的CTR
        /// </summary>
        public String attachcreative_formctr
        {
            get { return ((double?)this[IdeaReportStatis.AttachCreative_formCtr]).DoublePercent(); }
        }
    }
}
