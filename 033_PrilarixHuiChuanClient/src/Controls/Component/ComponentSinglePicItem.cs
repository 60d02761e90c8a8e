/*
 * Wraps one row of single-image sub-component data for a grid, exposing each column as a read-only
 * property that reads a cell from the base indexer by a column constant and turns it into display
 * text or a number. Identity comes from two places: the account ID from DBIndex and the
 * sub-component ID parsed from Key[0], and GetKey joins them into the row key. Text columns fall
 * back to "--" and ID columns to 0 when the cell's Value is null, while enum columns are mapped to
 * their descriptions. The report metrics at the end pass their cells to DisplayHelper.Long, Double
 * or DoublePercent depending on whether the column is a count, an amount or a rate. No property
 * caches anything, so every read goes back to the underlying cell.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// 单图子组件列表项
    /// </summary>
    public class ComponentSinglePicItem : ExGridDataItem
    {
        /// <summary>
        /// 行主键：账户ID与子组件ID
        /// </summary>
        public override string GetKey()
        {
            // The key is the decimal text of accountid followed directly by that of ideaid, with
            // no separator, so account 12 and sub-component 345 give "12345". ideaid is parsed
            // from Key[0] rather than read from the componentid column, so the second half of the
            // key depends on that first key part being numeric.
            return accountid.ToString() + "" + ideaid.ToString();
        }

        /// <summary>
        /// 加载告错信息
        /// </summary>
        public string localstatus
        {
            // Builds one line of text per locally recorded error code, or returns an empty string
            // when no errors are stored.
            get
            {
                // AppendLine puts each message on its own line, so whenever at least one message
                // is added the result ends with a line break.
                var sb = new StringBuilder();

                // The LocalStatus cell is cast to string and deserialized into a list of
                // LocalStatusModel entries, each of which supplies an ErrorCode for the lookup
                // below.
                List<LocalStatusModel> models = ((string)base[Data.V3.HuiChuan.ComponentSinglePicEditor.LocalStatus]).Deserialize<List<LocalStatusModel>>();
                // A null list and an empty list both skip the loop, leaving the builder empty so
                // the property returns an empty string.
                if (models != null && models.Count > 0)
                {
                    // Entries are visited in stored order, so messages keep that order, and a code
                    // stored twice produces two identical lines.
                    for (int i = 0; i < models.Count; i++)
                    {
                        // Each code is resolved through ErrorManager for the HuiChuan platform
                        // with an empty third argument; two stored codes therefore yield two
                        // message lines, each followed by a newline.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, models[i].ErrorCode, ""));
                    }
                }
                // The joined messages are returned as a single string, suitable for a tooltip or
                // multi-line cell.
                return sb.ToString();
            }
        }

        /// <summary>
        /// 标签
        /// </summary>
        public int tag
        {
            // The EditorTag cell is cast straight to int with no null test, unlike the
            // neighbouring getters, so this property has no placeholder for a missing value.
            get { return (int)base[Data.V3.HuiChuan.ComponentSinglePicEditor.EditorTag]; }
        }

        /// <summary>
        ///账户ID
        /// </summary>
        public long accountid { get { return DBIndex.ID; } }

        /// <summary>
        ///账户名称
        /// </summary>
        public string accountname
        {
            // Returns the stored account name as text, or "--" when the cell holds nothing.
            get
            {
                // The name is read through an Account column constant rather than a sub-component
                // one, so this single indexer serves columns belonging to several entities:
                // account, plan, group and sub-component.
                var temp = base[Data.V3.HuiChuan.Account.AccountName];
                // Only a null Value triggers the placeholder; any non-null value is returned
                // through ToString unchanged.
                if (temp.Value != null)
                    return temp.ToString();
                // "--" is the placeholder this class uses for every missing text column.
                return "--";
            }
        }

        /// <summary>
        /// 子组件ID
        /// </summary>
        public long componentid
        {
            // Returns the sub-component ID column as a long; a null cell gives 0, and ToLong is
            // also passed 0 as its fallback, so 0 covers both a missing and an unconvertible
            // value.
            get
            {
                // This column is read independently of ideaid, which the row key uses; the two IDs
                // come from different places and are never compared in this class.
                var temp = base[Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentID];
                // The null test runs before conversion so a missing cell returns 0 without calling
                // ToLong.
                if (temp.Value != null)
                    return temp.ToLong(0);
                // 0 is the value callers see when the row carries no sub-component ID.
                return 0;
            }
        }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long planid
        {
            // Returns the plan ID, with 0 for a missing or unconvertible cell, following the same
            // pattern as componentid.
            get
            {
                // The plan ID is read through the PlanList column constant, while the plan name
                // below uses PlanEditor, so the two plan columns come from different column sets.
                var temp = base[Data.V3.HuiChuan.PlanList.PlanId];
                // A null Value short-circuits to 0; otherwise the cell is converted with 0 as
                // fallback.
                if (temp.Value != null)
                    return temp.ToLong(0);
                // 0 marks a row with no plan ID.
                return 0;
            }
        }

        /// <summary>
        /// 计划名称
        /// </summary>
        public string planname
        {
            // Returns the plan name as text, or "--" when absent.
            get
            {
                // The name is looked up through the PlanEditor column constant.
                var temp = base[Data.V3.HuiChuan.PlanEditor.PlanName];
                // Any non-null value is shown through ToString as is.
                if (temp.Value != null)
                    return temp.ToString();
                // Missing plan names show the shared "--" placeholder.
                return "--";
            }
        }

        /// <summary>
        /// 投放目标
        /// </summary>
        public string objectivetype
        {
            // Maps the stored objective type number to the EObjType description, or "--" when the
            // cell is null.
            get
            {
                // The nullable int records whether the cell held anything, separating "no value"
                // from a converted value of 0.
                int? value = null;

                // The objective type is read through a GroupEditor column, so it belongs to the
                // group level of the row.
                var temp = base[Data.V3.HuiChuan.GroupEditor.ObjectiveType];
                // Only a non-null cell sets the nullable; unlike status, this check does not test
                // for DBNull.Value.
                if (temp.Value != null)
                {
                    // ToInt is given 0 as fallback, so a non-numeric value becomes 0 and is then
                    // described as EObjType 0.
                    value = temp.ToInt(0);
                }
                // HasValue is true exactly when the null test above passed, so this branch mirrors
                // that test.
                if (value.HasValue)
                {
                    // The integer is cast to EObjType and ToDesc produces the display text; a
                    // stored 2, for example, shows the description of the enum member with value
                    // 2.
                    return ((EObjType)value.Value).ToDesc();
                }
                // Reached only when the cell was null, giving the "--" placeholder.
                return "--";
            }
        }

        /// <summary>
        /// 组ID
        /// </summary>
        public long groupid
        {
            // Returns the group ID, with 0 for a missing or unconvertible cell.
            get
            {
                // Read through the GroupList column constant, while the group name and pause flags
                // use GroupEditor constants.
                var temp = base[Data.V3.HuiChuan.GroupList.GroupId];
                // A null Value returns 0 before any conversion.
                if (temp.Value != null)
                    return temp.ToLong(0);
                // 0 marks a row with no group ID.
                return 0;
            }
        }
        /// <summary>
        /// 组名称
        /// </summary>
        public string groupname
        {
            // Returns the group name as text, or "--" when absent.
            get
            {
                // The group name comes from a GroupEditor column.
                var temp = base[Data.V3.HuiChuan.GroupEditor.GroupName];
                // Any non-null value is returned through ToString.
                if (temp.Value != null)
                    return temp.ToString();
                // Missing group names show "--".
                return "--";
            }
        }

        /// <summary>
        /// 子组件（素材）ID
        /// </summary>
        public long ideaid
        {
            // The sub-component ID used in the row key is taken from the first element of Key, not
            // from a data column.
            get
            {
                // MyConvert.ToLong is passed 0 as fallback, so a first key element that is not a
                // number yields 0 and GetKey then ends in "0".
                return MyConvert.ToLong(Key[0], 0);
            }
        }

        /// <summary>
        /// 素材URL,图片地址
        /// </summary>
        public string imageurl
        {
            // Returns the image address as text, or "--" when the cell is null.
            get
            {
                // The image address is read from the sub-component editor columns.
                var temp = base[Data.V3.HuiChuan.ComponentSinglePicEditor.ImageUrl];
                // A non-null value is returned exactly as ToString renders it.
                if (temp.Value != null)
                    return temp.ToString();
                // Missing addresses show "--" rather than an empty string.
                return "--";
            }
        }

        /// <summary>
        /// 子组件投放层级
        /// </summary>
        public string componentlevel
        {
            // Describes the binding level of the sub-component: the level text alone for account
            // level, an empty string for no level, and otherwise the number of bound IDs followed
            // by the level text.
            get
            {
                // The level is stored as a number in the ComponentLevel cell.
                var temp = base[Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentLevel];
                // A null level cell skips all formatting and returns "--".
                if (temp.Value != null)
                {
                    // The number is cast to EComponentBindLevel; ToInt's 0 fallback makes a
                    // non-numeric value count as level 0.
                    var level = (EComponentBindLevel)temp.ToInt(0);
                    // The raw bindings text from componentbindings is deserialized into a list of
                    // IDs, with an empty list passed as the default; when that cell is null, the
                    // text handed over here is "--".
                    var bindings = componentbindings.Deserialize<List<long>>(new List<long>());
                    // Account level ignores the ID count and shows only the level's attached text.
                    if (level == EComponentBindLevel.Account)
                        return level.GetAttachBinderData();
                    else if (level == EComponentBindLevel.None)
                    {
                        // Level None displays as an empty string, which differs from the "--" used
                        // for a null cell.
                        return "";
                    }

                    // For every other level the count comes first: three bound IDs at a level
                    // whose attached text is "X" produce "3X".
                    return string.Format("{0}{1}", bindings.Count, level.GetAttachBinderData());
                }

                // Reached only when the level cell was null.
                return "--";
            }
        }

        /// <summary>
        /// 子组件Level对应id集合
        /// </summary>
        public string componentbindings
        {
            // Returns the raw bindings text that componentlevel deserializes into a list of IDs,
            // or "--" when the cell is null.
            get
            {
                // The bindings column holds the IDs linked to the sub-component at its binding
                // level, stored as serialized text.
                var temp = base[Data.V3.HuiChuan.ComponentSinglePicEditor.ComponentBindings];
                // Any non-null value is passed through ToString without parsing here; parsing
                // happens in componentlevel.
                if (temp.Value != null)
                    return temp.ToString();
                // The "--" placeholder is also what componentlevel receives for deserialization
                // when no bindings are stored.
                return "--";
            }
        }

        /// <summary>
        /// 子组件状态
        /// </summary>
        public string status
        {
            // Maps the stored status number to the EComponentStatus description, or "--" when the
            // cell is null or DBNull.
            get
            {
                // The nullable separates an absent status from a status of 0.
                int? value = null;
                // Status is read from the sub-component editor columns.
                var temp = base[Data.V3.HuiChuan.ComponentSinglePicEditor.Status];
                // Both a null Value and DBNull.Value count as missing, so a database null shows
                // "--" instead of being converted.
                if (temp.Value != null && !temp.Value.Equals(DBNull.Value))
                {
                    // The cell is cast to string before ToInt, so the status is parsed from its
                    // text form with 0 as fallback; text that is not a number becomes status 0.
                    value = ((string)temp).ToInt(0);
                }
                // HasValue is true only when the test above found a real value.
                if (value.HasValue)
                {
                    // The number is cast to EComponentStatus and ToDesc gives the displayed text.
                    return ((EComponentStatus)value.Value).ToDesc();
                }
                // Returned for missing or database-null status cells.
                return "--";
            }
        }
        /// <summary>
        /// Text for the sub-component's own pause state, while vpause below reports the group's.
        /// </summary>
        public string pause
        {
            // The raw Pause cell is handed to CommonTypeManager.GetPauseDesc without a null check
            // or conversion here, so the description depends entirely on that helper.
            get { return CommonTypeManager.GetPauseDesc(base[Data.V3.HuiChuan.ComponentSinglePicEditor.Pause]); }
        }


        /// <summary>
        /// 组是否暂停
        /// </summary>
        public bool vpause
        {
            // True only when the group-level pause cell converts to exactly 1; any other number,
            // or a value ToInt turns into 0, gives false.
            get
            {
                // This reads the GroupEditor pause column, not the sub-component's own Pause
                // column used by pause.
                var temp = base[Data.V3.HuiChuan.GroupEditor.Pause];
                // The cast to object makes the call bind to a ToInt that takes object, rather than
                // a member of the cell's own type, with 0 as fallback; a stored 1 gives true and a
                // stored 0 or 2 gives false.
                return (((object)temp).ToInt(0) == 1);
            }
        }
        #region
        ///<summary>
        ///展示数
        ///</summary>
        public string display => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Display]);
        ///<summary>
        ///点击数
        ///</summary>
        public string click => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Click]);
        ///<summary>
        ///消耗
        ///</summary>
        public string cost => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.Cost]);
        ///<summary>
        ///点击率
        ///</summary>
        public string ctr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.CTR]);
        ///<summary>
        ///点击均价
        ///</summary>
        public string cpc => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.CPC]);
        ///<summary>
        ///千展均价
        ///</summary>
        public string cpm => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.CPM]);
        ///<summary>
        ///深度转化总数
        ///</summary>
        public string deepbindingconversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.DeepBindingConversion]);
        ///<summary>
        ///转化量
        ///</summary>
        public string bindingconversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.BindingConversion]);
        ///<summary>
        ///应用创建成功归因(子组件)
        ///</summary>
        public string downloadcreate_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.DownloadCreate_conversion]);
        ///<summary>
        ///应用下载开始归因(子组件)
        ///</summary>
        public string downloaded_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Downloaded_conversion]);
        ///<summary>
        ///激活归因(子组件)
        ///</summary>
        public string activate_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Activate_conversion]);
        ///<summary>
        ///注册归因(子组件)
        ///</summary>
        public string completeregistrationapi_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistrationApi_conversion]);
        ///<summary>
        ///加入购物车事件归因(子组件)
        ///</summary>
        public string addtocartapi_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.AddToCartApi_conversion]);
        ///<summary>
        ///购买事件归因(子组件)
        ///</summary>
        public string purchaseapi_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.PurchaseApi_conversion]);
        ///<summary>
        ///次留数(子组件)
        ///</summary>
        public string retained_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Retained_conversion]);
        ///<summary>
        ///查看内容页(子组件)
        ///</summary>
        public string viewcontent_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.ViewContent_conversion]);
        ///<summary>
        ///搜索触发归因(子组件)
        ///</summary>
        public string search_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Search_conversion]);
        ///<summary>
        ///表单提交归因(子组件)
        ///</summary>
        public string formsubmit_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.FormSubmit_conversion]);
        ///<summary>
        ///电话拨打归因(子组件)
        ///</summary>
        public string phone_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Phone_conversion]);
        ///<summary>
        ///下载应用(子组件)
        ///</summary>
        public string download_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Download_conversion]);
        ///<summary>
        ///加入购物车归因(子组件)
        ///</summary>
        public string addtocart_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.AddToCart_conversion]);
        ///<summary>
        ///加到愿望清单(子组件)
        ///</summary>
        public string addtowishlist_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.AddToWishlist_conversion]);
        ///<summary>
        ///提交订单归因(子组件)
        ///</summary>
        public string initiatecheckout_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.InitiateCheckout_conversion]);
        ///<summary>
        ///购买归因(子组件)
        ///</summary>
        public string purchase_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Purchase_conversion]);
        ///<summary>
        ///完成注册(子组件)
        ///</summary>
        public string completeregistration_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistration_conversion]);
        ///<summary>
        ///咨询归因(子组件)
        ///</summary>
        public string consult_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Consult_conversion]);
        ///<summary>
        ///其他归因(子组件)
        ///</summary>
        public string other_conversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Other_conversion]);
        ///<summary>
        ///落地页(子组件)
        ///</summary>
        public string scheme_schemenum => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Scheme_schemeNum]);
        ///<summary>
        ///拨打电话(子组件)
        ///</summary>
        public string attachcreative_phoneclick => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_phoneClick]);
        ///<summary>
        ///表单提交量(子组件)
        ///</summary>
        public string attachcreative_formsubmit => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_formSubmit]);
        ///<summary>
        ///7日激活消耗
        ///</summary>
        public string sevendayconsume => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.SevenDayConsume]);
        ///<summary>
        ///7日激活转化量
        ///</summary>
        public string sevendayconversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.SevenDayConversion]);
        ///<summary>
        ///7日激活结算方式
        ///</summary>
        public string sevendaycoststate => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.SevenDayCostState]);
        ///<summary>
        ///7日激活转化量(包括深度转化)
        ///</summary>
        public string sevendaydeepconversion => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.SevenDayDeepConversion]);
        ///<summary>
        ///消耗结算方式
        ///</summary>
        public string daycoststate => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.DayCostState]);
        ///<summary>
        ///恶意流量过滤扣费(点击量级)
        ///</summary>
        public string acceptamount => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.AcceptAmount]);
        ///<summary>
        ///扣费状态
        ///</summary>
        public string paidstate => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.PaidState]);
        ///<summary>
        ///最终有效扣费
        ///</summary>
        public string amount => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.Amount]);
        ///<summary>
        ///扣费比值
        ///</summary>
        public string paidrate => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.PaidRate]);
        ///<summary>
        ///视频播放数
        ///</summary>
        public string video_playnum => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Video_playNum]);
        ///<summary>
        ///有效播放数
        ///</summary>
        public string video_effectplaynum => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Video_effectPlayNum]);
        ///<summary>
        ///25%进度播放数
        ///</summary>
        public string video_p25playnum => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Video_p25PlayNum]);
        ///<summary>
        ///50%进度播放数
        ///</summary>
        public string video_p50playnum => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Video_p50PlayNum]);
        ///<summary>
        ///75%进度播放数
        ///</summary>
        public string video_p75playnum => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Video_p75PlayNum]);
        ///<summary>
        ///90%进度播放数
        ///</summary>
        public string video_p90playnum => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Video_p90PlayNum]);
        ///<summary>
        ///100%进度播放数
        ///</summary>
        public string video_p100playnum => DisplayHelper.Long(base[Data.V3.HuiChuan.IdeaReportStatis.Video_p100PlayNum]);
        ///<summary>
        ///视频互动率
        ///</summary>
        public string video_viewtimecvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.Video_viewTimeCvr]);
        ///<summary>
        ///转化率
        ///</summary>
        public string bindingcvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.BindingCvr]);
        ///<summary>
        ///转化成本
        ///</summary>
        public string bindingcpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.BindingCpa]);
        ///<summary>
        ///深度转化率
        ///</summary>
        public string deepbindingcvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.DeepBindingCvr]);
        ///<summary>
        ///深度转化成本
        ///</summary>
        public string deepbindingcpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.DeepBindingCpa]);
        ///<summary>
        ///应用创建（子组件）
        ///</summary>
        public string downloadcreate_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.DownloadCreate_cvr]);
        ///<summary>
        ///应用创建（子组件）
        ///</summary>
        public string downloadcreate_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.DownloadCreate_cpa]);
        ///<summary>
        ///应用下载(子组件)
        ///</summary>
        public string downloaded_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.Downloaded_cvr]);
        ///<summary>
        ///应用下载(子组件)
        ///</summary>
        public string downloaded_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.Downloaded_cpa]);
        ///<summary>
        ///激活(子组件)
        ///</summary>
        public string activate_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.Activate_cvr]);
        ///<summary>
        ///激活(子组件)
        ///</summary>
        public string activate_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.Activate_cpa]);
        ///<summary>
        ///注册转化率(子组件)
        ///</summary>
        public string completeregistrationapi_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cvr]);
        ///<summary>
        ///注册转化成本(子组件)
        ///</summary>
        public string completeregistrationapi_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistrationApi_cpa]);
        ///<summary>
        ///加入购物车事件转化率(子组件)
        ///</summary>
        public string addtocartapi_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.AddToCartApi_cvr]);
        ///<summary>
        ///加入购物车事件成本(子组件)
        ///</summary>
        public string addtocartapi_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.AddToCartApi_cpa]);
        ///<summary>
        ///购买事件转化率(子组件)
        ///</summary>
        public string purchaseapi_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.PurchaseApi_cvr]);
        ///<summary>
        ///购买转化成本(子组件)
        ///</summary>
        public string purchaseapi_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.PurchaseApi_cpa]);
        ///<summary>
        ///次留转化率(子组件)
        ///</summary>
        public string retained_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.Retained_cvr]);
        ///<summary>
        ///次留转化成本(子组件)
        ///</summary>
        public string retained_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.Retained_cpa]);
        ///<summary>
        ///查看内容页
        ///</summary>
        public string viewcontent_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.ViewContent_cvr]);
        ///<summary>
        ///查看内容页
        ///</summary>
        public string viewcontent_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.ViewContent_cpa]);
        ///<summary>
        ///搜索触发归因(子组件)
        ///</summary>
        public string search_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.Search_cvr]);
        ///<summary>
        ///搜索触发归因(子组件)
        ///</summary>
        public string search_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.Search_cpa]);
        ///<summary>
        ///表单提交转化率(子组件)
        ///</summary>
        public string formsubmit_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.FormSubmit_cvr]);
        ///<summary>
        ///表单提交转化成本(子组件)
        ///</summary>
        public string formsubmit_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.FormSubmit_cpa]);
        ///<summary>
        ///电话拨打转化率(子组件)
        ///</summary>
        public string phone_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.Phone_cvr]);
        ///<summary>
        ///电话拨打转化成本(子组件)
        ///</summary>
        public string phone_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.Phone_cpa]);
        ///<summary>
        ///下载应用（子组件）
        ///</summary>
        public string download_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.Download_cvr]);
        ///<summary>
        ///下载应用（子组件）
        ///</summary>
        public string download_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.Download_cpa]);
        ///<summary>
        ///加入购物车转化率(子组件)
        ///</summary>
        public string addtocart_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.AddToCart_cvr]);
        ///<summary>
        ///加入购物车成本(子组件)
        ///</summary>
        public string addtocart_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.AddToCart_cpa]);
        ///<summary>
        ///加到愿望清单(子组件)
        ///</summary>
        public string addtowishlist_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.AddToWishlist_cvr]);
        ///<summary>
        ///加到愿望清单(子组件)
        ///</summary>
        public string addtowishlist_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.AddToWishlist_cpa]);
        ///<summary>
        ///提交订单转化率(子组件)
        ///</summary>
        public string initiatecheckout_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.InitiateCheckout_cvr]);
        ///<summary>
        ///提交订单成本(子组件)
        ///</summary>
        public string initiatecheckout_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.InitiateCheckout_cpa]);
        ///<summary>
        ///购买转化率(子组件)
        ///</summary>
        public string purchase_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.Purchase_cvr]);
        ///<summary>
        ///购买转化成本(子组件)
        ///</summary>
        public string purchase_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.Purchase_cpa]);
        ///<summary>
        ///完成注册转化率(子组件)
        ///</summary>
        public string completeregistration_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistration_cvr]);
        ///<summary>
        ///完成注册成本(子组件)
        ///</summary>
        public string completeregistration_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.CompleteRegistration_cpa]);
        ///<summary>
        ///咨询转化率(子组件)
        ///</summary>
        public string consult_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.Consult_cvr]);
        ///<summary>
        ///咨询转化成本(子组件)
        ///</summary>
        public string consult_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.Consult_cpa]);
        ///<summary>
        ///其他转化率(子组件)
        ///</summary>
        public string other_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.Other_cvr]);
        ///<summary>
        ///其他转化成本(子组件)
        ///</summary>
        public string other_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.Other_cpa]);
        ///<summary>
        ///落地页(子组件)
        ///</summary>
        public string scheme_cvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.Scheme_cvr]);
        ///<summary>
        ///落地页(子组件)
        ///</summary>
        public string scheme_cpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.Scheme_cpa]);
        ///<summary>
        ///7日激活转化率
        ///</summary>
        public string sevendaycvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.SevenDayCvr]);
        ///<summary>
        ///7日激活转化成本
        ///</summary>
        public string sevendaycpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.SevenDayCpa]);
        ///<summary>
        ///7日激活(包含深度转化)转化率
        ///</summary>
        public string sevendaydeepcvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.SevenDayDeepCvr]);
        ///<summary>
        ///7日激活(包含深度转化)转化成本
        ///</summary>
        public string sevendaydeepcpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.SevenDayDeepCpa]);
        ///<summary>
        ///有效播放率
        ///</summary>
        public string video_effectplaycvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.Video_effectPlayCvr]);
        ///<summary>
        ///有效播放成本
        ///</summary>
        public string video_effectplaycpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.Video_effectPlayCpa]);
        ///<summary>
        ///完播率
        ///</summary>
        public string video_finishplaycvr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.Video_finishPlayCvr]);
        ///<summary>
        ///完播成本
        ///</summary>
        public string video_finishplaycpa => DisplayHelper.Double(base[Data.V3.HuiChuan.IdeaReportStatis.Video_finishPlayCpa]);
        ///<summary>
        ///拨打电话(子组件)
        ///</summary>
        public string attachcreative_phonectr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_phoneCtr]);
        ///<summary>
        ///表单提交率(子组件)
        ///</summary>
        public string attachcreative_formctr => DisplayHelper.DoublePercent(base[Data.V3.HuiChuan.IdeaReportStatis.AttachCreative_formCtr]);

        #endregion
    }
}
