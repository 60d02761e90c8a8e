/*
 * Presents one creative as a grid row, exposing each displayed column as a read-only string or
 * number property. Every getter reads the row's current cell through the inherited indexer, using
 * column descriptors from the editor, account, plan, group and report tables. Nothing is cached,
 * so values follow the underlying row. Identity comes from the base DBIndex and Key rather than
 * from columns, and GetKey joins the two into the row key. Status cells become text through
 * ErrorManager, CommonTypeManager and enum descriptions, while report cells go through
 * DisplayHelper as counts, amounts or percentages.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Text;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// 安卓高级创意 DataItem
    /// </summary>
    public class SEMSeniorAndroidItem : ExGridDataItem
    {
        #region 基础

        /// <summary>
        /// 行唯一Key
        /// </summary>
        public override string GetKey()
        {
            // The key joins the account id from DBIndex with the idea id from Key[0]. An idea id
            // that repeats under two accounts therefore still yields two distinct keys: account
            // 1001 with idea 55 gives "1001_55", and account 1002 with idea 55 gives "1002_55".
            // Both parts come from base members rather than editable columns, so the key stays the
            // same when displayed cells change.
            return accountid.ToString() + "_" + ideaid.ToString();
        }

        /// <summary>
        /// 本地状态[修复状态]
        /// </summary>
        public string localstatus
        {
            get
            {
                // Lines are gathered in one builder so that the local error messages and the
                // repeat message end up in a single multi-line text. When nothing is appended, the
                // property returns an empty string, never null.
                StringBuilder sb = new StringBuilder();
                // The LocalStatus column holds a JSON list of LocalStatusModel. Each ErrorCode is
                // turned into one message line through ErrorManager for the BelnoDex platform.
                var list = MyJson.Deserialize<List<LocalStatusModel>>((string)this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.LocalStatus]);
                // A null or empty list adds no lines. A row with no local errors then shows only
                // the repeat message, or an empty string when RepeatTag is 0.
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // AppendLine adds a line break after every message, including the last.
                        // Two error codes plus a repeat tag therefore give three lines, each
                        // ending in a newline, with the messages in the same order as the
                        // deserialized list.
                        sb.AppendLine(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.BelnoDex, list[i].ErrorCode));
                    }
                }
                // repeattag returns null when the RepeatTag cell is 0, and IsNullOrEmpty filters
                // that out. A repeat message, when present, is always the last line after the
                // error-code lines.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 重复标记
        /// </summary>
        public string repeattag
        {
            get
            {
                // A RepeatTag of 0 means no repeat and makes the getter return null. Any other
                // value becomes an error code below.
                if ((int)this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.RepeatTag] != 0)
                {
                    // The same cell is read again as a long and looked up through ErrorManager for
                    // the BelnoDex platform. This is the same lookup that localstatus uses for
                    // each code in its JSON list, so both kinds of message share one text source.
                    return ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.BelnoDex, (long)this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.RepeatTag]);
                }
                return null;
            }
        }

        /// <summary>
        /// 行编辑操作标记
        /// </summary>
        public int tag
        {
            get
            {
                // The EditorTag cell is converted by a direct int cast. There is no fallback
                // branch here like the one in the id and name getters below.
                return (int)this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.EditorTag];
            }
        }
        /// <summary>
        /// 账户ID
        /// </summary>
        public Int64 accountid
        {
            get
            {
                // The account id comes from the row's database index rather than from a column,
                // and GetKey uses it as the first part of the row key.
                return base.DBIndex.ID;
            }
        }
        /// <summary>
        /// 账户名
        /// </summary>
        public string accountname
        {
            get
            {
                var val = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                // The test is on the wrapped Value, not on the cell wrapper. An empty account-name
                // cell therefore takes the else branch and shows as an empty string.
                if (val.Value != null)
                {
                    // Only reached when the cell holds a value, so the wrapper's ToString produces
                    // the displayed account name.
                    return val.ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 计划ID
        /// </summary>
        public Int64 planid
        {
            get
            {
                // The plan id is read from the plan list columns, while planname below reads the
                // plan editor columns. Both must be present in the row's data for the two to
                // agree.
                var val = this[Prilarix.Data.V3.HuiChuan.PlanList.PlanId];
                if (val.Value != null)
                {
                    // An empty PlanId cell returns 0 without converting. Otherwise
                    // MyConvert.ToLong is called with 0 as its second argument, so 0 is what
                    // callers see for a row with no plan id.
                    return MyConvert.ToLong(val, 0);
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// 计划名称
        /// </summary>
        public string planname
        {
            get
            {
                object val = this[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName];
                // The cell is held as object, and only a null reference takes the empty-string
                // branch. The test is on the wrapper itself, not on its Value as in accountname.
                if (val != null)
                {
                    return val.ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 单元ID
        /// </summary>
        public long groupid
        {
            get
            {
                // The group id comes from the GroupList columns, while groupname below reads the
                // GroupEditor columns.
                var val = this[Prilarix.Data.V3.HuiChuan.GroupList.GroupId];
                if (val.Value != null)
                {
                    // Same pattern as planid: an empty GroupId cell gives 0 directly, and
                    // otherwise the conversion gets 0 as its second argument.
                    return MyConvert.ToLong(val, 0);
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// 单元名称
        /// </summary>
        public string groupname
        {
            get
            {
                object val = this[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName];
                // Uses the same null-reference test as planname, so the empty-string branch runs
                // only when the indexer result itself is null.
                if (val != null)
                {
                    return val.ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 创意ID
        /// </summary>
        public long ideaid
        {
            get
            {
                // The numeric idea id is the first key part, converted with 0 as the second
                // argument. It is distinct from the IdeaId column read by ideaId below. The two
                // properties differ only in letter case but come from different sources, and
                // GetKey uses this one.
                return MyConvert.ToLong(base.Key[0], 0);
            }
        }
        /// <summary>
        /// 暂停原因
        /// </summary>
        public string pause
        {
            get
            {

                // The raw Pause cell is passed on unconverted; the description logic lives
                // entirely in CommonTypeManager.
                var val = this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.Pause];

                // GetPauseDesc turns the raw cell into the displayed pause reason. No null or
                // empty check is done here, so that method receives whatever the cell holds.
                string pause = CommonTypeManager.GetPauseDesc(val);

                return pause;
            }
        }
        /// <summary>
        /// 创意样式
        /// </summary>
        public string showmode
        {
            get
            {
                // The ShowMode cell is read as an int and reinterpreted as EShowMode, and ToDesc
                // turns the enum value into display text. C# enum casts do not check range, so an
                // int with no matching member is still cast before ToDesc sees it.
                return ((EShowMode)(int)this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.ShowMode]).ToDesc();
            }
        }
        /// <summary>
        /// 推广状态
        /// </summary>
        public string state
        {
            get
            {
                // The nullable keeps an empty State cell apart from a stored 0. An empty cell
                // returns an empty string, while a stored 0 is described as member 0 of
                // EIdeaStatus. A cell holding 2, for example, is converted to 2 and then described
                // as ((EIdeaStatus)2).
                int? state = null;
                var val = this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.State];
                if (val.Value != null)
                {
                    // MyConvert.ToInt gets 0 as its second argument, so once the cell has a value
                    // the state always has a number to describe.
                    state = MyConvert.ToInt(val, 0);
                }
                if (state.HasValue)
                {
                    // EIdeaStatus resolves through the using alias at the top of the file to the
                    // Prilarix.HuiChuan.Common enum. This avoids any other type of the same name
                    // among the imported namespaces.
                    return ((EIdeaStatus)state).ToDesc();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 拒绝理由
        /// </summary>
        public string negativereason
        {
            get
            {
                // The text columns from here on return the cell's ToString directly. They have no
                // empty-value branch like accountname, planname and groupname, so how an empty
                // cell looks is decided by the wrapper's ToString.
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.NegativeReason].ToString();
            }
        }

        /// <summary>
        /// 现有ID
        /// </summary>
        public string ideaId
        {
            get
            {
                // Reads the IdeaId column as text. The numeric idea id used in GetKey comes from
                // Key[0] through ideaid instead.
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.IdeaId].ToString();
            }
        }

        /// <summary>
        /// 生效样式
        /// </summary>
        public string style
        {
            get
            {
                // Style and StyleType are separate columns of the editor table and are read
                // independently; this getter does not combine them.
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.Style].ToString();
            }
        }

        /// <summary>
        /// 创意类型
        /// </summary>
        public string styleType
        {
            get
            {
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.StyleType].ToString();
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string title
        {
            get
            {
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.Title].ToString();
            }
        }

        /// <summary>
        /// 应用描述
        /// </summary>
        public string appdesc
        {
            get
            {
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.AppDesc].ToString();
            }
        }

        /// <summary>
        /// 展现URL
        /// </summary>
        public string showurl
        {
            get
            {
                // The display URL and the target URL below are shown exactly as stored. No URL
                // parsing or formatting happens in either getter.
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.Showurl].ToString();
            }
        }

        /// <summary>
        /// 到达URL
        /// </summary>
        public string targeturl
        {
            get
            {
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.Targeturl].ToString();
            }
        }

        /// <summary>
        /// 应用包名
        /// </summary>
        public string appid
        {
            get
            {
                // The app package name, the store id and the app name below are independent editor
                // columns, each returned as its own text.
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.Appid].ToString();
            }
        }

        /// <summary>
        /// 应用商店包ID
        /// </summary>
        public string channelid
        {
            get
            {
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.Channelid].ToString();
            }
        }

        /// <summary>
        /// 应用名称
        /// </summary>
        public string appname
        {
            get
            {
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.Appname].ToString();
            }
        }

        /// <summary>
        /// 应用图片
        /// </summary>
        public string apppic
        {
            get
            {
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.Apppic].ToString();
            }
        }

        /// <summary>
        /// 下载URL
        /// </summary>
        public string appdownloadurl
        {
            get
            {
                // Link-type app fields, namely download URL, privacy link and permission link, are
                // returned as raw cell text like the rest of this region.
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.Appdownloadurl].ToString();
            }
        }

        /// <summary>
        /// 应用版本名称
        /// </summary>
        public string appversionname
        {
            get
            {
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.Appversionname].ToString();
            }
        }

        /// <summary>
        /// 开发人员
        /// </summary>
        public string appdeveloper
        {
            get
            {
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.Appdeveloper].ToString();
            }
        }

        /// <summary>
        /// 隐私链接
        /// </summary>
        public string appprivacy
        {
            get
            {
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.Appprivacy].ToString();
            }
        }

        /// <summary>
        /// 权限链接
        /// </summary>
        public string apppermission
        {
            get
            {
                return this[Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor.Apppermission].ToString();
            }
        }

        #endregion 基础


        #region 报表 - 原始数据

        /// <summary>
        /// 展现
        /// </summary>
        public string display
        {
            get
            {
                // Report counts are cast to a nullable Int64, so a row without report data can
                // pass a missing value on to DisplayHelper.Long. That helper decides how empty and
                // numeric values are shown.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Display]);
            }
        }

        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            get
            {
                // Clicks use the same nullable count path as display, so a click cell is formatted
                // exactly like a display cell.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Click]);
            }
        }

        /// <summary>
        /// 消费
        /// </summary>
        public string cost
        {
            get
            {
                // Cost is read as a nullable double and formatted by DisplayHelper.Double. CPC,
                // CPM and every property below whose name ends in cpa take this same path.
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Cost]);
            }
        }

        /// <summary>
        /// CTR
        /// </summary>
        public string ctr
        {
            get
            {
                // Rates go through DoublePercent instead, so the stored value is shown as a
                // percentage. Every property below whose name ends in cvr or ctr follows this
                // path.
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CTR]);
            }
        }

        /// <summary>
        /// CPC
        /// </summary>
        public string cpc
        {
            get
            {
                // CPC is formatted as a plain amount like cost, not as a percentage like CTR.
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CPC]);
            }
        }

        /// <summary>
        /// CPM
        /// </summary>
        public string cpm
        {
            get
            {
                // CPM uses the same Double formatting as CPC and cost.
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CPM]);
            }
        }

        /// <summary>
        /// 深度下载完成量
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // Conversion counts from here on are passed through DisplayHelper.Long. Each
                // getter is tied to its own report column, even where two summaries read alike.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.DeepBindingConversion]);
            }
        }

        /// <summary>
        /// 下载完成量
        /// </summary>
        public string bindingconversion
        {
            get
            {
                // BindingConversion and Downloaded_conversion below carry the same summary text
                // but read different report columns. Each property must stay bound to its own
                // column.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.BindingConversion]);
            }
        }

        /// <summary>
        /// 下载开始量
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                // DownloadCreate_conversion and Download_conversion further down share a summary
                // but are separate columns, and each is formatted on its own.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.DownloadCreate_conversion]);
            }
        }

        /// <summary>
        /// 下载完成量
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Downloaded_conversion]);
            }
        }

        /// <summary>
        /// 激活量
        /// </summary>
        public string activate_conversion
        {
            get
            {
                // The activation count is a plain count cell with no derived logic; the activation
                // rate and cost are separate columns read in the next region.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Activate_conversion]);
            }
        }

        /// <summary>
        /// 进入量
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                // The Api-suffixed conversion counts read their own columns, separate from
                // CompleteRegistration_conversion, AddToCart_conversion and Purchase_conversion
                // further down. The two families are not summed or merged anywhere in this class.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistrationApi_conversion]);
            }
        }

        /// <summary>
        /// 注册量
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToCartApi_conversion]);
            }
        }

        /// <summary>
        /// 付费量
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                // PurchaseApi_conversion and Purchase_conversion are different columns. The
                // matching cvr and cpa properties also come in both forms.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.PurchaseApi_conversion]);
            }
        }

        /// <summary>
        /// 次日留存
        /// </summary>
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Retained_conversion]);
            }
        }

        /// <summary>
        /// 访问量
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.ViewContent_conversion]);
            }
        }

        /// <summary>
        /// 分享量
        /// </summary>
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Search_conversion]);
            }
        }

        /// <summary>
        /// 表单提交量
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                // FormSubmit_conversion and AttachCreative_formSubmit below share the same summary
                // but read different report columns.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.FormSubmit_conversion]);
            }
        }

        /// <summary>
        /// 一键拨号量
        /// </summary>
        public string phone_conversion
        {
            get
            {
                // Phone_conversion is separate from AttachCreative_phoneClick further down. Each
                // comes from its own column.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Phone_conversion]);
            }
        }

        /// <summary>
        /// 下载开始量
        /// </summary>
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Download_conversion]);
            }
        }

        /// <summary>
        /// 添加购物车
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToCart_conversion]);
            }
        }

        /// <summary>
        /// 添加购物车
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                // AddToWishlist_conversion carries the same summary as addtocart_conversion above,
                // but it reads its own column.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToWishlist_conversion]);
            }
        }
        /// <summary>
        /// 结算
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.InitiateCheckout_conversion]);
            }
        }
        /// <summary>
        /// 付款
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Purchase_conversion]);
            }
        }
        /// <summary>
        /// 进入量
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                // CompleteRegistration_conversion is separate from
                // CompleteRegistrationApi_conversion, although both summaries read alike.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistration_conversion]);
            }
        }
        /// <summary>
        /// 有效线索
        /// </summary>
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Consult_conversion]);
            }
        }
        /// <summary>
        /// 其他转化
        /// </summary>
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Other_conversion]);
            }
        }
        /// <summary>
        /// 点击Scheme URL拉起成功量/下游使用
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // The Scheme_schemeNum count is the base of the scheme rate and cost properties
                // near the end of the file, which read precomputed columns rather than deriving
                // from this one.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Scheme_schemeNum]);
            }
        }
        /// <summary>
        /// 电话点击量
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                // The attach-creative counts come from their own columns and sit apart from the
                // phone and form conversion counts above.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_phoneClick]);
            }
        }
        /// <summary>
        /// 表单提交量
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_formSubmit]);
            }
        }
        /// <summary>
        /// 7天回溯消耗
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // The seven-day figures are passed through DisplayHelper.Long, so they get count
                // formatting like the conversion counts.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayConsume]);
            }
        }
        /// <summary>
        /// 7天回溯转化量
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayConversion]);
            }
        }
        /// <summary>
        /// 按7天数据归因 消耗
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                // The seven-day and same-day cost-state figures are also read through the Long
                // path rather than the Double path used by cost.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayCostState]);
            }
        }
        /// <summary>
        /// 7天深度转化量
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayDeepConversion]);
            }
        }
        /// <summary>
        /// 按当天数据归因 消耗
        /// </summary>
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.DayCostState]);
            }
        }
        /// <summary>
        /// 验证码播放相关 接听总数
        /// </summary>
        public string acceptamount
        {
            get
            {
                // AcceptAmount and Amount go through the Double path, while PaidState between them
                // uses Long, so these related figures are formatted by different helpers.
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AcceptAmount]);
            }
        }
        /// <summary>
        /// 验证码播放相关 付费接听总数
        /// </summary>
        public string paidstate
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.PaidState]);
            }
        }
        /// <summary>
        /// 验证码播放相关 金额
        /// </summary>
        public string amount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Amount]);
            }
        }
        /// <summary>
        /// 验证码播放相关 付费接听率
        /// </summary>
        public string paidrate
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// 视频播放总数
        /// </summary>
        public string video_playnum
        {
            get
            {
                // Each video play count, including the 25, 50, 75, 90 and 100 percent marks, is
                // its own column. Nothing here relates one mark to another; each is shown as
                // stored.
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_playNum]);
            }
        }
        /// <summary>
        /// 有效播放
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_effectPlayNum]);
            }
        }
        /// <summary>
        /// 25%播放
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_p25PlayNum]);
            }
        }
        /// <summary>
        /// 50%播放
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_p50PlayNum]);
            }
        }
        /// <summary>
        /// 75%播放
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_p75PlayNum]);
            }
        }
        /// <summary>
        /// 90%播放
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_p90PlayNum]);
            }
        }
        /// <summary>
        /// 100%播放
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long((Int64?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// 完播率
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // The completion rate uses DoublePercent like the other rates. The video
                // effective-play and finish-play rate and cost columns near the end of the file
                // follow the same rule.
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// 下载完成率
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // Each conversion rate from here on is paired with a cost property that reads its
                // own precomputed column. Neither value is calculated from the counts above.
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.BindingCvr]);
            }
        }
        /// <summary>
        /// 下载完成成本
        /// </summary>
        public string bindingcpa
        {
            get
            {
                // BindingCpa and Downloaded_cpa share a summary but are separate columns, as are
                // BindingCvr and Downloaded_cvr.
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.BindingCpa]);
            }
        }
        /// <summary>
        /// 深度下载完成率
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.DeepBindingCvr]);
            }
        }
        /// <summary>
        /// 深度下载完成成本
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.DeepBindingCpa]);
            }
        }
        /// <summary>
        /// 下载开始率
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.DownloadCreate_cvr]);
            }
        }
        /// <summary>
        /// 下载开始成本
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.DownloadCreate_cpa]);
            }
        }
        /// <summary>
        /// 下载完成率
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Downloaded_cvr]);
            }
        }
        /// <summary>
        /// 下载完成成本
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Downloaded_cpa]);
            }
        }
        /// <summary>
        /// 激活率
        /// </summary>
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Activate_cvr]);
            }
        }
        /// <summary>
        /// 激活成本
        /// </summary>
        public string activate_cpa
        {
            get
            {
                // The activation cost comes straight from its column; it is not derived from cost
                // and activation count in this class.
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Activate_cpa]);
            }
        }
        /// <summary>
        /// 进入率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cvr]);
            }
        }
        /// <summary>
        /// 进入成本
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cpa]);
            }
        }
        /// <summary>
        /// 开启应用率
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToCartApi_cvr]);
            }
        }
        /// <summary>
        /// 开启应用成本
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                // AddToCartApi rate and cost are paired columns, kept separate from the AddToCart
                // pair further down.
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToCartApi_cpa]);
            }
        }
        /// <summary>
        /// 付费转化率
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.PurchaseApi_cvr]);
            }
        }
        /// <summary>
        /// 付费转化成本
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.PurchaseApi_cpa]);
            }
        }
        /// <summary>
        /// 广告变现ROI-人均
        /// </summary>
        public string retained_cvr
        {
            get
            {
                // Retained_cvr goes through DoublePercent and Retained_cpa through Double,
                // matching the cvr and cpa naming rather than their summaries.
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Retained_cvr]);
            }
        }
        /// <summary>
        /// 广告变现ROI-次日总和
        /// </summary>
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Retained_cpa]);
            }
        }
        /// <summary>
        /// 访问量
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.ViewContent_cvr]);
            }
        }
        /// <summary>
        /// 访问量成本
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.ViewContent_cpa]);
            }
        }
        /// <summary>
        /// 分享转化率
        /// </summary>
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Search_cvr]);
            }
        }
        /// <summary>
        /// 分享量成本
        /// </summary>
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Search_cpa]);
            }
        }
        /// <summary>
        /// 表单提交量
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                // The form-submit rate and cost read the FormSubmit columns, not the
                // AttachCreative form columns.
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.FormSubmit_cvr]);
            }
        }
        /// <summary>
        /// 表单提交成本
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.FormSubmit_cpa]);
            }
        }
        /// <summary>
        /// 一键拨号量
        /// </summary>
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Phone_cvr]);
            }
        }
        /// <summary>
        /// 一键拨号成本
        /// </summary>
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Phone_cpa]);
            }
        }
        /// <summary>
        /// 下载开始率
        /// </summary>
        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Download_cvr]);
            }
        }
        /// <summary>
        /// 下载开始成本
        /// </summary>
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Download_cpa]);
            }
        }
        /// <summary>
        /// 添加购物车率
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToCart_cvr]);
            }
        }
        /// <summary>
        /// 添加购物车成本
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToCart_cpa]);
            }
        }
        /// <summary>
        /// 添加购物车率
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                // The wishlist rate and cost read the AddToWishlist columns even though their
                // summaries match the add-to-cart pair above.
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToWishlist_cvr]);
            }
        }
        /// <summary>
        /// 添加购物车成本
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AddToWishlist_cpa]);
            }
        }
        /// <summary>
        /// 结算
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.InitiateCheckout_cvr]);
            }
        }
        /// <summary>
        /// 结算
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.InitiateCheckout_cpa]);
            }
        }
        /// <summary>
        /// 付款
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Purchase_cvr]);
            }
        }
        /// <summary>
        /// 付款
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Purchase_cpa]);
            }
        }
        /// <summary>
        /// 进入率
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistration_cvr]);
            }
        }
        /// <summary>
        /// 进入量率
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                // CompleteRegistration_cpa is a cost column and uses Double, like every other cpa
                // property.
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistration_cpa]);
            }
        }
        /// <summary>
        /// 有效线索
        /// </summary>
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Consult_cvr]);
            }
        }
        /// <summary>
        /// 有效线索
        /// </summary>
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Consult_cpa]);
            }
        }
        /// <summary>
        /// 其他转化
        /// </summary>
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Other_cvr]);
            }
        }
        /// <summary>
        /// 其他转化
        /// </summary>
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// scheme_成功量转化率，点击ctr的结果，如成功量点击率为80%，则转化率为0.8
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Scheme_cvr]);
            }
        }
        /// <summary>
        /// scheme_成功量转化成本,消耗/成功量
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                // The scheme cost is read as stored and formatted as an amount; no division
                // happens in this getter.
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Scheme_cpa]);
            }
        }

        /// <summary>
        /// 7天回溯转化率
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // The seven-day rate and cost properties follow the same cvr and cpa split as the
                // daily ones above.
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayCvr]);
            }
        }
        /// <summary>
        /// 7天回溯转化成本
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayCpa]);
            }
        }
        /// <summary>
        /// 7天回溯深度转化率
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayDeepCvr]);
            }
        }
        /// <summary>
        /// 7天回溯深度转化成本
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                // The seven-day deep cost, like the other cpa columns, is shown as an amount
                // through DisplayHelper.Double.
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// 有效播放率
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_effectPlayCvr]);
            }
        }
        /// <summary>
        /// 有效播放成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                // The video effective-play cost reads its own column and uses the same Double
                // formatting as the other costs.
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_effectPlayCpa]);
            }
        }
        /// <summary>
        /// 播放完成率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_finishPlayCvr]);
            }
        }
        /// <summary>
        /// 播放完成成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                // The video finish-play cost is likewise read from its own column and formatted
                // through DisplayHelper.Double.
                return DisplayHelper.Double((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// 电话点击率
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // The attach-creative rates end in ctr but take the same DoublePercent path as
                // every cvr column.
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }
        /// <summary>
        /// 表单点击率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                // The form click rate reads the AttachCreative_formCtr column and is formatted as
                // a percentage like the phone click rate above.
                return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_formCtr]);
            }
        }

        #endregion 报表 - 原始数据

    }
}
