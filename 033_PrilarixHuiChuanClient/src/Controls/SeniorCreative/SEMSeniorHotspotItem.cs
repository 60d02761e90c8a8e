/*
 * Wraps one grid row for a creative, turning raw cell values for its account, plan, group,
 * creative content and report statistics into display strings. Every property reads a cell through
 * the inherited indexer, keyed by a column constant from SEMSeniorHotspotEditor, IdeaReportStatis
 * or the account, plan and group column sets. Each cell is then used in one of four ways: returned
 * as text, converted to a number, mapped to an enum description, or formatted by a DisplayHelper
 * method. The row identity joins the account ID from DBIndex with the creative ID from Key[0].
 * localstatus merges the error messages stored as JSON with the repeat warning from repeattag. The
 * class declares no fields of its own, so each getter recomputes its value from the base item on
 * every read.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System.Text;
using System.Collections.Generic;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// Grid item for one creative row; ExGridDataItem supplies the indexer, DBIndex and Key that
    /// every property here reads from, so this class adds only read-only views over that data.
    /// </summary>
    public class SEMSeniorHotspotItem : ExGridDataItem
    {
        /// <summary>
        /// Row identity used by the grid: the account ID and the creative ID joined by an
        /// underscore, so account 1001 with creative 55 gives "1001_55"; both parts are longs, so
        /// the key never contains spaces or null text.
        /// </summary>
        public override string GetKey()
        {
            // accountid comes from DBIndex and ideaid from Key[0], so the key depends on base-item
            // data, not on any cell read by the properties below.
            return accountid.ToString() + "_" + ideaid.ToString();
        }

        /// <summary>
        /// 本地状态
        /// </summary>
        public string localstatus
        {
            get
            {
                // Each local error and the repeat warning are collected on separate lines;
                // AppendLine adds a line break after every entry, so a non-empty result ends with
                // a line break.
                StringBuilder sb = new StringBuilder();
                // The LocalStatus cell holds a JSON array of LocalStatusModel entries, and each
                // entry's ErrorCode is turned into a readable message in the loop below.
                List<LocalStatusModel> model = MyJson.Deserialize<List<LocalStatusModel>>(this[SEMSeniorHotspotEditor.LocalStatus]);
                // A null result or an empty list skips straight to the repeat check, so a row with
                // no local errors and no repeat tag yields an empty string, never null.
                if (model != null && model.Count > 0)
                {
                    // Entries are processed in list order with no de-duplication, so two entries
                    // carrying the same ErrorCode produce the same message line twice.
                    for (int i = 0; i < model.Count; i++)
                    {
                        // Each message is looked up for the Huichuan platform with an empty third
                        // argument, the same call shape that repeattag uses for its own code.
                        sb.AppendLine(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Huichuan, model[i].ErrorCode, ""));
                    }
                }
                // repeattag returns null when the RepeatTag cell is 0, so in that case no extra
                // line is added.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    // When present, the repeat warning always comes last: two error entries plus a
                    // non-zero repeat tag give three lines, the two errors first in list order and
                    // then the warning.
                    sb.AppendLine(repeattag);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 重复提示
        /// </summary>
        public string repeattag
        {
            get
            {
                // The RepeatTag cell is read as an int; 0 means there is no repeat warning, and
                // any other number is treated as an error code for the lookup below.
                if ((int)this[SEMSeniorHotspotEditor.RepeatTag] != 0)
                {
                    // The raw cell value is handed to ErrorManager for the Huichuan platform, just
                    // as each ErrorCode is in localstatus.
                    return ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Huichuan, this[SEMSeniorHotspotEditor.RepeatTag], "");
                }
                // localstatus tests this result with string.IsNullOrEmpty, so returning null here
                // adds no line there.
                return null;
            }
        }

        /// <summary>
        /// 编辑标记
        /// </summary>
        public int tag
        {
            get
            {
                // Returns the EditorTag cell unchanged; this getter applies no conversion and no
                // default.
                return this[SEMSeniorHotspotEditor.EditorTag];
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long accountid
        {
            get
            {
                // The account ID comes from the base item's DBIndex rather than from a cell, and
                // GetKey uses it as the first half of the row key.
                return this.DBIndex.ID;
            }
        }

        /// <summary>
        /// 账户
        /// </summary>
        public string accountname
        {
            get
            {
                // The account name is read from the Account column set, not from the editor
                // columns used by the creative fields.
                object obj = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                // A missing cell is shown as "-" so the grid never displays an empty account name;
                // any other value is shown through its ToString.
                return obj != null ? obj.ToString() : "-";
            }
        }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long planid
        {
            get
            {
                // The plan ID is read from the PlanList column set, while planname reads
                // PlanEditor, so ID and name come from different column sets.
                object obj = this[Prilarix.Data.V3.HuiChuan.PlanList.PlanId];
                // A null cell gives 0 without calling MyConvert; otherwise MyConvert.ToLong is
                // called with 0L as its second argument.
                return obj != null ? MyConvert.ToLong(obj, 0L) : 0;
            }
        }

        /// <summary>
        /// 计划
        /// </summary>
        public string planname
        {
            get
            {
                // The plan name comes from PlanEditor and, like the account name, falls back to
                // "-" when the cell is null.
                object obj = this[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName];
                return obj != null ? obj.ToString() : "-";
            }
        }

        /// <summary>
        /// 组ID
        /// </summary>
        public long groupid
        {
            get
            {
                // The group ID follows the plan pattern: GroupList column, 0 for a null cell, and
                // MyConvert.ToLong with 0L otherwise.
                object obj = this[Prilarix.Data.V3.HuiChuan.GroupList.GroupId];
                return obj != null ? MyConvert.ToLong(obj, 0L) : 0;
            }
        }

        /// <summary>
        /// 组
        /// </summary>
        public string groupname
        {
            get
            {
                // The group name comes from GroupEditor and shows "-" when the cell is null.
                object obj = this[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName];
                return obj != null ? obj.ToString() : "-";
            }
        }

        /// <summary>
        /// 创意ID
        /// </summary>
        public long ideaid
        {
            get
            {
                // The creative ID is the first element of the item's Key converted to long; it
                // forms the second half of GetKey, unlike ideaId, which returns the IdeaId cell as
                // text.
                return MyConvert.ToLong(Key[0], 0L);
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string pause
        {
            get
            {
                // The Pause cell is passed as-is to CommonTypeManager.GetPauseDesc, which produces
                // the status text shown in the grid.
                return CommonTypeManager.GetPauseDesc(this[SEMSeniorHotspotEditor.Pause]);
            }
        }

        /// <summary>
        /// 投放模式
        /// </summary>
        public string showmode
        {
            get
            {
                // The ShowMode cell is cast to int and then to EShowMode so that its ToDesc text
                // is shown; showMode, further down, returns the same cell's raw value instead.
                return ((Prilarix.HuiChuan.Common.EShowMode)(int)this[SEMSeniorHotspotEditor.ShowMode]).ToDesc();
            }
        }

        /// <summary>
        /// 创意状态
        /// </summary>
        public string state
        {
            get
            {
                // A nullable int keeps a missing cell apart from a real status value, so that only
                // a missing cell shows "-".
                int? state = null;
                object obj = this[SEMSeniorHotspotEditor.State];
                // Only a null cell leaves state unset; any other value is converted by
                // MyConvert.ToInt with 0 as its second argument.
                if (obj != null)
                {
                    state = MyConvert.ToInt(obj, 0);
                }
                if (state != null)
                {
                    // The number is cast to EIdeaStatus and shown through ToDesc; the cast accepts
                    // any int, so a number outside the enum still goes through ToDesc.
                    return ((Prilarix.HuiChuan.Common.EIdeaStatus)state.Value).ToDesc();
                } 
                // Reached only when the State cell is null.
                return "-";
            }
        }

        /// <summary>
        /// 拒绝原因
        /// </summary>
        public string negativereason
        {
            get
            {
                // The rejection reason is read straight from the cell with ToString, without the
                // "-" fallback that the account, plan and group names use.
                return this[SEMSeniorHotspotEditor.NegativeReason].ToString();
            }
        }

        /// <summary>
        /// 创意
        /// </summary>
        public string ideaId
        {
            get
            {
                // Text of the IdeaId cell; the numeric ideaid property takes the number from
                // Key[0] instead.
                return this[SEMSeniorHotspotEditor.IdeaId].ToString();
            }
        }

        /// <summary>
        /// show_mode
        /// </summary>
        public string showMode
        {
            get
            {
                // Raw text of the same ShowMode cell that showmode converts to a description, so
                // both views of that cell are available.
                return this[SEMSeniorHotspotEditor.ShowMode].ToString();
            }
        }

        /// <summary>
        /// style
        /// </summary>
        public string style
        {
            get
            {
                // The style cell's value as text; this and the content getters below all call
                // ToString on the cell directly.
                return this[SEMSeniorHotspotEditor.Style].ToString();
            }
        }

        /// <summary>
        /// style_type
        /// </summary>
        public string styleType
        {
            get
            {
                // Raw style_type value as text, with no enum mapping, unlike showmode and state.
                return this[SEMSeniorHotspotEditor.StyleType].ToString();
            }
        }

        /// <summary>
        /// title
        /// </summary>
        public string title
        {
            get
            {
                // Creative title as stored in the Title cell.
                return this[SEMSeniorHotspotEditor.Title].ToString();
            }
        }

        /// <summary>
        /// desctext
        /// </summary>
        public string desctext
        {
            get
            {
                // Description text as stored in the Desctext cell.
                return this[SEMSeniorHotspotEditor.Desctext].ToString();
            }
        }

        /// <summary>
        /// showurl
        /// </summary>
        public string showurl
        {
            get
            {
                // Display URL as stored, with no formatting or checks applied.
                return this[SEMSeniorHotspotEditor.Showurl].ToString();
            }
        }

        /// <summary>
        /// targeturl
        /// </summary>
        public string targeturl
        {
            get
            {
                // Target URL as stored, returned the same way as showurl.
                return this[SEMSeniorHotspotEditor.Targeturl].ToString();
            }
        }

        /// <summary>
        /// tag1h1
        /// </summary>
        public string tag1h1
        {
            get
            {
                // tag1h1, tag2h1 and tag3h1 each return one tag cell as raw text, in the same
                // pattern.
                return this[SEMSeniorHotspotEditor.Tag1h1].ToString();
            }
        }

        /// <summary>
        /// tag2_h1
        /// </summary>
        public string tag2h1
        {
            get
            {
                // Second tag field, read from Tag2h1.
                return this[SEMSeniorHotspotEditor.Tag2h1].ToString();
            }
        }

        /// <summary>
        /// tag3_h1
        /// </summary>
        public string tag3h1
        {
            get
            {
                // Third tag field, read from Tag3h1.
                return this[SEMSeniorHotspotEditor.Tag3h1].ToString();
            }
        }

        /// <summary>
        /// subpathtext_1_1
        /// </summary>
        public string subpathtext_1_1
        {
            get
            {
                // Sub-path group 1 has three text cells (_1_1 to _1_3) and one URL (subpathurl_1);
                // groups 2 and 3 repeat this layout with their own columns.
                return this[SEMSeniorHotspotEditor.Subpathtext_1_1].ToString();
            }
        }

        /// <summary>
        /// subpathtext_1_2
        /// </summary>
        public string subpathtext_1_2
        {
            get
            {
                return this[SEMSeniorHotspotEditor.Subpathtext_1_2].ToString();
            }
        }

        /// <summary>
        /// subpathtext_1_3
        /// </summary>
        public string subpathtext_1_3
        {
            get
            {
                return this[SEMSeniorHotspotEditor.Subpathtext_1_3].ToString();
            }
        }

        /// <summary>
        /// subpathurl_1
        /// </summary>
        public string subpathurl_1
        {
            get
            {
                // Link for sub-path group 1, paired with the three subpathtext_1_* texts above.
                return this[SEMSeniorHotspotEditor.Subpathurl_1].ToString();
            }
        }

        /// <summary>
        /// subpathtext_2_1
        /// </summary>
        public string subpathtext_2_1
        {
            get
            {
                // Sub-path group 2 begins here, with the same three-texts-plus-URL shape as group
                // 1.
                return this[SEMSeniorHotspotEditor.Subpathtext_2_1].ToString();
            }
        }

        /// <summary>
        /// subpathtext_2_2
        /// </summary>
        public string subpathtext_2_2
        {
            get
            {
                return this[SEMSeniorHotspotEditor.Subpathtext_2_2].ToString();
            }
        }

        /// <summary>
        /// subpathtext_2_3
        /// </summary>
        public string subpathtext_2_3
        {
            get
            {
                return this[SEMSeniorHotspotEditor.Subpathtext_2_3].ToString();
            }
        }

        /// <summary>
        /// subpathurl_2
        /// </summary>
        public string subpathurl_2
        {
            get
            {
                // Link for sub-path group 2.
                return this[SEMSeniorHotspotEditor.Subpathurl_2].ToString();
            }
        }

        /// <summary>
        /// subpathtext_3_1
        /// </summary>
        public string subpathtext_3_1
        {
            get
            {
                // Sub-path group 3 begins here, the last of the three groups.
                return this[SEMSeniorHotspotEditor.Subpathtext_3_1].ToString();
            }
        }

        /// <summary>
        /// subpathtext_3_2
        /// </summary>
        public string subpathtext_3_2
        {
            get
            {
                return this[SEMSeniorHotspotEditor.Subpathtext_3_2].ToString();
            }
        }

        /// <summary>
        /// subpathtext_3_3
        /// </summary>
        public string subpathtext_3_3
        {
            get
            {
                return this[SEMSeniorHotspotEditor.Subpathtext_3_3].ToString();
            }
        }

        /// <summary>
        /// subpathurl_3
        /// </summary>
        public string subpathurl_3
        {
            get
            {
                // Link for sub-path group 3.
                return this[SEMSeniorHotspotEditor.Subpathurl_3].ToString();
            }
        }

        /// <summary>
        /// picimg
        /// </summary>
        public string picimg
        {
            get
            {
                // Image value of the creative, returned as the cell's text.
                return this[SEMSeniorHotspotEditor.Picimg].ToString();
            }
        }

        /// <summary>
        /// 展现
        /// </summary>
        public string display
        {
            get
            {
                // Report metrics start here and read IdeaReportStatis columns rather than the
                // editor columns above; counts such as impressions are formatted with
                // DisplayHelper.Long.
                return DisplayHelper.Long(this[IdeaReportStatis.Display]);
            }
        }

        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            get
            {
                // The click count is formatted like display.
                return DisplayHelper.Long(this[IdeaReportStatis.Click]);
            }
        }

        /// <summary>
        /// 花费
        /// </summary>
        public string cost
        {
            get
            {
                // Spend uses DisplayHelper.Double, the format this class uses for money amounts
                // and averages.
                return DisplayHelper.Double(this[IdeaReportStatis.Cost]);
            }
        }

        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            get
            {
                // Rates use DisplayHelper.DoublePercent; the value is read already computed, and
                // this getter only formats it.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CTR]);
            }
        }

        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cpc
        {
            get
            {
                // Average cost per click, read as stored and formatted with DisplayHelper.Double
                // like cost.
                return DisplayHelper.Double(this[IdeaReportStatis.CPC]);
            }
        }

        /// <summary>
        /// 平均千次展现价格
        /// </summary>
        public string cpm
        {
            get
            {
                // Average cost per thousand impressions, formatted the same way as cpc.
                return DisplayHelper.Double(this[IdeaReportStatis.CPM]);
            }
        }

        /// <summary>
        /// 深度关联数（已归因,推广计划转化目标为应用下载（点击））
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // Deep-binding conversions are a count, so they use DisplayHelper.Long.
                return DisplayHelper.Long(this[IdeaReportStatis.DeepBindingConversion]);
            }
        }

        /// <summary>
        /// 关联转化数（已归因,转化目标为激活）
        /// </summary>
        public string bindingconversion
        {
            get
            {
                // Binding conversions are formatted as a count as well.
                return DisplayHelper.Long(this[IdeaReportStatis.BindingConversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为创建订单）
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                // Each *_conversion property from here to other_conversion formats one attributed
                // conversion count with DisplayHelper.Long; only the column and the goal in its
                // summary tell them apart.
                return DisplayHelper.Long(this[IdeaReportStatis.DownloadCreate_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为应用下载（完成））
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Downloaded_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为激活）
        /// </summary>
        public string activate_conversion
        {
            get
            {
                // Activation conversion count, read from its own column.
                return DisplayHelper.Long(this[IdeaReportStatis.Activate_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为完成注册（H5））
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistrationApi_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为加入购物车（H5））
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AddToCartApi_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为完成下单）
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.PurchaseApi_conversion]);
            }
        }

        /// <summary>
        /// 次日留存数
        /// </summary>
        public string retained_conversion
        {
            get
            {
                // Next-day retention count, formatted as a count like the conversions around it.
                return DisplayHelper.Long(this[IdeaReportStatis.Retained_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为浏览商品）
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.ViewContent_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为搜索）
        /// </summary>
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Search_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为表单提交）
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.FormSubmit_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为拨打电话）
        /// </summary>
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Phone_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为应用下载（点击））
        /// </summary>
        public string download_conversion
        {
            get
            {
                // Click-download conversion count, separate from the downloaded_conversion
                // completion count above.
                return DisplayHelper.Long(this[IdeaReportStatis.Download_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为加入购物车）
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AddToCart_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为加入收藏夹）
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AddToWishlist_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为开始结算）
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.InitiateCheckout_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为购买）
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Purchase_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为完成注册）
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistration_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为咨询）
        /// </summary>
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Consult_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为其他）
        /// </summary>
        public string other_conversion
        {
            get
            {
                // Conversions for goals not covered by the other columns, still formatted as a
                // count.
                return DisplayHelper.Long(this[IdeaReportStatis.Other_conversion]);
            }
        }

        /// <summary>
        /// 转化数（已归因,推广计划转化目标为DEEPLINK直达）
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // The DEEPLINK count uses the Scheme_schemeNum column rather than a _conversion
                // name but is formatted the same way.
                return DisplayHelper.Long(this[IdeaReportStatis.Scheme_schemeNum]);
            }
        }

        /// <summary>
        /// 附加创意-拨打电话点击次数（应用安装包推广）
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                // The attach-creative phone clicks and form submits are both counts, so they use
                // DisplayHelper.Long.
                return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_phoneClick]);
            }
        }

        /// <summary>
        /// 附加创意-表单提交数（应用安装包推广）
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                // Form submissions from the attached creative, formatted as a count.
                return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// SevenDayConsume（SevenDayConsume为热力推广、SEM推广、元素推广的近7天实际消耗，非当天实时数据，存在延时）
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // Seven-day spend is formatted with DisplayHelper.Long, while cost and amount use
                // DisplayHelper.Double.
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConsume]);
            }
        }

        /// <summary>
        /// SevenDayConversion（SevenDayConversion为热力推广、SEM推广、元素推广的近7天转化数，非当天实时数据，存在延时）
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                // Seven-day conversions, formatted as a count.
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConversion]);
            }
        }

        /// <summary>
        /// SevenDayCostState
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                // This state value is passed through DisplayHelper.Long like the counts, so it is
                // shown as a number, not as a description.
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayCostState]);
            }
        }

        /// <summary>
        /// SevenDayDeepConversion
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                // Seven-day deep conversions, formatted as a count.
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayDeepConversion]);
            }
        }

        /// <summary>
        /// DayCostState（DayCostState为热力推广、SEM推广、元素推广的当天实时花费状态，非实际消耗）
        /// </summary>
        public string daycoststate
        {
            get
            {
                // The same-day cost state is also shown as a number through DisplayHelper.Long.
                return DisplayHelper.Long(this[IdeaReportStatis.DayCostState]);
            }
        }

        /// <summary>
        /// AcceptAmount
        /// </summary>
        public string acceptamount
        {
            get
            {
                // AcceptAmount is formatted with DisplayHelper.Double, like the other money
                // values.
                return DisplayHelper.Double(this[IdeaReportStatis.AcceptAmount]);
            }
        }

        /// <summary>
        /// 投放状态（PaidState为信息流推广计划的投放状态）
        /// </summary>
        public string paidstate
        {
            get
            {
                // The paid state is shown as a number through DisplayHelper.Long rather than
                // mapped to text.
                return DisplayHelper.Long(this[IdeaReportStatis.PaidState]);
            }
        }

        /// <summary>
        /// 实际消费（Amount为信息流推广计划的实际消费，非分钟级数据，延时）
        /// </summary>
        public string amount
        {
            get
            {
                // Actual spend is formatted with DisplayHelper.Double.
                return DisplayHelper.Double(this[IdeaReportStatis.Amount]);
            }
        }

        /// <summary>
        /// 预算消耗进度（PaidRate为信息流推广计划的预算消耗进度）
        /// </summary>
        public string paidrate
        {
            get
            {
                // Budget progress is formatted with DisplayHelper.Double, not DoublePercent, so
                // the stored value is shown without percent formatting.
                return DisplayHelper.Double(this[IdeaReportStatis.PaidRate]);
            }
        }

        /// <summary>
        /// 视频有效播放量（实际的视频播放起点）
        /// </summary>
        public string video_playnum
        {
            get
            {
                // Video play counts from here to video_p100playnum are formatted with
                // DisplayHelper.Long.
                return DisplayHelper.Long(this[IdeaReportStatis.Video_playNum]);
            }
        }

        /// <summary>
        /// 视频有效播放量（播放时间大于等于5秒或播放时间大于等于50%或完成视频3秒播放量）
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                // Effective plays, per the summary's rule, are a count.
                return DisplayHelper.Long(this[IdeaReportStatis.Video_effectPlayNum]);
            }
        }

        /// <summary>
        /// 视频25%播放进度数
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                // The progress counts for 25, 50, 75, 90 and 100 percent share one pattern and
                // differ only in their column.
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p25PlayNum]);
            }
        }

        /// <summary>
        /// 视频50%播放进度数
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p50PlayNum]);
            }
        }

        /// <summary>
        /// 视频75%播放进度数
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p75PlayNum]);
            }
        }

        /// <summary>
        /// 视频90%播放进度数
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p90PlayNum]);
            }
        }

        /// <summary>
        /// 视频100%播放进度数， -1表示无数据
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                // The summary marks -1 as no data; the value goes to DisplayHelper.Long like any
                // other count, so how -1 is shown depends on that helper alone.
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p100PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放页面停留时长大于等于3秒的转化率
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // Rate of views staying at least 3 seconds, formatted as a percent.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// 关联转化率（关联转化数/点击量*100%）
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // From here each goal has a _cvr rate formatted with DoublePercent and a _cpa cost
                // formatted with Double; per the summary's formula, 20 conversions over 400 clicks
                // is 5%, but the getter only formats the stored value.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.BindingCvr]);
            }
        }

        /// <summary>
        /// 关联转化成本（花费/激活量）
        /// </summary>
        public string bindingcpa
        {
            get
            {
                // Cost per binding conversion, formatted as money; per the summary, 100 spent over
                // 20 activations would be 5.
                return DisplayHelper.Double(this[IdeaReportStatis.BindingCpa]);
            }
        }

        /// <summary>
        /// 深度转化率（深度转化数/点击量*100%）
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                // Deep conversion rate, formatted with DoublePercent.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.DeepBindingCvr]);
            }
        }

        /// <summary>
        /// 深度转化成本（花费/激活量）
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                // Deep conversion cost, formatted with Double.
                return DisplayHelper.Double(this[IdeaReportStatis.DeepBindingCpa]);
            }
        }

        /// <summary>
        /// 提交订单转化率（转化数/点击量*100%）
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                // Order-creation conversion rate, the first of the goal-specific cvr/cpa pairs.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.DownloadCreate_cvr]);
            }
        }

        /// <summary>
        /// 提交订单转化成本（花费/转化数）
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.DownloadCreate_cpa]);
            }
        }

        /// <summary>
        /// 下载应用（完成）转化率（转化数/点击量*100%）
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                // Completed-download rate; its cost pair follows.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Downloaded_cvr]);
            }
        }

        /// <summary>
        /// 下载应用（完成）转化成本（花费/转化数）
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Downloaded_cpa]);
            }
        }

        /// <summary>
        /// 激活应用（首次打开）转化率（转化数/点击量*100%）
        /// </summary>
        public string activate_cvr
        {
            get
            {
                // Activation rate and cost follow the same pair pattern.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Activate_cvr]);
            }
        }

        /// <summary>
        /// 激活应用（首次打开）转化成本（花费/转化数）
        /// </summary>
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Activate_cpa]);
            }
        }

        /// <summary>
        /// 完成注册转化率（转化数/点击量*100%）
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                // Registration rate read from the CompleteRegistrationApi columns, separate from
                // the completeregistration pair further down.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistrationApi_cvr]);
            }
        }

        /// <summary>
        /// 完成注册转化成本（花费/转化数）
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistrationApi_cpa]);
            }
        }

        /// <summary>
        /// 加入购物车转化率（转化数/点击量*100%）
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                // Add-to-cart rate from the AddToCartApi columns, separate from the addtocart pair
                // below.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCartApi_cvr]);
            }
        }

        /// <summary>
        /// 加入购物车转化成本（花费/转化数）
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AddToCartApi_cpa]);
            }
        }

        /// <summary>
        /// 提交订单转化率（转化数/点击量*100%）
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                // Purchase rate from the PurchaseApi columns.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.PurchaseApi_cvr]);
            }
        }

        /// <summary>
        /// 提交订单转化成本（花费/转化数）
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.PurchaseApi_cpa]);
            }
        }

        /// <summary>
        /// 次日留存转化率（次日留存/点击量*100%）
        /// </summary>
        public string retained_cvr
        {
            get
            {
                // Next-day retention rate, computed per the summary as retained count over clicks.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Retained_cvr]);
            }
        }

        /// <summary>
        /// 次日留存转化成本（花费/转化数）
        /// </summary>
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Retained_cpa]);
            }
        }

        /// <summary>
        /// 浏览商品转化率（转化数/点击量*100%）
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                // Product-view rate, with its cost pair next.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.ViewContent_cvr]);
            }
        }

        /// <summary>
        /// 浏览商品转化成本（花费/转化数）
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.ViewContent_cpa]);
            }
        }

        /// <summary>
        /// 搜索转化率（转化数/点击量*100%）
        /// </summary>
        public string search_cvr
        {
            get
            {
                // Search rate, with its cost pair next.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Search_cvr]);
            }
        }

        /// <summary>
        /// 搜索转化成本（花费/转化数）
        /// </summary>
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Search_cpa]);
            }
        }

        /// <summary>
        /// 表单提交转化率（转化数/点击量*100%）
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                // Form-submit rate, with its cost pair next.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.FormSubmit_cvr]);
            }
        }

        /// <summary>
        /// 表单提交转化成本（花费/转化数）
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.FormSubmit_cpa]);
            }
        }

        /// <summary>
        /// 拨打电话转化率（转化数/点击量*100%）
        /// </summary>
        public string phone_cvr
        {
            get
            {
                // Phone-call rate, with its cost pair next.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Phone_cvr]);
            }
        }

        /// <summary>
        /// 拨打电话转化成本（花费/转化数）
        /// </summary>
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Phone_cpa]);
            }
        }

        /// <summary>
        /// 应用下载（点击）转化率（转化数/点击量*100%）
        /// </summary>
        public string download_cvr
        {
            get
            {
                // Click-download rate, with its cost pair next.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Download_cvr]);
            }
        }

        /// <summary>
        /// 应用下载（点击）转化成本（花费/转化数）
        /// </summary>
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Download_cpa]);
            }
        }

        /// <summary>
        /// 加入购物车转化率（转化数/点击量*100%）
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                // Add-to-cart rate from the AddToCart columns.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCart_cvr]);
            }
        }

        /// <summary>
        /// 加入购物车转化成本（花费/转化数）
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AddToCart_cpa]);
            }
        }

        /// <summary>
        /// 加入收藏夹转化率（转化数/点击量*100%）
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                // Add-to-wishlist rate, with its cost pair next.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToWishlist_cvr]);
            }
        }

        /// <summary>
        /// 加入收藏夹转化成本（花费/转化数）
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AddToWishlist_cpa]);
            }
        }

        /// <summary>
        /// 开始结算转化率（转化数/点击量*100%）
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                // Checkout-start rate, with its cost pair next.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.InitiateCheckout_cvr]);
            }
        }

        /// <summary>
        /// 开始结算转化成本（花费/转化数）
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.InitiateCheckout_cpa]);
            }
        }

        /// <summary>
        /// 购买转化率（转化数/点击量*100%）
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                // Purchase rate from the Purchase columns.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Purchase_cvr]);
            }
        }

        /// <summary>
        /// 购买转化成本（花费/转化数）
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Purchase_cpa]);
            }
        }

        /// <summary>
        /// 完成注册转化率（转化数/点击量*100%）
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                // Registration rate from the CompleteRegistration columns.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistration_cvr]);
            }
        }

        /// <summary>
        /// 完成注册转化成本（花费/转化数）
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistration_cpa]);
            }
        }

        /// <summary>
        /// 咨询转化率（转化数/点击量*100%）
        /// </summary>
        public string consult_cvr
        {
            get
            {
                // Consultation rate, with its cost pair next.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Consult_cvr]);
            }
        }

        /// <summary>
        /// 咨询转化成本（花费/转化数）
        /// </summary>
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Consult_cpa]);
            }
        }

        /// <summary>
        /// 其他转化率（转化数/点击量*100%）
        /// </summary>
        public string other_cvr
        {
            get
            {
                // Rate for other goals, with its cost pair next.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Other_cvr]);
            }
        }

        /// <summary>
        /// 其他转化成本（花费/转化数）
        /// </summary>
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// DEEPLINK转化率（转化数/点击量*100%）
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                // DEEPLINK rate, with its cost pair next.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Scheme_cvr]);
            }
        }

        /// <summary>
        /// DEEPLINK转化成本（花费/转化数）
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Scheme_cpa]);
            }
        }

        /// <summary>
        /// 7日转化率（SevenDayConversion/点击量*100%）（SevenDayCvr为热力推广、SEM推广、元素推广的近7天转化率）
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // Seven-day rate, formatted with DoublePercent like the other cvr values.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayCvr]);
            }
        }

        /// <summary>
        /// 7日转化成本（SevenDayCpa为热力推广、SEM推广、元素推广的近7天转化成本）
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                // Seven-day cost, formatted with Double.
                return DisplayHelper.Double(this[IdeaReportStatis.SevenDayCpa]);
            }
        }

        /// <summary>
        /// SevenDayDeepCvr
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                // Seven-day deep rate and cost follow the same pair pattern.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayDeepCvr]);
            }
        }

        /// <summary>
        /// SevenDayDeepCpa
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.SevenDayDeepCpa]);
            }
        }

        /// <summary>
        /// 视频有效播放量转化率(视频有效播放量/视频播放量)
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // Effective-play rate relative to all plays, formatted as a percent.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_effectPlayCvr]);
            }
        }

        /// <summary>
        /// 视频有效播放量转化成本(花费/视频有效播放量)
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                // Cost per effective play, formatted as money.
                return DisplayHelper.Double(this[IdeaReportStatis.Video_effectPlayCpa]);
            }
        }

        /// <summary>
        /// 视频完成3秒播放率(完成视频3秒播放量/视频播放量)，视频播放量为0时值为0
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                // Per the summary, the 3-second completion rate is 0 when there were no plays, so
                // a zero-play row shows a 0 percent rather than a blank.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_finishPlayCvr]);
            }
        }

        /// <summary>
        /// 视频完成3秒播放成本(花费/完成视频3秒播放量)
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                // Cost per 3-second completed play, formatted with Double.
                return DisplayHelper.Double(this[IdeaReportStatis.Video_finishPlayCpa]);
            }
        }

        /// <summary>
        /// 附加创意-拨打电话点击率
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // Phone click rate of the attached creative, formatted as a percent.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }

        /// <summary>
        /// 附加创意-表单提交转化率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                // Form-submit rate of the attached creative, formatted as a percent, which closes
                // the list of report columns.
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_formCtr]);
            }
        }
    }
}
