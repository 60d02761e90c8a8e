/*
 * Exposes one grid row of idea data, held by the ExGridDataItem base, as read-only lower-case
 * properties that turn raw column objects into display values. Most getters read one column
 * constant through the base indexer. Text columns fall back to "", numeric ids fall back to 0,
 * enum codes go through ToDesc, status codes go through ErrorManager, and the picture path is
 * resolved through BIdea and cached in the one instance field. Report metrics are unboxed to
 * nullable long or double and formatted by DisplayHelper as counts, amounts or percentages. The
 * row's identity comes from DBIndex.ID and Key[0], which GetKey joins into one string.
 */
using MFileItem = Prilarix.LanmeNia.MFileItem;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.ExControl;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using Prilarix.Control;
using Prilarix.HuiChuan.Bll;
using QuaveNor.Feed.Lanmenia;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls {
    /// <summary>
    /// Row item whose getters are recomputed from the base columns on every read. Apart from the
    /// picture-path cache, it keeps no state of its own, so nothing here needs to be called in any
    /// order.
    /// </summary>
    public class Idea_VerVideoItem : ExGridDataItem {
        /// <summary>
        /// Last full file path that pic1img resolved. It starts null and is overwritten only when
        /// the image lookup returns an item, so a later read with an empty picture column returns
        /// this earlier path.
        /// </summary>
        private string _Pic1Img = null;

        /// <summary>
        /// 用户编号   
        /// </summary>
        public long accountid {
            // Taken from the row's database index rather than from a column. GetKey and the image
            // lookup in pic1img both depend on it.
            get { return base.DBIndex.ID; }
        }

        /// <summary>
        /// 用户名称   
        /// </summary>
        public string accountname {
            get {
                // Account name, plan name and group name come from three different column groups
                // (Account, PlanEditor, GroupEditor). Each is null-checked on its own and shows as
                // "" when missing.
                object val = base[Data.V3.HuiChuan.Account.AccountName];
                return val == null ? "" : val.ToString() ;
            }
        }

        /// <summary>
        /// 计划编号   
        /// </summary>
        public long planid {
            get {
                object val = base[Data.V3.HuiChuan.PlanList.PlanId];
                // A missing plan id reads as 0, so callers cannot tell an absent value from a
                // stored 0.
                return val == null ? 0 : MyConvert.ToLong(val);
            }
        }

        /// <summary>
        /// 计划名称  
        /// </summary>
        public string planname {
            get {
                object val = base[Data.V3.HuiChuan.PlanEditor.PlanName];
                return val == null ? "" : val.ToString();
            }
        }

        /// <summary>
        /// 推广目的
        /// </summary>
        public string objectivetype {
            // A nullable int separates "column missing" from a real code. Null becomes "", and any
            // non-null value, including 0, is cast to the enum and described.
            get {
                int? val = null;
                object value = base[Data.V3.HuiChuan.Group.ObjectiveType];
                if (value != null) {
                    val = MyConvert.ToInt(value);
                }

                // The converted number is cast straight to EObjectiveType, so a value with no
                // named member still reaches ToDesc. What ToDesc shows for it is decided there.
                return val == null ? "" : ((EObjectiveType)val).ToDesc();
            }
        }

        /// <summary>
        /// 组编号   
        /// </summary>
        public long groupid {
            get {
                // Same fallback as planid: a null group id is reported as 0.
                object val = base[Data.V3.HuiChuan.Group.GroupId];
                return val == null ? 0 : MyConvert.ToLong(val);
            }
        }

        /// <summary>
        /// 标题 
        /// </summary>
        public string subtitle {
            get {
                // Reads the SubTitle column of the Idea group. The title property below reads a
                // different column, IdeaList.Title, even though both carry the same doc label.
                object val = base[Data.V3.HuiChuan.Idea.SubTitle];
                return val == null ? "" : val.ToString();
            }
        }

        /// <summary>
        /// 推广素材  
        /// </summary>
        public string source {
            get {
                // The promotion material comes back as raw text, with "" when the column is null.
                object val = base[Data.V3.HuiChuan.IdeaVerVideoEditor.Source];
                return val == null ? "" : val.ToString();
            }
        }

        /// <summary>
        /// 编辑器标记   
        /// </summary>
        public int editortag {
            // This is a direct unboxing cast with no null check or conversion, so the column must
            // always hold a boxed int when this getter runs.
            get { return (int)base[Data.V3.HuiChuan.IdeaVerVideoEditor.EditorTag]; }
        }
        
        /// <summary>
        /// 通用编辑器标记   
        /// </summary>
        public int commoneditortag {
            // Same precondition as editortag: the CommonEditorTag column must hold a boxed int.
            get { return (int)base[Data.V3.HuiChuan.IdeaVerVideoEditor.CommonEditorTag]; }
        }
   
        /// <summary>
        /// 本地状态   
        /// </summary>
        public string localstatus {
            get {
                // Builds a multi-line text. There is one line per local error code, then an
                // optional repeat-tag line, and each line ends with a newline because AppendLine
                // is used.
                StringBuilder sb = new StringBuilder();
                // The LocalStatus column is read as a JSON string and deserialized into a list of
                // LocalStatusModel. A null result or an empty list adds no error lines.
                List<LocalStatusModel> model = MyJson.Deserialize<List<LocalStatusModel>>((string)base[Data.V3.HuiChuan.IdeaVerVideoEditor.LocalStatus]);
                if (model != null && model.Count > 0) {
                    for (int i = 0; i < model.Count; i++) { 
                        // Each entry's ErrorCode is turned into a message for the
                        // HuichuanQianchuan platform, with "" passed as the third argument. With
                        // two entries and no repeat tag, the result is two message lines.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.HuichuanQianchuan, model[i].ErrorCode, ""));
                    }
                }

                // repeattag returns null when its column is 0, so this check adds a line only for
                // a nonzero repeat tag. It also skips an empty message.
                if (string.IsNullOrEmpty(repeattag) == false) {
                    sb.AppendLine(repeattag);
                }

                // When there are no entries and no repeat tag, the builder is untouched and the
                // result is the empty string, not null.
                return sb.ToString();

            }
        }

        /// <summary>
        /// 重复标记
        /// </summary>
        public string repeattag {
            get {
                // A stored 0 means no repeat. Any nonzero value is looked up as an error code for
                // the same platform that localstatus uses.
                if ((int)base[Data.V3.HuiChuan.IdeaVerVideoEditor.RepeatTag] != 0) {
                    return  ErrorManager.GetErrorMessage(EPlatform.HuichuanQianchuan, (long)base[Data.V3.HuiChuan.IdeaVerVideoEditor.RepeatTag], "");
                }
                // Null rather than "" is returned here. localstatus relies on that to leave out
                // the extra line.
                return null;
            }
        }

        /// <summary>
        /// 组名称   
        /// </summary>
        public string groupname {
            get {
                // Group name from the GroupEditor column group, or "" when null.
                object val = base[Data.V3.HuiChuan.GroupEditor.GroupName];
                return val == null ? "" : val.ToString();
            }
        }

        /// <summary>
        /// 创意编号   
        /// </summary>
        public long ideaid {
            // The idea id is the first element of the item's Key, converted to long. Together with
            // accountid it forms the string that GetKey returns.
            get { return MyConvert.ToLong(this.Key[0]); }
        }

        /// <summary>
        /// 标题 
        /// </summary>
        public string title {
            get {
                // Reads IdeaList.Title, which is a different source from subtitle above.
                object val = base[Data.V3.HuiChuan.IdeaList.Title];
                return val == null ? "" : val.ToString();
            }
        }

        /// <summary>
        /// 图片1地址
        /// </summary>
        public string pic1img {
            get {
                // The column holds an image reference, not a path. It is resolved per account
                // through BIdea into a file item.
                object val = base[Data.V3.HuiChuan.IdeaVerVideoEditor.Pic1Img];
                if (val != null) {
                    // The lookup uses accountid, so the same reference under two accounts can
                    // resolve to different files.
                    MFileItem img = BIdea.GetImageFileItem(this.accountid, val.ToString());
                    // A failed lookup returns null at once and leaves the cached path alone. The
                    // next read with an empty column then still returns the older path.
                    if (img == null) return null;
                    // Caches the resolved full path so that a later read with an empty column
                    // still has a value.
                    _Pic1Img = img.FileFullFile;
                }
                // Reached either after a successful lookup or when the column is null. In the
                // second case this is the earlier cached path, or null if no lookup has succeeded
                // yet.
                return _Pic1Img;
            }
        }

        /// <summary>
        /// 视频链接 
        /// </summary>
        public string videourl {
            get {
                object val = base[Data.V3.HuiChuan.MaterialMcVideo.VideoUrl];
                // Null and empty both come back as "". Any other value is returned as its string
                // form.
                return val != null && string.IsNullOrEmpty(val.ToString()) == false ? val.ToString() : "";
            }
        }

        /// <summary>
        /// 创意样式 
        /// </summary>
        public string style {
            get {
                int? val = null;
                // Same nullable pattern as objectivetype. Here the code is cast to EIdeaStyle for
                // its description.
                object value = base[Data.V3.HuiChuan.IdeaVerVideoEditor.Style];
                if (value != null) {
                    val = MyConvert.ToInt(value);
                }

                return val == null ? "" : ((EIdeaStyle)val).ToDesc();
            }
        }

        /// <summary>
        /// 创意状态   
        /// </summary>
        public string state {
            get {
                int? val = null;
                // Idea state uses the same pattern with EIdeaStatus. That is the alias imported at
                // the top, which picks this enum by name.
                object value = base[Data.V3.HuiChuan.IdeaVerVideoEditor.State];
                if (value != null) {
                    val = MyConvert.ToInt(value);
                }

                return val == null ? "" : ((EIdeaStatus)val).ToDesc();
            }
        }

        /// <summary>
        /// 暂停情况   
        /// </summary>
        public string pause {
            get {
                // The raw pause value, which may be null, is passed as-is to CommonTypeManager,
                // which builds the pause text.
                return CommonTypeManager.GetPauseDesc(base[Data.V3.HuiChuan.IdeaVerVideoEditor.Pause]);
            }
        }

        /// <summary>
        /// 组暂停标识
        /// </summary>
        public bool vpause {
            get {
                // Reads the group-level Pause column, not the idea's own. The call is given 0 as
                // its second argument, and only a converted value equal to 1 gives true.
                return MyConvert.ToInt(base[Data.V3.HuiChuan.Group.Pause], 0) == 1;
            }
        }

        /// <summary>
        /// 展现   
        /// </summary>
        public string display {
            get {
                // Every report metric below unboxes its column to a nullable type. A null column
                // therefore arrives as a null long? and is handed to DisplayHelper, but the column
                // must hold a boxed long or be null.
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Display]);
            }
        }

        /// <summary>
        /// 点击  
        /// </summary>
        public string click {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Click]);
            }
        }

        /// <summary>
        /// 花费    
        /// </summary>
        public string cost {
            get {
                // Money-style metrics unbox to double? and use DisplayHelper.Double. The column
                // must hold a boxed double or be null.
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Cost]);
            }
        }

        /// <summary>
        /// 点击率  
        /// </summary>
        public string ctr {
            get {
                // Rates use DisplayHelper.DoublePercent instead of Double, so the stored double is
                // shown in that helper's percentage format.
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.CTR]);
            }
        }

        /// <summary>
        /// 平均点击花费
        /// </summary>
        public string cpc {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.CPC]);
            }
        }

        /// <summary>
        /// CPM 平均千次展现花费 
        /// </summary>
        public string cpm {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.CPM]);
            }
        }

        /// <summary>
        /// 深度转化量
/// </summary>
        public string deepbindingconversion {
            get {
                // Conversion counts from here on all follow the same rule: unbox to long? and
                // format with DisplayHelper.Long.
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.DeepBindingConversion]);
            }
        }

        /// <summary>
        /// 转化量
/// </summary>
        public string bindingconversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.BindingConversion]);
            }
        }

        /// <summary>
        /// 下载开始量
/// </summary>
        public string downloadcreate_conversion {
            get {
                // Start-download and finished-download counts read two separate columns,
                // DownloadCreate_conversion and Downloaded_conversion.
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.DownloadCreate_conversion]);
            }
        }

        /// <summary>
        /// 下载完成量
/// </summary>
        public string downloaded_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Downloaded_conversion]);
            }
        }

        /// <summary>
        /// 激活量
/// </summary>
        public string activate_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Activate_conversion]);
            }
        }

        /// <summary>
        /// API完成注册量
/// </summary>
        public string completeregistrationapi_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_conversion]);
            }
        }

        /// <summary>
        /// API加入购物车量
/// </summary>
        public string addtocartapi_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.AddToCartApi_conversion]);
            }
        }

        /// <summary>
        /// API购买完成量
/// </summary>
        public string purchaseapi_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.PurchaseApi_conversion]);
            }
        }

        /// <summary>
        /// 次日留存量
/// </summary>
        public string retained_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Retained_conversion]);
            }
        }

        /// <summary>
        /// 内容页量
/// </summary>
        public string viewcontent_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.ViewContent_conversion]);
            }
        }

        /// <summary>
        /// 搜索量
/// </summary>
        public string search_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Search_conversion]);
            }
        }

        /// <summary>
        /// 表单提交量
/// </summary>
        public string formsubmit_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.FormSubmit_conversion]);
            }
        }

        /// <summary>
        /// 电话拨打量
/// </summary>
        public string phone_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Phone_conversion]);
            }
        }

        /// <summary>
        /// 下载完成量
/// </summary>
        public string download_conversion {
            get {
                // Reads Download_conversion, a column separate from Downloaded_conversion even
                // though both carry the same doc label.
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Download_conversion]);
            }
        }

        /// <summary>
        /// 加入购物车量
/// </summary>
        public string addtocart_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.AddToCart_conversion]);
            }
        }

        /// <summary>
        /// 加入愿望清单量
/// </summary>
        public string addtowishlist_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.AddToWishlist_conversion]);
            }
        }

        /// <summary>
        /// 发起结算量
/// </summary>
        public string initiatecheckout_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.InitiateCheckout_conversion]);
            }
        }

        /// <summary>
        /// 购买量
/// </summary>
        public string purchase_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Purchase_conversion]);
            }
        }

        /// <summary>
        /// 填写完成量
/// </summary>
        public string completeregistration_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.CompleteRegistration_conversion]);
            }
        }

        /// <summary>
        /// 咨询量
/// </summary>
        public string consult_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Consult_conversion]);
            }
        }

        /// <summary>
        /// 其他量
/// </summary>
        public string other_conversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Other_conversion]);
            }
        }

        /// <summary>
        /// 方案转化量  
/// </summary>
        public string scheme_schemenum {
            get {
                // The scheme count reads the Scheme_schemeNum column and is formatted as a whole
                // number.
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Scheme_schemeNum]);
            }
        }

        /// <summary>
        /// 附加创意直接咨询量
/// </summary>
        public string attachcreative_phoneclick {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.AttachCreative_phoneClick]);
            }
        }

        /// <summary>
        /// 附加创意间接咨询
/// </summary>
        public string attachcreative_formsubmit {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// 7天后消耗
/// </summary>
        public string sevendayconsume {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.SevenDayConsume]);
            }
        }

        /// <summary>
        /// 7日转化量
/// </summary>
        public string sevendayconversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.SevenDayConversion]);
            }
        }

        /// <summary>
        /// 七天扣费状态
/// </summary>
        public string sevendaycoststate {
            get {
                // This state column is unboxed as long? and shown through DisplayHelper.Long like
                // a count, with no enum description.
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.SevenDayCostState]);
            }
        }

        /// <summary>
        /// 7天深度转化
/// </summary>
        public string sevendaydeepconversion {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.SevenDayDeepConversion]);
            }
        }

        /// <summary>
        /// 日扣费状态
/// </summary>
        public string daycoststate {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.DayCostState]);
            }
        }

        /// <summary>
        /// 回款金额
/// </summary>
        public string acceptamount {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.AcceptAmount]);
            }
        }

        /// <summary>
        /// 已付款状态
/// </summary>
        public string paidstate {
            get {
                // Paid state is also shown as a plain number through DisplayHelper.Long, and its
                // column must hold a boxed long or be null.
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.PaidState]);
            }
        }

        /// <summary>
        /// 预计付款金额
/// </summary>
        public string amount {
            get {
                // The amount and paid-rate columns below go through DisplayHelper.Double. The paid
                // rate is therefore not percent-formatted.
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Amount]);
            }
        }

        /// <summary>
        /// 已付款比例
/// </summary>
        public string paidrate {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.PaidRate]);
            }
        }

        /// <summary>
        /// 视频播放量
/// </summary>
        public string video_playnum {
            get {
                // Play counts at each progress level (25, 50, 75, 90 and 100 percent) each read
                // their own column. Nothing here derives one from another.
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Video_playNum]);
            }
        }

        /// <summary>
        /// 视频有效播放量
/// </summary>
        public string video_effectplaynum {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Video_effectPlayNum]);
            }
        }

        /// <summary>
        /// 视频播放25%量
/// </summary>
        public string video_p25playnum {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Video_p25PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放50%量
/// </summary>
        public string video_p50playnum {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Video_p50PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放75%量
/// </summary>
        public string video_p75playnum {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Video_p75PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放90%量
/// </summary>
        public string video_p90playnum {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Video_p90PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放100%量
/// </summary>
        public string video_p100playnum {
            get {
                return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Video_p100PlayNum]);
            }
        }

        /// <summary>
        /// 浏览深度转化率
/// </summary>
        public string video_viewtimecvr {
            get {
                // This rate goes through DisplayHelper.Double, unlike the cvr properties that
                // follow, which use DoublePercent.
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// 转化率
/// </summary>
        public string bindingcvr {
            get {
                // From here each conversion type comes as a pair: the _cvr getter is
                // percent-formatted and the matching _cpa getter is a plain double. Both read
                // stored columns and compute nothing locally.
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.BindingCvr]);
            }
        }

        /// <summary>
        /// 转化成本
/// </summary>
        public string bindingcpa {
            get {
                // A cost per conversion is read directly from the BindingCpa column; it is not
                // derived from cost and bindingconversion in this class.
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.BindingCpa]);
            }
        }

        /// <summary>
        /// 深度转化率
/// </summary>
        public string deepbindingcvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.DeepBindingCvr]);
            }
        }

        /// <summary>
        /// 深度转化成本
/// </summary>
        public string deepbindingcpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.DeepBindingCpa]);
            }
        }

        /// <summary>
        /// 下载开始率
/// </summary>
        public string downloadcreate_cvr {
            get {
                // Same pairing for the start-download rate and the cost that follows it.
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.DownloadCreate_cvr]);
            }
        }

        /// <summary>
        /// 下载开始成本
/// </summary>
        public string downloadcreate_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.DownloadCreate_cpa]);
            }
        }

        /// <summary>
        /// 下载完成率
/// </summary>
        public string downloaded_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Downloaded_cvr]);
            }
        }

        /// <summary>
        /// 下载完成成本
/// </summary>
        public string downloaded_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Downloaded_cpa]);
            }
        }

        /// <summary>
        /// 激活率
/// </summary>
        public string activate_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Activate_cvr]);
            }
        }

        /// <summary>
        /// 激活成本
/// </summary>
        public string activate_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Activate_cpa]);
            }
        }

        /// <summary>
        /// API完成注册率
/// </summary>
        public string completeregistrationapi_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_cvr]);
            }
        }

        /// <summary>
        /// API完成注册成本
/// </summary>
        public string completeregistrationapi_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_cpa]);
            }
        }

        /// <summary>
        /// API加入购物车率
/// </summary>
        public string addtocartapi_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.AddToCartApi_cvr]);
            }
        }

        /// <summary>
        /// API加入购物车成本
/// </summary>
        public string addtocartapi_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.AddToCartApi_cpa]);
            }
        }

        /// <summary>
        /// API购买完成率
/// </summary>
        public string purchaseapi_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.PurchaseApi_cvr]);
            }
        }

        /// <summary>
        /// API购买完成成本
/// </summary>
        public string purchaseapi_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.PurchaseApi_cpa]);
            }
        }

        /// <summary>
        /// 次日留存率
/// </summary>
        public string retained_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Retained_cvr]);
            }
        }

        /// <summary>
        /// 次日留存率成本
/// </summary>
        public string retained_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Retained_cpa]);
            }
        }

        /// <summary>
        /// 内容页率
/// </summary>
        public string viewcontent_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.ViewContent_cvr]);
            }
        }

        /// <summary>
        /// 内容页率成本
/// </summary>
        public string viewcontent_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.ViewContent_cpa]);
            }
        }

        /// <summary>
        /// 搜索率
/// </summary>
        public string search_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Search_cvr]);
            }
        }

        /// <summary>
        /// 搜索成本
/// </summary>
        public string search_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Search_cpa]);
            }
        }

        /// <summary>
        /// 表单提交率
/// </summary>
        public string formsubmit_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.FormSubmit_cvr]);
            }
        }

        /// <summary>
        /// 表单提交成本
/// </summary>
        public string formsubmit_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.FormSubmit_cpa]);
            }
        }

        /// <summary>
        /// 电话拨打率
/// </summary>
        public string phone_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Phone_cvr]);
            }
        }

        /// <summary>
        /// 电话拨打成本
/// </summary>
        public string phone_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Phone_cpa]);
            }
        }

        /// <summary>
        /// 下载完成率
/// </summary>
        public string download_cvr {
            get {
                // Download_cvr and Downloaded_cvr are separate columns, matching the two separate
                // download count columns above.
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Download_cvr]);
            }
        }

        /// <summary>
        /// 下载完成成本
/// </summary>
        public string download_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Download_cpa]);
            }
        }

        /// <summary>
        /// 加入购物车率
/// </summary>
        public string addtocart_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.AddToCart_cvr]);
            }
        }

        /// <summary>
        /// 加入购物车成本
/// </summary>
        public string addtocart_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.AddToCart_cpa]);
            }
        }

        /// <summary>
        /// 加入愿望清单率
/// </summary>
        public string addtowishlist_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.AddToWishlist_cvr]);
            }
        }

        /// <summary>
        /// 加入愿望清单成本
/// </summary>
        public string addtowishlist_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.AddToWishlist_cpa]);
            }
        }

        /// <summary>
        /// 发起结算率
/// </summary>
        public string initiatecheckout_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.InitiateCheckout_cvr]);
            }
        }

        /// <summary>
        /// 发起结算成本
/// </summary>
        public string initiatecheckout_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.InitiateCheckout_cpa]);
            }
        }

        /// <summary>
        /// 购买率
/// </summary>
        public string purchase_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Purchase_cvr]);
            }
        }

        /// <summary>
        /// 购买成本
/// </summary>
        public string purchase_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Purchase_cpa]);
            }
        }

        /// <summary>
        /// 填写完成率
/// </summary>
        public string completeregistration_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.CompleteRegistration_cvr]);
            }
        }

        /// <summary>
        /// 填写完成成本
/// </summary>
        public string completeregistration_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.CompleteRegistration_cpa]);
            }
        }

        /// <summary>
        /// 咨询率
/// </summary>
        public string consult_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Consult_cvr]);
            }
        }

        /// <summary>
        /// 咨询成本
/// </summary>
        public string consult_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Consult_cpa]);
            }
        }

        /// <summary>
        /// 其他转化率
/// </summary>
        public string other_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Other_cvr]);
            }
        }

        /// <summary>
        /// 其他成本
/// </summary>
        public string other_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// 方案转化率
/// </summary>
        public string scheme_cvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Scheme_cvr]);
            }
        }

        /// <summary>
        /// 方案成本
/// </summary>
        public string scheme_cpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Scheme_cpa]);
            }
        }

        /// <summary>
        /// 7日转化率
/// </summary>
        public string sevendaycvr {
            get {
                // The seven-day rate and cost are paired the same way as the other conversion
                // types.
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.SevenDayCvr]);
            }
        }

        /// <summary>
        /// 7日转化成本
/// </summary>
        public string sevendaycpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.SevenDayCpa]);
            }
        }

        /// <summary>
        /// 7天深度转化率
/// </summary>
        public string sevendaydeepcvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.SevenDayDeepCvr]);
            }
        }

        /// <summary>
        /// 7天深度转化成本
/// </summary>
        public string sevendaydeepcpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.SevenDayDeepCpa]);
            }
        }

        /// <summary>
        /// 视频有效播放率
/// </summary>
        public string video_effectplaycvr {
            get {
                // Video effective-play and finish-play rates are percent-formatted. Their costs,
                // which follow, use DisplayHelper.Double.
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Video_effectPlayCvr]);
            }
        }

        /// <summary>
        /// 视频有效播放成本
/// </summary>
        public string video_effectplaycpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Video_effectPlayCpa]);
            }
        }

        /// <summary>
        /// 视频完整播放率
/// </summary>
        public string video_finishplaycvr {
            get {
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Video_finishPlayCvr]);
            }
        }

        /// <summary>
        /// 视频完整播放成本
/// </summary>
        public string video_finishplaycpa {
            get {
                return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.Video_finishPlayCpa]);
            }
        }

        /// <summary>
        /// 附加创意直接咨询率
/// </summary>
        public string attachcreative_phonectr {
            get {
                // The ratio for add-on creatives uses DoublePercent even though the name ends in
                // ctr rather than cvr.
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.AttachCreative_phoneCtr]);
            }
        }

        /// <summary>
        /// 附加创意间接咨询率
/// </summary>
        public string attachcreative_formctr {
            get {
                // Same formatting as attachcreative_phonectr, read from the AttachCreative_formCtr
                // column.
                return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportConvertStatis.AttachCreative_formCtr]);
            }
        }


        /// <summary>
        /// Builds a row key from the account id and the idea id. For example, account 1001 and idea
        /// 2002 give "1001-2002". The same idea id under a different account therefore gives a
        /// different key.
        /// </summary>
        public override string GetKey() {
            // The longs are joined by string concatenation, so a missing value shows up as its
            // converted number inside the key.
            return accountid + "-" + ideaid;
        }
    }
}
