/*
 * Turns one creative's stored record into display values for one grid row. Every property reads a
 * raw value through the base item's indexer, keyed by a column descriptor from the editor, list or
 * report tables, and converts it when read, with no caching. The row key joins the database index
 * id with the first key element. Status text combines error messages decoded from a JSON list
 * column with an optional repeat-tag message, each looked up through ErrorManager for the HuiChuan
 * platform. Report statistics go to DisplayHelper: counts through Long, money and costs through
 * Double, and most rates through DoublePercent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuaveNor;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.SDKV3.Ellanix;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using EPlatform = Prilarix.Common.EPlatform;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// Grid item whose lower-case property names serve as column accessors. All values come from
    /// the base ExGridDataItem storage through its indexer and its Key and DBIndex members, so the
    /// class holds no fields of its own.
    /// </summary>
    public class SEMSeniorTitleAtlasItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity from two parts: accountid, taken from DBIndex.ID, and ideaid,
        /// taken from the first Key element. Both depend on state the base item must already hold.
        /// </summary>
        public override string GetKey()
        {
            // The two ids are joined with a pipe, so account 123 and idea 456 give "123|456". If
            // Key[0] doesn't convert, ideaid falls back to 0 and the key becomes "123|0".
            return accountid.ToString() + "|" + ideaid.ToString();
        }

        /// <summary>
        /// Status cell text. It decodes the LocalStatus column as a JSON list of LocalStatusModel
        /// and turns each ErrorCode into a message. The repeat-tag message, if any, comes last.
        /// Each entry becomes its own line, so two status entries plus a repeat tag give three
        /// lines, and the result ends with a newline.
        /// </summary>
        public string localstatus
        {
            get
            {
                //增加本地状态
                var sb = new StringBuilder();

                // The stored column value is passed straight to MyJson.Deserialize. The checks
                // below skip the loop when the result is null or the list is empty, and then only
                // the repeat tag can add text.
                var status = MyJson.Deserialize<List<LocalStatusModel>>(this[SEMSeniorTitleAtlasEditor.LocalStatus]);
                if (status != null && status.Count > 0)
                {
                    for (int i = 0; i < status.Count; i++)
                    {
                        // Codes are resolved for EPlatform.HuiChuan with an empty string as the
                        // third argument. Entries keep their list order, and duplicate codes
                        // produce duplicate lines.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, status[i].ErrorCode, ""));
                    }
                }

                // repeattag is evaluated twice here, once for the test and once for the append,
                // and each read looks the code up again. A zero tag returns null, and
                // IsNullOrEmpty skips both null and an empty message.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                // AppendLine uses Environment.NewLine, so the returned text keeps a trailing line
                // break after the last message.
                return sb.ToString();
            }
        }

        /// <summary>
        /// Message for the RepeatTag column. The value 0 means no tag and yields null rather than
        /// an empty string. Any other code is looked up through ErrorManager with the same platform
        /// and third argument as localstatus.
        /// </summary>
        public string repeattag
        {
            get
            {
                // The indexer result is assigned straight to an int, so the stored value must
                // convert to int for this to work.
                int tag = this[SEMSeniorTitleAtlasEditor.RepeatTag];
                if (tag != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.HuiChuan, tag, "");
                }
                return null;
            }
        }

        /// <summary>
        /// Raw EditorTag value as an int, returned without translation, unlike repeattag, which
        /// maps its code to a message.
        /// </summary>
        public int tag
        {
            get { return this[SEMSeniorTitleAtlasEditor.EditorTag]; }
        }

        /// <summary>
        /// Taken from the database index, not from a column. It forms the first half of the GetKey
        /// result.
        /// </summary>
        public long accountid
        {
            get { return DBIndex.ID; }
        }

        /// <summary>
        /// A missing name column yields "" instead of null, so the cell shows blank text. planname
        /// and groupname follow the same pattern.
        /// </summary>
        public string accountname
        {
            get
            {
                object accountname = this[Account.AccountName];
                if (accountname != null)
                {
                    return accountname.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Plan id from the PlanList column. A null value gives 0 without calling the converter,
        /// and a non-null value goes through MyConvert.ToLong with 0 as its default.
        /// </summary>
        public long planid
        {
            get
            {
                object planid = this[PlanList.PlanId];
                if (planid != null)
                {
                    return MyConvert.ToLong(planid, 0L);
                }
                return 0L;
            }
        }

        /// <summary>
        /// The plan name comes from the PlanEditor column, while planid above reads the PlanList
        /// column.
        /// </summary>
        public string planname
        {
            get
            {
                object planname = this[PlanEditor.PlanName];
                if (planname != null)
                {
                    return planname.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Same null-to-0 and default-0 conversion as planid, applied to the GroupList GroupId
        /// column.
        /// </summary>
        public long groupid
        {
            get
            {
                object groupid = this[GroupList.GroupId];
                if (groupid != null)
                {
                    return MyConvert.ToLong(groupid, 0L);
                }
                return 0L;
            }
        }

        /// <summary>
        /// The group name is read from the GroupEditor column, while groupid reads the GroupList
        /// column.
        /// </summary>
        public string groupname
        {
            get
            {
                object groupname = this[GroupEditor.GroupName];
                if (groupname != null)
                {
                    return groupname.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// The first element of the base Key, converted to long with 0 as the default. GetKey uses
        /// it as the second half of the row key.
        /// </summary>
        public long ideaid
        {
            get { return MyConvert.ToLong(Key[0], 0L); }
        }

        /// <summary>
        /// The raw Pause value is handed to CommonTypeManager.GetPauseDesc, and the returned text
        /// is what the cell shows.
        /// </summary>
        public string pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(this[SEMSeniorTitleAtlasEditor.Pause]);
            }
        }
        /// <summary>
        /// The ShowMode value is cast to int, reinterpreted as EShowMode, and ToDesc supplies the
        /// display text.
        /// </summary>
        public string showmode
        {
            get
            {
                EShowMode showmode = (EShowMode)(int)this[SEMSeniorTitleAtlasEditor.ShowMode];
                return showmode.ToDesc();
            }
        }
        /// <summary>
        /// Creative status text. A null column gives "". Any other value is converted with
        /// MyConvert.ToInt using default 0, cast to EIdeaStatus, and described with ToDesc. A value
        /// that converts to 3 shows the description of EIdeaStatus 3.
        /// </summary>
        public string state
        {
            get
            {
                // The nullable int separates "column absent", which gives an empty cell, from
                // "column present", which always goes through the enum description, even when
                // conversion falls back to 0.
                int? state = null;
                object stateobj = this[SEMSeniorTitleAtlasEditor.State];
                if (stateobj != null)
                {
                    state = MyConvert.ToInt(stateobj, 0);
                }
                if (state.HasValue)
                {
                    return ((EIdeaStatus)state.Value).ToDesc();
                }
                return "";
            }
        }
        /// <summary>
        /// Returns the NegativeReason column through ToString, with no conversion and no
        /// empty-string branch like the name properties have.
        /// </summary>
        public string negativereason
        {
            get
            {
                return this[SEMSeniorTitleAtlasEditor.NegativeReason].ToString();
            }
        }
        /// <summary>
        /// Style and StyleType are shown as their raw text. No description lookup is applied,
        /// unlike showmode and state.
        /// </summary>
        public string style
        {
            get
            {
                return this[SEMSeniorTitleAtlasEditor.Style].ToString();
            }
        }
        public string styletype
        {
            get
            {
                return this[SEMSeniorTitleAtlasEditor.StyleType].ToString();
            }
        }
        /// <summary>
        /// The title and the description text below read their own columns and return the stored
        /// value's ToString as is.
        /// </summary>
        public string title
        {
            get
            {
                return this[SEMSeniorTitleAtlasEditor.Title].ToString();
            }
        }
        public string desctext
        {
            get
            {
                return this[SEMSeniorTitleAtlasEditor.Desctext].ToString();
            }
        }
        /// <summary>
        /// The display URL and the target URL come from separate columns and are never compared or
        /// derived from each other here.
        /// </summary>
        public string showurl
        {
            get
            {
                return this[SEMSeniorTitleAtlasEditor.Showurl].ToString();
            }
        }
        public string targeturl
        {
            get
            {
                return this[SEMSeniorTitleAtlasEditor.Targeturl].ToString();
            }
        }
        /// <summary>
        /// Each of the three numbered subtitle properties maps one to one onto its numbered editor
        /// column.
        /// </summary>
        public string subtitleh1_1
        {
            get
            {
                return this[SEMSeniorTitleAtlasEditor.Subtitleh1_1].ToString();
            }
        }
        public string subtitleh1_2
        {
            get
            {
                return this[SEMSeniorTitleAtlasEditor.Subtitleh1_2].ToString();
            }
        }
        public string subtitleh1_3
        {
            get
            {
                return this[SEMSeniorTitleAtlasEditor.Subtitleh1_3].ToString();
            }
        }
        /// <summary>
        /// The three image properties read the Pic1img, Pic2img and Pic3img columns in the same
        /// numbered one-to-one way and return the stored text.
        /// </summary>
        public string pic1img
        {
            get
            {
                return this[SEMSeniorTitleAtlasEditor.Pic1img].ToString();
            }
        }
        public string pic2img
        {
            get
            {
                return this[SEMSeniorTitleAtlasEditor.Pic2img].ToString();
            }
        }
        public string pic3img
        {
            get
            {
                return this[SEMSeniorTitleAtlasEditor.Pic3img].ToString();
            }
        }
        #region 统计信息

        /// <summary>
        /// 展现数
        /// </summary>
        public string display
        {
            get
            {
                // Count columns pass the raw IdeaReportStatis value unchanged to
                // DisplayHelper.Long. Parsing, empty values and number formatting are all decided
                // there.
                return DisplayHelper.Long(this[IdeaReportStatis.Display]);
            }
        }
        /// <summary>
        /// 点击数
        /// </summary>
        public string click
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Click]);
            }
        }
        /// <summary>
        /// 消费（元）
        /// </summary>
        public string cost
        {
            get
            {
                // Money goes through DisplayHelper.Double, not through FormatMoney below, so this
                // class adds no currency suffix to cost.
                return DisplayHelper.Double(this[IdeaReportStatis.Cost]);
            }
        }
        /// <summary>
        /// 点击率(%)
        /// </summary>
        public string ctr
        {
            get
            {
                // The stored rate goes to DisplayHelper.DoublePercent as is. Any scaling by 100
                // and the percent sign come from that helper, not from this class.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CTR]);
            }
        }
        /// <summary>
        /// 平均点击花费
        /// </summary>
        public string cpc
        {
            get
            {
                // Average click cost is read as a stored report value rather than computed from
                // cost and click here, and it is formatted like cost.
                return DisplayHelper.Double(this[IdeaReportStatis.CPC]);
            }
        }
        /// <summary>
        /// 平均千次展现花费(CPM)
        /// </summary>
        public string cpm
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.CPM]);
            }
        }
        /// <summary>
        /// 深度转化
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // Deep conversion counts use Long, like the other conversion counts that follow.
                return DisplayHelper.Long(this[IdeaReportStatis.DeepBindingConversion]);
            }
        }
        /// <summary>
        /// 转化数
        /// </summary>
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.BindingConversion]);
            }
        }
        /// <summary>
        /// 下载开始
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.DownloadCreate_conversion]);
            }
        }
        /// <summary>
        /// 下载完成
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Downloaded_conversion]);
            }
        }
        /// <summary>
        /// 激活数
        /// </summary>
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Activate_conversion]);
            }
        }
        /// <summary>
        /// 注册
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistrationApi_conversion]);
            }
        }
        /// <summary>
        /// 加入购物车
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                // This column is AddToCartApi_conversion. The separate AddToCart_conversion column
                // further down has the same doc label but is read independently.
                return DisplayHelper.Long(this[IdeaReportStatis.AddToCartApi_conversion]);
            }
        }
        /// <summary>
        /// 购买
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                // PurchaseApi_conversion is a separate column from Purchase_conversion below. The
                // two are never added together.
                return DisplayHelper.Long(this[IdeaReportStatis.PurchaseApi_conversion]);
            }
        }
        /// <summary>
        /// 次日留存
        /// </summary>
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Retained_conversion]);
            }
        }
        /// <summary>
        /// 内容浏览
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.ViewContent_conversion]);
            }
        }
        /// <summary>
        /// 搜索
        /// </summary>
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Search_conversion]);
            }
        }
        /// <summary>
        /// 表单提交
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.FormSubmit_conversion]);
            }
        }
        /// <summary>
        /// 拨打电话
        /// </summary>
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Phone_conversion]);
            }
        }
        /// <summary>
        /// 下载
        /// </summary>
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Download_conversion]);
            }
        }
        /// <summary>
        /// 加入购物车
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AddToCart_conversion]);
            }
        }
        /// <summary>
        /// 添加到心愿单
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AddToWishlist_conversion]);
            }
        }
        /// <summary>
        /// 发起结账
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.InitiateCheckout_conversion]);
            }
        }
        /// <summary>
        /// 购买
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Purchase_conversion]);
            }
        }
        /// <summary>
        /// 完成注册
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistration_conversion]);
            }
        }
        /// <summary>
        /// 提交订单
        /// </summary>
        public string consult_conversion
        {
            get
            {
                // Reads the Consult_conversion column. The property name follows the column name.
                return DisplayHelper.Long(this[IdeaReportStatis.Consult_conversion]);
            }
        }
        /// <summary>
        /// 其他
        /// </summary>
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Other_conversion]);
            }
        }
        /// <summary>
        /// 商品数
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // Product count from the Scheme_schemeNum column, formatted as a whole-number
                // count.
                return DisplayHelper.Long(this[IdeaReportStatis.Scheme_schemeNum]);
            }
        }
        /// <summary>
        /// 拨打组件电话按钮次数
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                // Attached-component phone clicks and form submits are read from their own
                // AttachCreative columns.
                return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_phoneClick]);
            }
        }
        /// <summary>
        /// 表单提交组件转化数
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_formSubmit]);
            }
        }
        /// <summary>
        /// 7日消耗
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // The seven-day consumption value goes through Long, while cost, amount and
                // acceptamount use Double.
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConsume]);
            }
        }
        /// <summary>
        /// 7日转化
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConversion]);
            }
        }
        /// <summary>
        /// 7日-花费状态
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                // Cost-state codes are shown as numbers through Long. They are not mapped to
                // descriptions the way state is.
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayCostState]);
            }
        }
        /// <summary>
        /// 7日深度转化次数
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayDeepConversion]);
            }
        }
        /// <summary>
        /// 当日-花费状态
        /// </summary>
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.DayCostState]);
            }
        }
        /// <summary>
        /// 开放平台账户实际扣费
        /// </summary>
        public string acceptamount
        {
            get
            {
                // The deducted amounts, acceptamount here and amount below, both use Double, like
                // cost.
                return DisplayHelper.Double(this[IdeaReportStatis.AcceptAmount]);
            }
        }
        /// <summary>
        /// 付款状态
        /// </summary>
        public string paidstate
        {
            get
            {
                // Payment state is shown as a numeric code through Long, with no description
                // lookup.
                return DisplayHelper.Long(this[IdeaReportStatis.PaidState]);
            }
        }
        /// <summary>
        /// 实际扣费
        /// </summary>
        public string amount
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Amount]);
            }
        }
        /// <summary>
        /// 付款比率
        /// </summary>
        public string paidrate
        {
            get
            {
                // The paid rate goes through Double rather than DoublePercent, so it gets no
                // percent formatting from this class.
                return DisplayHelper.Double(this[IdeaReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// 播放数
        /// </summary>
        public string video_playnum
        {
            get
            {
                // Total plays and effective plays are separate report columns. Neither is computed
                // from the other here.
                return DisplayHelper.Long(this[IdeaReportStatis.Video_playNum]);
            }
        }
        /// <summary>
        /// 有效播放
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_effectPlayNum]);
            }
        }
        /// <summary>
        /// 播放25%的次数
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                // Each progress bucket, 25, 50, 75, 90 and 100 percent, reads its own column. The
                // buckets are not derived from video_playnum.
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p25PlayNum]);
            }
        }
        /// <summary>
        /// 播放50%的次数
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p50PlayNum]);
            }
        }
        /// <summary>
        /// 播放75%的次数
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p75PlayNum]);
            }
        }
        /// <summary>
        /// 播放90%的次数
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p90PlayNum]);
            }
        }
        /// <summary>
        /// 播放100%的次数
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// 视频2秒以上播放率(%)
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // A rate column, so it goes through DoublePercent like ctr.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// 转化率
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // From here on, rate and cost pairs are stored report values. Rates go through
                // DoublePercent, and costs through Double. No rate or cost is recalculated from
                // the counts above.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.BindingCvr]);
            }
        }
        /// <summary>
        /// 转化成本
        /// </summary>
        public string bindingcpa
        {
            get
            {
                // Conversion cost is read directly from BindingCpa, not computed from cost and
                // bindingconversion.
                return DisplayHelper.Double(this[IdeaReportStatis.BindingCpa]);
            }
        }
        /// <summary>
        /// 深度激活率
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.DeepBindingCvr]);
            }
        }
        /// <summary>
        ///  深度转化成本
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                // The deep conversion cost pairs with deepbindingcvr above and uses Double.
                return DisplayHelper.Double(this[IdeaReportStatis.DeepBindingCpa]);
            }
        }
        /// <summary>
        /// 下载开始率
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.DownloadCreate_cvr]);
            }
        }
        /// <summary>
        /// 下载开始成本
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.DownloadCreate_cpa]);
            }
        }
        /// <summary>
        /// 应用下载完成率
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Downloaded_cvr]);
            }
        }
        /// <summary>
        /// 应用下载完成成本
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Downloaded_cpa]);
            }
        }
        /// <summary>
        /// 应用激活率
        /// </summary>
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Activate_cvr]);
            }
        }
        /// <summary>
        /// 应用激活成本
        /// </summary>
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Activate_cpa]);
            }
        }
        /// <summary>
        /// 应用注册率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                // The registration rate reads CompleteRegistrationApi_cvr. The non-Api
                // completeregistration_cvr further down is a separate column.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistrationApi_cvr]);
            }
        }
        /// <summary>
        /// 应用注册成本
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistrationApi_cpa]);
            }
        }
        /// <summary>
        /// 加入购物车率
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                // The Api add-to-cart rate and cost are independent of the addtocart_cvr and
                // addtocart_cpa pair below.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCartApi_cvr]);
            }
        }
        /// <summary>
        /// 加入购物车成本
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AddToCartApi_cpa]);
            }
        }
        /// <summary>
        /// 应用购买率
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.PurchaseApi_cvr]);
            }
        }
        /// <summary>
        /// 应用购买成本
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.PurchaseApi_cpa]);
            }
        }
        /// <summary>
        /// 次日留存率
        /// </summary>
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Retained_cvr]);
            }
        }
        /// <summary>
        /// 次日留存成本
        /// </summary>
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Retained_cpa]);
            }
        }
        /// <summary>
        /// 内容浏览率
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                // The content-view rate pairs with viewcontent_cpa and follows the same
                // DoublePercent and Double split.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.ViewContent_cvr]);
            }
        }
        /// <summary>
        /// 内容浏览成本
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.ViewContent_cpa]);
            }
        }
        /// <summary>
        /// 搜索率
        /// </summary>
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Search_cvr]);
            }
        }
        /// <summary>
        ///搜索成本
        /// </summary>
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Search_cpa]);
            }
        }
        /// <summary>
        /// 表单提交转化率
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                // Form-submit rate and cost come from the FormSubmit columns. They are separate
                // from attachcreative_formctr at the end, which reads an AttachCreative column.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.FormSubmit_cvr]);
            }
        }
        /// <summary>
        /// 表单提交转化成本
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.FormSubmit_cpa]);
            }
        }
        /// <summary>
        /// 拨打率
        /// </summary>
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Phone_cvr]);
            }
        }
        /// <summary>
        /// 拨打成本
        /// </summary>
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Phone_cpa]);
            }
        }
        /// <summary>
        /// 下载转化率
        /// </summary>
        public string download_cvr
        {
            get
            {
                // The download rate pairs with download_cpa, which uses Double.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Download_cvr]);
            }
        }
        /// <summary>
        /// 下载转化成本
        /// </summary>
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Download_cpa]);
            }
        }
        /// <summary>
        /// 添加购物车率
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCart_cvr]);
            }
        }
        /// <summary>
        /// 添加购物车成本
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AddToCart_cpa]);
            }
        }
        /// <summary>
        /// 添加到心愿单率
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToWishlist_cvr]);
            }
        }
        /// <summary>
        /// 添加到心愿单成本
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AddToWishlist_cpa]);
            }
        }
        /// <summary>
        /// 发起结账率
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                // The checkout rate and cost read the InitiateCheckout columns and are formatted
                // as a percent and a plain number.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.InitiateCheckout_cvr]);
            }
        }
        /// <summary>
        /// 发起结账成本
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.InitiateCheckout_cpa]);
            }
        }
        /// <summary>
        /// 购买率
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Purchase_cvr]);
            }
        }
        /// <summary>
        /// 购买成本
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Purchase_cpa]);
            }
        }
        /// <summary>
        /// 完成注册率
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                // Reads CompleteRegistration_cvr, which is a separate column from the Api
                // registration rate above.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistration_cvr]);
            }
        }
        /// <summary>
        /// 完成注册成本
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistration_cpa]);
            }
        }
        /// <summary>
        /// 提交订单率
        /// </summary>
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Consult_cvr]);
            }
        }
        /// <summary>
        /// 提交订单成本
        /// </summary>
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Consult_cpa]);
            }
        }
        /// <summary>
        /// 其他转化率
        /// </summary>
        public string other_cvr
        {
            get
            {
                // Catch-all "other" conversions follow the same rate and cost pattern as the named
                // conversion types.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Other_cvr]);
            }
        }
        /// <summary>
        /// 其他转化成本
        /// </summary>
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Other_cpa]);
            }
        }
        /// <summary>
        /// 商品转化率
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                // The product rate pairs with scheme_cpa and relates to scheme_schemenum only
                // through the report, not through any computation here.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Scheme_cvr]);
            }
        }
        /// <summary>
        /// 商品成本
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Scheme_cpa]);
            }
        }
        /// <summary>
        /// 7日转化率
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // The seven-day rate goes through DoublePercent, and the seven-day cost below goes
                // through Double.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayCvr]);
            }
        }
        /// <summary>
        /// 7日转化成本
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.SevenDayCpa]);
            }
        }
        /// <summary>
        /// 7日深度转化成本
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                // The seven-day deep cost is declared before its rate. Declaration order here has
                // no effect on either value.
                return DisplayHelper.Double(this[IdeaReportStatis.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// 7日深度转化率
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayDeepCvr]);
            }
        }
        /// <summary>
        /// 有效播放率
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // The effective-play rate and cost read their own columns and are not derived from
                // video_effectplaynum.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_effectPlayCvr]);
            }
        }
        /// <summary>
        /// 有效播放成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Video_effectPlayCpa]);
            }
        }
        /// <summary>
        /// 播放完成率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                // The completion rate reads its own column and is not computed from
                // video_p100playnum and video_playnum.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_finishPlayCvr]);
            }
        }
        /// <summary>
        /// 播放完成成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// 拨打电话比率
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // The phone-button rate for the attached component goes through DoublePercent,
                // like ctr.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }
        /// <summary>
        /// 表单提交率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                // The form rate for the attached component is the last statistic and follows the
                // same percent formatting.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_formCtr]);
            }
        }

        /// <summary>
        /// Formats a money value as text with the "元" suffix.
        /// </summary>
        private string FormatMoney(object orgValue)
        {
            // The value is converted to double with 0.0 as the default, so a null or unconvertible
            // input becomes "0.00元" when MyConvert falls back to that default.
            double num = MyConvert.ToDouble(orgValue, 0.0);
            // "#,##0.00" groups thousands and always shows two decimals, so 1234.5 becomes
            // "1,234.50元". The group and decimal separators come from the current culture because
            // no format provider is passed.
            return num.ToString("#,##0.00") + "元";
        }
        #endregion
    }
}
