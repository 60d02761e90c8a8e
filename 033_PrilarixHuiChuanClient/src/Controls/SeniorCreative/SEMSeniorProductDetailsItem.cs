/*
 * Turns one stored creative record into display strings for a grid row. Every value is read
 * through the base item's indexer, keyed by field descriptors from the HuiChuan data classes, and
 * is recomputed on each read, because nothing is cached. Account, plan and group names fall back
 * to an empty string when the field value is null, and the plan and group ids fall back to 0.
 * Report figures are cast to nullable long or double before going to DisplayHelper, so a missing
 * value reaches the formatter as null. The local status text joins error messages decoded from a
 * JSON list with the repeat-promotion message from repeattag.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Text;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// A grid item whose members are all read-only views over the base item's field values.
    /// Renaming or retyping a field descriptor changes what every dependent property shows, because
    /// each one re-reads its field on every access.
    /// </summary>
    public class SEMSeniorProductDetailsItem : ExGridDataItem
    {
        /// <inheritdoc />
        public override string GetKey()
        {
            // Joins the account id and the creative id around a fixed one-character separator, so
            // the same creative id under two accounts still gives two distinct keys. For example,
            // account 1001 and creative 55 give "1001动55". The account id comes from DBIndex.ID
            // and the creative id from the first element of Key.
            return accountid + "动" + ideaid;
        }

        /// <summary>本地状态</summary>
        public string localstatus
        {
            // Builds a new string on every read, so the text always reflects the row's current
            // LocalStatus and RepeatTag values.
            get
            {
                // AppendLine ends each message with a newline. A row with messages therefore
                // returns text with a trailing line break, and a row with none returns an empty
                // string.
                StringBuilder sb = new StringBuilder();
                // The LocalStatus field is cast to string, so it must hold a string or null. Its
                // content is parsed as a JSON array of LocalStatusModel entries, and only each
                // entry's ErrorCode is used below.
                List<Prilarix.HuiChuan.Common.LocalStatusModel> list = MyJson.Deserialize<List<Prilarix.HuiChuan.Common.LocalStatusModel>>((string)this[Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.LocalStatus]);
                // Guards against a null parse result. An empty list also skips the loop, and the
                // text may then hold only the repeat tag.
                if (list != null && list.Count > 0)
                {
                    // Walks the entries in their stored JSON order, so the messages appear in the
                    // same order as the codes.
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Each error code becomes one line of message text through ErrorManager,
                        // looked up under the GDT platform. Two stored codes give two lines.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.GDT, list[i].ErrorCode, ""));
                    }
                }
                // The repeat-promotion message always comes after all error-code lines. The null
                // that repeattag returns for a zero tag, and any empty message, are both skipped,
                // so neither adds a blank line.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    // Reading repeattag again runs its lookup a second time, which is consistent
                    // because both reads see the same field value. For example, two stored codes
                    // plus a nonzero tag give three lines, with the tag message last.
                    sb.AppendLine(repeattag);
                }
                // The returned text has one message per line, suited to a multi-line cell or
                // tooltip.
                return sb.ToString();
            }
        }

        /// <summary>重复推广</summary>
        public string repeattag
        {
            // Feeds localstatus and is recomputed on every read, like the other properties.
            get
            {
                // The RepeatTag field is unboxed as int, so it must hold a boxed int. A value of
                // zero means there is no repeat-promotion message.
                if ((int)this[HuiChuan.SEMSeniorProductDetailsEditor.RepeatTag] != 0)
                {
                    // A nonzero tag is treated as an error code and turned into message text
                    // through the same GDT lookup that localstatus uses for its codes.
                    return ErrorManager.GetErrorMessage(EPlatform.GDT, (long)this[HuiChuan.SEMSeniorProductDetailsEditor.RepeatTag], "");
                }
                // Null rather than an empty string is returned here, and localstatus skips it
                // through its IsNullOrEmpty check.
                return null;
            }
        }

        /// <summary>标记</summary>
        public int tag { get { return (int)this[HuiChuan.SEMSeniorProductDetailsEditor.EditorTag]; } }


        /// <summary>账户ID</summary>
        public long accountid => DBIndex.ID;
        /// <summary>账户名称</summary>
        public string accountname => this[HuiChuan.Account.AccountName].Value is null ? "" : this[HuiChuan.Account.AccountName].ToString();

        /// <summary>推广计划ID</summary>
        public long planid => this[HuiChuan.PlanList.PlanId].Value is null ? 0 : MyConvert.ToLong(this[HuiChuan.PlanList.PlanId]);
        /// <summary>推广计划名称</summary>
        public string planname => this[HuiChuan.PlanEditor.PlanName].Value is null ? "" : this[HuiChuan.PlanEditor.PlanName].ToString();

        /// <summary>推广组ID</summary>
        public long groupid => this[HuiChuan.GroupList.GroupId].Value is null ? 0 : MyConvert.ToLong(this[HuiChuan.GroupList.GroupId]);
        /// <summary>推广组名称</summary>
        public string groupname => this[HuiChuan.GroupEditor.GroupName].Value is null ? "" : this[HuiChuan.GroupEditor.GroupName].ToString();

        /// <summary>创意ID</summary>
        public long ideaid => MyConvert.ToLong(Key[0]);

        /// <summary>暂停推广</summary>
        public string pause => CommonTypeManager.GetPauseDesc(this[HuiChuan.SEMSeniorProductDetailsEditor.Pause]);
        /// <summary>搜索创意类型</summary>
        public string showmode => ((EShowMode)(int)this[HuiChuan.SEMSeniorProductDetailsEditor.ShowMode]).ToDesc();
        /// <summary>状态</summary>
        public string state => this[HuiChuan.SEMSeniorProductDetailsEditor.State] is object val ? ((EIdeaStatus)MyConvert.ToInt(val, 0)).ToDesc() : "";
        /// <summary>物料推广字段</summary>
        public string negativereason => this[HuiChuan.SEMSeniorProductDetailsEditor.NegativeReason].ToString();

        /// <summary>创意 Id</summary>
        public string ideaId => this[HuiChuan.SEMSeniorProductDetailsEditor.IdeaId].ToString();

        /// <summary>物料推广字段</summary>
        public string showMode => this[HuiChuan.SEMSeniorProductDetailsEditor.ShowMode].ToString();

        /// <summary>物料推广字段</summary>
        public string style => this[HuiChuan.SEMSeniorProductDetailsEditor.Style].ToString();

        /// <summary>物料推广字段</summary>
        public string styleType => this[HuiChuan.SEMSeniorProductDetailsEditor.StyleType].ToString();

        /// <summary>物料推广字段</summary>
        public string title => this[HuiChuan.SEMSeniorProductDetailsEditor.Title].ToString();

        /// <summary>物料推广字段</summary>
        public string desctext => this[HuiChuan.SEMSeniorProductDetailsEditor.Desctext].ToString();

        /// <summary>物料推广字段</summary>
        public string showurl => this[HuiChuan.SEMSeniorProductDetailsEditor.Showurl].ToString();

        /// <summary>物料推广字段</summary>
        public string targeturl => this[HuiChuan.SEMSeniorProductDetailsEditor.Targeturl].ToString();

        /// <summary>物料推广字段</summary>
        public string subpathh1_1_1_1 => this[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_1].ToString();

        /// <summary>物料推广字段</summary>
        public string subpathh1_1_1_2 => this[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_2].ToString();

        /// <summary>物料推广字段</summary>
        public string subpathh1_1_2_1 => this[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_1].ToString();

        /// <summary>物料推广字段</summary>
        public string subpathh1_1_2_2 => this[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_2].ToString();

        /// <summary>物料推广字段</summary>
        public string subpathh1_1_3_1 => this[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_1].ToString();

        /// <summary>物料推广字段</summary>
        public string subpathh1_1_3_2 => this[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_2].ToString();

        /// <summary>物料推广字段</summary>
        public string subpathurl_1 => this[HuiChuan.SEMSeniorProductDetailsEditor.Subpathurl_1].ToString();

        /// <summary>物料推广字段</summary>
        public string picimg_1 => this[HuiChuan.SEMSeniorProductDetailsEditor.Picimg_1].ToString();

        /// <summary>显示量</summary>
        public string display => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Display]);

        /// <summary>点击量</summary>
        public string click => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Click]);

        /// <summary>消耗</summary>
        public string cost => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.Cost]);

        /// <summary>点击率</summary>
        public string ctr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.CTR]);

        /// <summary>点击均价</summary>
        public string cpc => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.CPC]);

        /// <summary>千次均价</summary>
        public string cpm => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.CPM]);

        /// <summary>转化数-宽口径</summary>
        public string deepbindingconversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.DeepBindingConversion]);

        /// <summary>转化数-窄口径</summary>
        public string bindingconversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.BindingConversion]);

        /// <summary>转化数-应用激活</summary>
        public string downloadcreate_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.DownloadCreate_conversion]);

        /// <summary>转化数-应用下载完成</summary>
        public string downloaded_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Downloaded_conversion]);

        /// <summary>转化数-激活成功</summary>
        public string activate_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Activate_conversion]);

        /// <summary>转化数-注册完成</summary>
        public string completeregistrationapi_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.CompleteRegistrationApi_conversion]);

        /// <summary>转化数-加入购物车</summary>
        public string addtocartapi_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.AddToCartApi_conversion]);

        /// <summary>转化数-购买成功</summary>
        public string purchaseapi_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.PurchaseApi_conversion]);

        /// <summary>转化数-次日留存</summary>
        public string retained_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Retained_conversion]);

        /// <summary>转化数-浏览</summary>
        public string viewcontent_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.ViewContent_conversion]);

        /// <summary>转化数-搜索</summary>
        public string search_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Search_conversion]);

        /// <summary>转化数-提交表单</summary>
        public string formsubmit_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.FormSubmit_conversion]);

        /// <summary>转化数-拨打推广电话</summary>
        public string phone_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Phone_conversion]);

        /// <summary>转化数-下载</summary>
        public string download_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Download_conversion]);

        /// <summary>转化数-加入购物车</summary>
        public string addtocart_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.AddToCart_conversion]);

        /// <summary>转化数-收藏愿望单</summary>
        public string addtowishlist_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.AddToWishlist_conversion]);

        /// <summary>转化数-创建订单</summary>
        public string initiatecheckout_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.InitiateCheckout_conversion]);

        /// <summary>转化数-购买</summary>
        public string purchase_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Purchase_conversion]);

        /// <summary>转化数-注册</summary>
        public string completeregistration_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.CompleteRegistration_conversion]);

        /// <summary>转化数-通过脚本配置的咨询转化</summary>
        public string consult_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Consult_conversion]);

        /// <summary>转化数-其他</summary>
        public string other_conversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Other_conversion]);

        /// <summary>转化数-微信预约转化</summary>
        public string scheme_schemenum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Scheme_schemeNum]);

        /// <summary>点击数-推广卡片-推广电话组件-拨打转化</summary>
        public string attachcreative_phoneclick => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.AttachCreative_phoneClick]);

        /// <summary>点击数-推广卡片-表单组件-提交转化</summary>
        public string attachcreative_formsubmit => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.AttachCreative_formSubmit]);

        /// <summary>转化消耗-7日口径</summary>
        public string sevendayconsume => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.SevenDayConsume]);

        /// <summary>转化数-7日口径</summary>
        public string sevendayconversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.SevenDayConversion]);

        /// <summary>实时消耗状态</summary>
        public string sevendaycoststate => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.SevenDayCostState]);

        /// <summary>转化数-7日口径-宽口径</summary>
        public string sevendaydeepconversion => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.SevenDayDeepConversion]);

        /// <summary>实时消耗状态</summary>
        public string daycoststate => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.DayCostState]);

        /// <summary>成本流水</summary>
        public string acceptamount => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.AcceptAmount]);

        /// <summary>扣费状态码</summary>
        public string paidstate => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.PaidState]);

        /// <summary>扣费金额</summary>
        public string amount => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.Amount]);

        /// <summary>扣费比例</summary>
        public string paidrate => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.PaidRate]);

        /// <summary>视频播放数</summary>
        public string video_playnum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Video_playNum]);

        /// <summary>视频有效播放次数</summary>
        public string video_effectplaynum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Video_effectPlayNum]);

        /// <summary>播放25%进度次数</summary>
        public string video_p25playnum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Video_p25PlayNum]);

        /// <summary>播放50%进度次数</summary>
        public string video_p50playnum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Video_p50PlayNum]);

        /// <summary>播放75%进度次数</summary>
        public string video_p75playnum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Video_p75PlayNum]);

        /// <summary>播放90%进度次数</summary>
        public string video_p90playnum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Video_p90PlayNum]);

        /// <summary>播放100%进度次数</summary>
        public string video_p100playnum => DisplayHelper.Long((long?)this[HuiChuan.IdeaReportStatis.Video_p100PlayNum]);

        /// <summary>平均播放进度百分比</summary>
        public string video_viewtimecvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.Video_viewTimeCvr]);

        /// <summary>点击转化率</summary>
        public string bindingcvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.BindingCvr]);

        /// <summary>点击转化成本</summary>
        public string bindingcpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.BindingCpa]);

        /// <summary>点击转化率-宽口径</summary>
        public string deepbindingcvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.DeepBindingCvr]);

        /// <summary>点击转化成本-宽口径</summary>
        public string deepbindingcpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.DeepBindingCpa]);

        /// <summary>转化率-应用激活</summary>
        public string downloadcreate_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.DownloadCreate_cvr]);

        /// <summary>转化成本-应用激活</summary>
        public string downloadcreate_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.DownloadCreate_cpa]);

        /// <summary>转化率-应用下载完成</summary>
        public string downloaded_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.Downloaded_cvr]);

        /// <summary>转化成本-应用下载完成</summary>
        public string downloaded_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.Downloaded_cpa]);

        /// <summary>转化率-激活成功</summary>
        public string activate_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.Activate_cvr]);

        /// <summary>转化成本-激活成功</summary>
        public string activate_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.Activate_cpa]);

        /// <summary>转化率-注册完成</summary>
        public string completeregistrationapi_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cvr]);

        /// <summary>转化成本-注册完成</summary>
        public string completeregistrationapi_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cpa]);

        /// <summary>转化率-加入购物车</summary>
        public string addtocartapi_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.AddToCartApi_cvr]);

        /// <summary>转化成本-加入购物车</summary>
        public string addtocartapi_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.AddToCartApi_cpa]);

        /// <summary>转化率-购买成功</summary>
        public string purchaseapi_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.PurchaseApi_cvr]);

        /// <summary>转化成本-购买成功</summary>
        public string purchaseapi_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.PurchaseApi_cpa]);

        /// <summary>转化率-次日留存</summary>
        public string retained_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.Retained_cvr]);

        /// <summary>转化成本-次日留存</summary>
        public string retained_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.Retained_cpa]);

        /// <summary>转化率-浏览 </summary>
        public string viewcontent_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.ViewContent_cvr]);

        /// <summary>转化成本-浏览 </summary>
        public string viewcontent_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.ViewContent_cpa]);

        /// <summary>转化率-搜索</summary>
        public string search_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.Search_cvr]);

        /// <summary>转化成本-搜索</summary>
        public string search_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.Search_cpa]);

        /// <summary>转化率-提交表单</summary>
        public string formsubmit_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.FormSubmit_cvr]);

        /// <summary>转化成本-提交表单</summary>
        public string formsubmit_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.FormSubmit_cpa]);

        /// <summary>转化率-拨打推广电话</summary>
        public string phone_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.Phone_cvr]);

        /// <summary>转化成本-拨打推广电话</summary>
        public string phone_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.Phone_cpa]);

        /// <summary>转化率-下载</summary>
        public string download_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.Download_cvr]);

        /// <summary>转化成本-下载</summary>
        public string download_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.Download_cpa]);

        /// <summary>转化率-加入购物车</summary>
        public string addtocart_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.AddToCart_cvr]);

        /// <summary>转化成本-加入购物车</summary>
        public string addtocart_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.AddToCart_cpa]);

        /// <summary>转化率-收藏愿望单</summary>
        public string addtowishlist_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.AddToWishlist_cvr]);

        /// <summary>转化成本-收藏愿望单</summary>
        public string addtowishlist_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.AddToWishlist_cpa]);

        /// <summary>转化率-创建订单</summary>
        public string initiatecheckout_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.InitiateCheckout_cvr]);

        /// <summary>转化成本-创建订单</summary>
        public string initiatecheckout_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.InitiateCheckout_cpa]);

        /// <summary>转化率-购买</summary>
        public string purchase_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.Purchase_cvr]);

        /// <summary>转化成本-购买</summary>
        public string purchase_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.Purchase_cpa]);

        /// <summary>转化率-注册</summary>
        public string completeregistration_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.CompleteRegistration_cvr]);

        /// <summary>转化成本-注册</summary>
        public string completeregistration_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.CompleteRegistration_cpa]);

        /// <summary>转化率-通过脚本配置的咨询转化</summary>
        public string consult_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.Consult_cvr]);

        /// <summary>转化成本-通过脚本配置的咨询转化</summary>
        public string consult_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.Consult_cpa]);

        /// <summary>转化率-其他</summary>
        public string other_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.Other_cvr]);

        /// <summary>转化成本-其他</summary>
        public string other_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.Other_cpa]);
        /// <summary>转化率-微信预约转化</summary>
        public string scheme_cvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.Scheme_cvr]);

        /// <summary>转化成本-微信预约转化</summary>
        public string scheme_cpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.Scheme_cpa]);
        /// <summary>转化率-7日口径</summary>
        public string sevendaycvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.SevenDayCvr]);

        /// <summary>转化成本-7日口径</summary>
        public string sevendaycpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.SevenDayCpa]);

        /// <summary>转化率-7日口径-宽口径</summary>
        public string sevendaydeepcvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.SevenDayDeepCvr]);

        /// <summary>转化成本-7日口径-宽口径</summary>
        public string sevendaydeepcpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.SevenDayDeepCpa]);

        /// <summary>视频有效播放转化率</summary>
        public string video_effectplaycvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.Video_effectPlayCvr]);

        /// <summary>视频有效播放成本</summary>
        public string video_effectplaycpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.Video_effectPlayCpa]);

        /// <summary>视频播放100%进度转化率</summary>
        public string video_finishplaycvr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.Video_finishPlayCvr]);

        /// <summary>视频播放100%进度成本</summary>
        public string video_finishplaycpa => DisplayHelper.Double((double?)this[HuiChuan.IdeaReportStatis.Video_finishPlayCpa]);

        /// <summary>点击率-推广卡片-推广电话组件-拨打转化</summary>
        public string attachcreative_phonectr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.AttachCreative_phoneCtr]);

        /// <summary>点击率-推广卡片-表单组件-提交转化</summary>
        public string attachcreative_formctr => DisplayHelper.DoublePercent((double?)this[HuiChuan.IdeaReportStatis.AttachCreative_formCtr]);

        private string ShowMoney(object money) => $"{MyConvert.ToDouble(money):0.00}" + "元";
    }
}
