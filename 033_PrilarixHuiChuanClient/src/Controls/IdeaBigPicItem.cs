/*
 * Turns one ad idea row into display values for a big-picture grid, reading every cell through the
 * base indexer with column descriptors from the account, plan, group, idea, editor, material and
 * report-statistics tables. The row's identity comes from DBIndex.ID for the account and Key[0]
 * for the idea, and GetKey joins the two. Text columns fall back to an empty string, and id
 * columns fall back to 0. Enum columns are converted to int, cast to their enum and shown through
 * ToDesc. Report metrics are passed to DisplayHelper.Long, Double or DoublePercent depending on
 * the column, and the picture path is resolved through BIdea and cached in a field.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.Control;
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// The grid reads the lowercase properties as cell values; none of them caches a result except
    /// pic1img, so every read goes back to the underlying columns.
    /// </summary>
    public class IdeaBigPicItem : ExGridDataItem
    {
        /// <summary>
        /// Holds the last full path that pic1img resolved; it is only overwritten when a lookup
        /// succeeds, so it keeps its old value when the Pic1Img column is null or the lookup fails.
        /// </summary>
        private string pic1imgPath;

        /// <summary>
        /// Joins the decimal account id and idea id with nothing between them, so account 12 with
        /// idea 345 gives the key "12345".
        /// </summary>
        public override string GetKey()
        {
            return this.accountid.ToString() + "" + this.ideaid.ToString();
        }

        /// <summary>
        /// Taken from the row's DBIndex rather than from a column, so it is set even when the
        /// account columns are empty.
        /// </summary>
        public long accountid
        {
            get { return this.DBIndex.ID; }
        }

        /// <summary>
        /// Tests the indexer result itself for null and returns "" in that case, otherwise the
        /// cell's ToString.
        /// </summary>
        public string accountname
        {
            get { return base[Prilarix.Data.V3.HuiChuan.Account.AccountName] == null ? "" : base[Prilarix.Data.V3.HuiChuan.Account.AccountName].ToString(); }
        }

        /// <summary>
        /// Returns 0 when the cell's Value is null; otherwise MyConvert.ToLong is called with 0 as
        /// its fallback argument.
        /// </summary>
        public long planid
        {
            get { return base[PlanList.PlanId].Value == null ? 0 : MyConvert.ToLong(base[PlanList.PlanId], 0); }
        }

        public string planname
        {
            get { return base[PlanEditor.PlanName].Value == null ? "" : base[PlanEditor.PlanName].ToString(); }
        }

        /// <summary>
        /// Returns "" when the group ObjectiveType cell is null; otherwise the cell is converted to
        /// int with fallback 0, cast to EObjectiveType and described.
        /// </summary>
        public string objectivetype
        {
            get
            {
                int? iObjectiveType = null;
                if (base[Prilarix.Data.V3.HuiChuan.Group.ObjectiveType] != null)
                {
                    iObjectiveType = MyConvert.ToInt(base[Prilarix.Data.V3.HuiChuan.Group.ObjectiveType], 0);
                }
                // The nullable int separates "no cell" (empty text) from a converted value, which
                // is then cast to EObjectiveType even when it is the fallback 0.
                return iObjectiveType == null ? "" : ((EObjectiveType)iObjectiveType.Value).ToDesc();
            }
        }

        /// <summary>
        /// Same pattern as planid, but the null test is on the indexer result rather than on its
        /// Value.
        /// </summary>
        public long groupid
        {
            get { return base[Prilarix.Data.V3.HuiChuan.Group.GroupId] == null ? 0 : MyConvert.ToLong(base[Prilarix.Data.V3.HuiChuan.Group.GroupId], 0); }
        }

        /// <summary>
        /// Reads the idea's SubTitle cell and returns "" when the indexer gives null.
        /// </summary>
        public string subtitle
        {
            get { return base[Prilarix.Data.V3.HuiChuan.Idea.SubTitle] == null ? "" : base[Prilarix.Data.V3.HuiChuan.Idea.SubTitle].ToString(); }
        }

        /// <summary>
        /// Returns "" when the editor Source cell's Value is null.
        /// </summary>
        public string source
        {
            get { return base[IdeaBigPicEditor.Source].Value == null ? "" : base[IdeaBigPicEditor.Source].ToString(); }
        }

        /// <summary>
        /// Cast straight to int with no null or fallback handling, unlike the text and id
        /// properties above.
        /// </summary>
        public int editortag
        {
            get { return (int)base[IdeaBigPicEditor.EditorTag]; }
        }

        /// <summary>
        /// Same direct int cast as editortag, on the CommonEditorTag column.
        /// </summary>
        public int commoneditortag
        {
            get { return (int)base[IdeaBigPicEditor.CommonEditorTag]; }
        }

        /// <summary>
        /// Builds a multi-line status text: each entry of the JSON list in LocalStatus adds one
        /// line holding the HuiChuan error message for its ErrorCode, and a non-empty repeattag
        /// adds a final line; two entries plus a repeat tag give three lines, each ending in a
        /// newline, and with neither the result is "".
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The LocalStatus cell is cast to string and parsed as a JSON array of
                // LocalStatusModel objects.
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>((string)base[IdeaBigPicEditor.LocalStatus]);
                // A null or empty list skips the loop, so only the repeat tag, if any, can
                // contribute.
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, list[i].ErrorCode, ""));
                    }
                }
                // repeattag returns null for code 0, so this check leaves out the extra line in
                // that case.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// A RepeatTag of 0 means no repeat marker and gives null; any other value is read as a
        /// long error code and looked up as a HuiChuan error message with "" as the default
        /// argument.
        /// </summary>
        public string repeattag
        {
            get { return (int)base[IdeaBigPicEditor.RepeatTag] == 0 ? null : ErrorManager.GetErrorMessage(EPlatform.HuiChuan, (long)base[IdeaBigPicEditor.RepeatTag], ""); }
        }

        /// <summary>
        /// Returns "" when the GroupName cell's Value is null.
        /// </summary>
        public string groupname
        {
            get { return base[GroupEditor.GroupName].Value == null ? "" : base[GroupEditor.GroupName].ToString(); }
        }

        /// <summary>
        /// Taken from the first element of the row key and converted with fallback 0, so a missing
        /// or non-numeric key part yields 0.
        /// </summary>
        public long ideaid
        {
            get { return MyConvert.ToLong(this.Key[0], 0); }
        }

        /// <summary>
        /// Returns "" when the idea list Title cell's Value is null.
        /// </summary>
        public string title
        {
            get { return base[IdeaList.Title].Value == null ? "" : base[IdeaList.Title].ToString(); }
        }

        /// <summary>
        /// When the Pic1Img cell has a value, it is looked up as an image file item of this
        /// account; a miss returns null without touching the cached path, and a hit stores and
        /// returns FileFullFile. When the cell is null, the cached path is returned, which is null
        /// until a lookup has succeeded.
        /// </summary>
        public string pic1img
        {
            get
            {
                if (base[IdeaBigPicEditor.Pic1Img].Value != null)
                {
                    var objPicItem = BIdea.GetImageFileItem(accountid, base[IdeaBigPicEditor.Pic1Img].ToString());
                    if (objPicItem == null)
                    {
                        return null;
                    }
                    // Stored so that later reads still return this path if the Pic1Img cell
                    // becomes null.
                    pic1imgPath = objPicItem.FileFullFile;
                }
                return pic1imgPath;
            }
        }

        /// <summary>
        /// Returns "" both when the VideoUrl cell's Value is null and when its text is empty;
        /// otherwise the text itself.
        /// </summary>
        public string videourl { get { return base[MaterialMcVideo.VideoUrl].Value == null || base[MaterialMcVideo.VideoUrl].ToString() == "" ? "" : (base[MaterialMcVideo.VideoUrl].ToString()); } }

        /// <summary>
        /// Returns "" when the Style cell's Value is null; otherwise the cell is converted to int
        /// with fallback 0, cast to EIdeaStyle and shown through ToDesc.
        /// </summary>
        public string style
        {
            get
            {
                EIdeaStyle? iStyle = null;
                if (base[IdeaBigPicEditor.Style].Value != null)
                {
                    iStyle = (EIdeaStyle)MyConvert.ToInt(base[IdeaBigPicEditor.Style], 0);
                }
                return iStyle == null ? "" : iStyle.Value.ToDesc();
            }
        }

        /// <summary>
        /// Same pattern as style, using the EIdeaStatus alias from the top of the file, which pins
        /// the enum to the Prilarix.HuiChuan.Common namespace.
        /// </summary>
        public string state
        {
            get
            {
                EIdeaStatus? iState = null;
                if (base[IdeaBigPicEditor.State].Value != null)
                {
                    iState = (EIdeaStatus)MyConvert.ToInt(base[IdeaBigPicEditor.State], 0);
                }
                return iState == null ? "" : iState.Value.ToDesc();
            }
        }

        /// <summary>
        /// The raw Pause cell is passed to CommonTypeManager.GetPauseDesc, which turns it into
        /// text.
        /// </summary>
        public string pause
        {
            get { return CommonTypeManager.GetPauseDesc(base[IdeaBigPicEditor.Pause]); }
        }

        /// <summary>
        /// Reads the group table's Pause column, not the editor Pause used by pause, and is true
        /// only when it converts to exactly 1; a missing or non-numeric value converts to 0 and
        /// gives false.
        /// </summary>
        public bool vpause
        {
            get { return MyConvert.ToInt(base[Prilarix.Data.V3.HuiChuan.Group.Pause], 0) == 1; }
        }

        /// <summary>
        /// Each report column is cast to a nullable number and formatted by DisplayHelper: counts
        /// through Long, money through Double and ratios through DoublePercent.
        /// </summary>
        public string display { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Display]); } }//创意展现数
        public string click { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Click]); } }//创意点击数
        public string cost { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Cost]); } }//花费
        /// <summary>
        /// The ratio is read from the report column as it is stored and only formatted here; it is
        /// not worked out from click and display.
        /// </summary>
        public string ctr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.CTR]); } }//点击率（点击次数/展现数量）
        public string cpc { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.CPC]); } }//平均点击价格
        public string cpm { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.CPM]); } }//千次展现花费
        /*转化量*/
        public string deepbindingconversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.DeepBindingConversion]); } }//	深度转化次数
        /// <summary>
        /// From here to video_viewtimecvr the conversion, spend and play columns each get their own
        /// property with the same cast-and-format pattern.
        /// </summary>
        public string bindingconversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.BindingConversion]); } }//	转化数
        public string downloadcreate_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.DownloadCreate_conversion]); } }//	开始下载转化数
        public string downloaded_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Downloaded_conversion]); } }//	下载完成转化次数
        public string activate_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Activate_conversion]); } }//	激活转化次数
        public string completeregistrationapi_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.CompleteRegistrationApi_conversion]); } }//	注册转化数
        public string addtocartapi_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AddToCartApi_conversion]); } }//	添加购物车转化数
        public string purchaseapi_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.PurchaseApi_conversion]); } }//	购买转化数
        public string retained_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Retained_conversion]); } }//	关键行为次留数
        public string viewcontent_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.ViewContent_conversion]); } }//	内容浏览量
        public string search_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Search_conversion]); } }//	搜索量
        public string formsubmit_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.FormSubmit_conversion]); } }//	表单提交转化数
        public string phone_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Phone_conversion]); } }//	电话拨打转化数
        public string download_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Download_conversion]); } }//	下载完成转化次数
        public string addtocart_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AddToCart_conversion]); } }//	添加购物车转化数
        public string addtowishlist_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AddToWishlist_conversion]); } }//	添加愿望清单转化数
        public string initiatecheckout_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.InitiateCheckout_conversion]); } }//	发起结算转化数
        public string purchase_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Purchase_conversion]); } }//	购买转化数
        public string completeregistration_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.CompleteRegistration_conversion]); } }//	注册转化数
        public string consult_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Consult_conversion]); } }//	有效留资数
        public string other_conversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Other_conversion]); } }//	其他行为转化数
        public string scheme_schemenum { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Scheme_schemeNum]); } }//	一键起量触发量
        public string attachcreative_phoneclick { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AttachCreative_phoneClick]); } }//	商品卡跳转电话量
        public string attachcreative_formsubmit { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.AttachCreative_formSubmit]); } }//	商品卡留资量
        /// <summary>
        /// The seven-day spend column goes through Long like the counts, whereas cost above goes
        /// through Double.
        /// </summary>
        public string sevendayconsume { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.SevenDayConsume]); } }//	七日花费
        public string sevendayconversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.SevenDayConversion]); } }//	7日转化数
        /// <summary>
        /// These spend and payment state codes are shown as plain numbers through Long, not as enum
        /// descriptions.
        /// </summary>
        public string sevendaycoststate { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.SevenDayCostState]); } }//	七日花费状态
        public string sevendaydeepconversion { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.SevenDayDeepConversion]); } }//	7日深度转化数
        public string daycoststate { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.DayCostState]); } }//	当日花费状态
        /// <summary>
        /// The booking amount, deal amount and return ratio are formatted through Double, not
        /// through Long or DoublePercent.
        /// </summary>
        public string acceptamount { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.AcceptAmount]); } }//	预约金额
        public string paidstate { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.PaidState]); } }//	付费状态
        public string amount { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Amount]); } }//	成交金额
        public string paidrate { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.PaidRate]); } }//	投产比
        /// <summary>
        /// The video play counts from the total down to the 100% mark are all formatted through
        /// Long.
        /// </summary>
        public string video_playnum { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Video_playNum]); } }//	视频播放量
        public string video_effectplaynum { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Video_effectPlayNum]); } }//	有效播放量
        public string video_p25playnum { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Video_p25PlayNum]); } }//	25%进度播放量
        public string video_p50playnum { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Video_p50PlayNum]); } }//	50%进度播放量
        public string video_p75playnum { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Video_p75PlayNum]); } }//	75%进度播放量
        public string video_p90playnum { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Video_p90PlayNum]); } }//	90%进度播放量
        public string video_p100playnum { get { return DisplayHelper.Long((long?)base[IdeaReportConvertStatis.Video_p100PlayNum]); } }//	视频完成数
        /// <summary>
        /// Although the name ends in cvr, this value goes through Double rather than DoublePercent,
        /// so it is shown as a plain number.
        /// </summary>
        public string video_viewtimecvr { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Video_viewTimeCvr]); } }//视频平均过片秒数
        /*转化率*/
        public string bindingcvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.BindingCvr]); } }//	转化率
        public string bindingcpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.BindingCpa]); } }//	转化成本
        public string deepbindingcvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.DeepBindingCvr]); } }//	深度转化率
        public string deepbindingcpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.DeepBindingCpa]); } }//	深度转化成本
        public string downloadcreate_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.DownloadCreate_cvr]); } }//	开始下载转化率
        public string downloadcreate_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.DownloadCreate_cpa]); } }//	开始下载转化成本
        public string downloaded_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.Downloaded_cvr]); } }//	下载完成转化率
        public string downloaded_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Downloaded_cpa]); } }//	下载完成转化成本
        public string activate_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.Activate_cvr]); } }//	激活转化率
        public string activate_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Activate_cpa]); } }//	激活转化成本
        public string completeregistrationapi_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.CompleteRegistrationApi_cvr]); } }//	注册转化率
        public string completeregistrationapi_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.CompleteRegistrationApi_cpa]); } }//	注册转化成本
        /// <summary>
        /// The API and non-API variants of the same action, such as addtocartapi and addtocart,
        /// read separate report columns and are not combined.
        /// </summary>
        public string addtocartapi_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.AddToCartApi_cvr]); } }//	添加购物车/订单加载转化率
        public string addtocartapi_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.AddToCartApi_cpa]); } }//	添加购物车/订单加载转化成本
        public string purchaseapi_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.PurchaseApi_cvr]); } }//	购买转化率
        public string purchaseapi_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.PurchaseApi_cpa]); } }//	购买转化成本
        public string retained_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.Retained_cvr]); } }//	关键行为次留率
        public string retained_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Retained_cpa]); } }//	关键行为次留成本
        public string viewcontent_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.ViewContent_cvr]); } }//	内容访问率
        public string viewcontent_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.ViewContent_cpa]); } }//	内容访问成本
        public string search_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.Search_cvr]); } }//	搜索率
        public string search_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Search_cpa]); } }//	搜索成本
        public string formsubmit_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.FormSubmit_cvr]); } }//	表单提交转化率
        public string formsubmit_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.FormSubmit_cpa]); } }//	表单提交转化成本
        public string phone_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.Phone_cvr]); } }//	电话拨打转化率
        public string phone_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Phone_cpa]); } }//	电话拨打转化成本
        public string download_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.Download_cvr]); } }//	下载完成转化率
        public string download_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Download_cpa]); } }//	下载完成转化成本
        public string addtocart_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.AddToCart_cvr]); } }//	添加购物车转化率
        public string addtocart_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.AddToCart_cpa]); } }//	添加购物车转化成本
        public string addtowishlist_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.AddToWishlist_cvr]); } }//	添加愿望清单转化率
        public string addtowishlist_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.AddToWishlist_cpa]); } }//	添加愿望清单转化成本
        public string initiatecheckout_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.InitiateCheckout_cvr]); } }//	发起结算转化率
        public string initiatecheckout_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.InitiateCheckout_cpa]); } }//	发起结算转化成本
        public string purchase_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.Purchase_cvr]); } }//	购买转化率
        public string purchase_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Purchase_cpa]); } }//	购买转化成本
        public string completeregistration_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.CompleteRegistration_cvr]); } }//	注册转化率
        public string completeregistration_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.CompleteRegistration_cpa]); } }//	注册转化成本
        public string consult_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.Consult_cvr]); } }//	有效留资率
        public string consult_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Consult_cpa]); } }//	有效留资成本
        public string other_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.Other_cvr]); } }//	其他行为转化率
        public string other_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Other_cpa]); } }//	其他行为转化成本
        /// <summary>
        /// scheme_cvr and scheme_cpa follow the cvr/cpa pairing, while scheme_schemenum above holds
        /// the matching count.
        /// </summary>
        public string scheme_cvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.Scheme_cvr]); } }//	一键起量触发率
        public string scheme_cpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Scheme_cpa]); } }//	一键起量触发成本
        /// <summary>
        /// Both product-card ratios go through DoublePercent and have no cpa partner.
        /// </summary>
        public string attachcreative_phonectr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.AttachCreative_phoneCtr]); } }//	商品卡电话跳转率
        public string attachcreative_formctr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.AttachCreative_formCtr]); } }//	商品卡留资率
        /// <summary>
        /// The seven-day ratio and cost pairs read their own report columns rather than being
        /// derived from sevendayconversion or sevendayconsume.
        /// </summary>
        public string sevendaycvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.SevenDayCvr]); } }//	7日转化率
        public string sevendaycpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.SevenDayCpa]); } }//	7日转化成本
        public string sevendaydeepcvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.SevenDayDeepCvr]); } }//	7日深度转化率
        public string sevendaydeepcpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.SevenDayDeepCpa]); } }//	7日深度转化成本
        /// <summary>
        /// The video play pairs follow the cvr/cpa pattern, with the cpa member formatted through
        /// Double as a per-play price.
        /// </summary>
        public string video_effectplaycvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.Video_effectPlayCvr]); } }//	播放转化率
        public string video_effectplaycpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Video_effectPlayCpa]); } }//	播放单价
        public string video_finishplaycvr { get { return DisplayHelper.DoublePercent((double?)base[IdeaReportConvertStatis.Video_finishPlayCvr]); } }//	播放完成率
        public string video_finishplaycpa { get { return DisplayHelper.Double((double?)base[IdeaReportConvertStatis.Video_finishPlayCpa]); } }//	播放完成单价
    }
}
