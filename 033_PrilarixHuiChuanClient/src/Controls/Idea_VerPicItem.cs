/*
 * Wraps one row of a picture-creative grid and exposes each of its cells as a display-ready
 * property for binding. Every getter reads a column from the base indexer using a column constant
 * from the HuiChuan data classes, then turns it into text: names fall back to "-", enum codes go
 * through ToDesc, and report figures go through the Long, Double or DoublePercent extensions. Row
 * identity comes from DBIndex.ID and Key[0], which GetKey joins. Two getters do more: localstatus
 * turns a JSON list of error codes plus the repeat marker into message lines, and pic1img resolves
 * an image reference to a local path through BIdea, caching the last path found.
 */
using MFileItem = Prilarix.LanmeNia.MFileItem;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using QuaveNor.Common;
using QuaveNor.Feed.Lanmenia;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using CsvHelper;
using Prilarix.ExControl;
using System.Collections.Concurrent;
using QuaveNor.Ellanix;
using static Prilarix.Data.V3.HuiChuan;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Apart from _Pic1Img this class keeps no fields of its own. Every getter re-reads its cell
    /// through the base indexer on each call, so bound values track whatever the row holds at the
    /// moment the grid asks for them.
    /// </summary>
    public class Idea_VerPicItem : ExGridDataItem
    {
        /// <summary>
        /// Last local path produced by pic1img. It starts as null and is written only when an image
        /// lookup succeeds. It is returned as is when the picture cell is null, so a row whose cell
        /// becomes empty keeps showing the previously resolved path.
        /// </summary>
        private string _Pic1Img;

        #region 获取主键
        /// <summary>
        /// Joins the account id and the creative id with an underscore; for example, accountid 1001
        /// and ideaid 58 give "1001_58". Because the account is part of the key, two rows with the
        /// same creative id under different accounts still get different keys.
        /// </summary>
        public override string GetKey()
        {
            return this.accountid + "_" + this.ideaid;
        }
        #endregion

        #region Idea属性
        /// <summary>
        /// 账户id
        /// </summary>
        public long accountid
        {
            // Taken from the row's DBIndex rather than from a column, so this value does not
            // depend on any account column being present in the row.
            get { return this.DBIndex.ID; }
        }
        /// <summary>
        /// 账户名
        /// </summary>
        public string accountname
        {
            get
            {
                // Any non-null value is shown through ToString. A null cell yields the placeholder
                // below.
                object value = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (value != null)
                {
                    return value.ToString();
                }
                // "-" is the placeholder that the text getters in this class return for a missing
                // value, so the grid shows a dash instead of a blank cell.
                return "-";
            }
        }
        /// <summary>
        /// 推广计划id
        /// </summary>
        public long planid
        {
            get
            {
                // Unlike the text getters, the id getters return 0 rather than "-" for a null
                // cell, so 0 stands for a missing plan id.
                object value = this[PlanList.PlanId];
                if (value != null)
                {
                    return value.ToLong(0);
                }
                return 0;
            }
        }
        /// <summary>
        /// 推广计划名
        /// </summary>
        public string planname
        {
            get
            {
                // The plan name is read from the PlanEditor column set, while planid reads
                // PlanList. The two values come from different columns and are not checked against
                // each other.
                object value = this[PlanEditor.PlanName];
                if (value != null)
                {
                    return value.ToString();
                }
                return "-";
            }
        }
        /// <summary>
        /// 推广目的
        /// </summary>
        public string objectivetype
        {
            get
            {
                // The nullable int separates a missing cell from a present one. Once the cell is
                // non-null, value is always assigned, so the "-" branch is reached only when the
                // cell is null.
                int? value = null;
                object _value = this[Prilarix.Data.V3.HuiChuan.Group.ObjectiveType];
                if (_value != null)
                {
                    value = _value.ToInt(0);
                }
                if (value.HasValue)
                {
                    // Worked case: a cell holding 2 is converted to 2, cast to EObjectiveType, and
                    // shown as that member's ToDesc text. No range check is made before the cast.
                    return ((EObjectiveType)value).ToDesc();
                }
                return "-";
            }
        }
        /// <summary>
        /// 组id
        /// </summary>
        public long groupid
        {
            get
            {
                // Follows the same rule as planid: a null cell gives 0, and anything else goes
                // through ToLong.
                object value = this[Prilarix.Data.V3.HuiChuan.Group.GroupId];
                if (value != null)
                {
                    return value.ToLong(0);
                }
                return 0;
            }
        }
        /// <summary>
        /// 副标题
        /// </summary>
        public string subtitle
        {
            get
            {
                // Subtitle text from the Idea column set, with the usual "-" placeholder for a
                // null cell.
                object value = this[Prilarix.Data.V3.HuiChuan.Idea.SubTitle];
                if (value != null)
                {
                    return value.ToString();
                }
                return "-";
            }
        }
        /// <summary>
        /// 来源
        /// </summary>
        public string source
        {
            get
            {
                // Read from the IdeaVerPicEditor column set, which also supplies the editor tags,
                // status columns and picture reference below.
                object value = this[IdeaVerPicEditor.Source];
                if (value != null)
                {
                    return value.ToString();
                }
                return "-";
            }
        }
        /// <summary>
        /// 编辑标记
        /// </summary>
        public int editortag
        {
            get
            {
                // Unboxes the cell directly, with no null check. The column must therefore hold a
                // boxed int for every row: a null cell throws NullReferenceException, and a value
                // boxed as another type, such as long, throws InvalidCastException.
                return (int)this[IdeaVerPicEditor.EditorTag];
            }
        }
        /// <summary>
        /// 通用编辑标记
        /// </summary>
        public int commoneditortag
        {
            get
            {
                // Has the same precondition as editortag: the cell must hold a boxed int.
                return (int)this[IdeaVerPicEditor.CommonEditorTag];
            }
        }
        /// <summary>
        /// 本地状态
        /// </summary>
        public string localstatus
        {
            get
            {
                // Collects one line per message. AppendLine ends each line with a newline, so a
                // non-empty result always ends with a trailing newline.
                StringBuilder sb = new StringBuilder();
                // The LocalStatus cell is cast to string and parsed as a JSON array of
                // LocalStatusModel entries. Only each entry's ErrorCode is used here.
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>((string)this[IdeaVerPicEditor.LocalStatus]);
                // A null or empty list adds no lines, which leaves only the repeat message, if
                // there is one.
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Each error code is turned into a message for the Huichuan platform
                        // through ErrorManager, with an empty string as the last argument. Entries
                        // are written in list order.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Huichuan, list[i].ErrorCode, ""));
                    }
                }
                // The repeat message always comes last, after all error lines. For example, two
                // error entries plus a non-zero repeat marker give three lines.
                if (!string.IsNullOrEmpty(this.repeattag))
                {
                    sb.AppendLine(this.repeattag);
                }
                // An empty string means the row has no local error entries and no repeat marker.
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
                // A zero marker means there is nothing to report, and the getter returns null,
                // which localstatus skips. Any other marker value is looked up as an error code
                // for the Huichuan platform.
                if ((int)this[IdeaVerPicEditor.RepeatTag] != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.Huichuan, (long)this[IdeaVerPicEditor.RepeatTag], "");
                }
                return null;
            }
        }
        /// <summary>
        /// 组名
        /// </summary>
        public string groupname
        {
            get
            {
                // Group name from the GroupEditor column set, with the "-" placeholder for a null
                // cell.
                object value = this[GroupEditor.GroupName];
                if (value != null)
                {
                    return value.ToString();
                }
                return "-";
            }
        }
        /// <summary>
        /// 创意id
        /// </summary>
        public long ideaid
        {
            // The creative id is the first element of the row's Key, converted with ToLong. GetKey
            // relies on it, so changing how Key is filled also changes the row key.
            get { return this.Key[0].ToLong(0); }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string title
        {
            get
            {
                // Title from the IdeaList column set, with the "-" placeholder for a null cell.
                object value = this[IdeaList.Title];
                if (value != null)
                {
                    return value.ToString();
                }
                return "-";
            }
        }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string pic1img
        {
            get
            {
                // The cell holds an image reference, not a path. The reference is resolved
                // together with this row's accountid.
                object value = this[IdeaVerPicEditor.Pic1Img];
                if (value != null)
                {
                    // The lookup runs on every read of the property, so a grid that re-reads this
                    // column repeats the lookup each time.
                    MFileItem fileItem = Prilarix.HuiChuan.Bll.BIdea.GetImageFileItem(this.accountid,value.ToString());
                    // When the lookup finds nothing, the getter returns null at once and leaves
                    // _Pic1Img unchanged.
                    if(fileItem == null)
                    {
                        return null;
                    }
                    else 
                    {
                        // Stores the resolved full file path, so a later read with a null cell
                        // still returns it.
                        _Pic1Img = fileItem.FileFullFile;
                    }
                     
                }
                // Reached after a successful lookup, or directly when the cell is null. In the
                // second case the result is the last cached path, or null if no lookup has ever
                // succeeded.
                return _Pic1Img;
            }
        }
        /// <summary>
        /// 创意类型
        /// </summary>
        public string style
        {
            get
            {
                int? value = null;
                object _value = this[IdeaVerPicEditor.Style];
                if (_value != null)
                {
                    // Follows the same pattern as objectivetype: a non-null cell always produces a
                    // value, so "-" appears only for a null cell.
                    value = _value.ToInt(0);
                }
                if (value.HasValue)
                {
                    // Worked case: a cell holding 1 becomes (EIdeaStyle)1 and is shown through
                    // ToDesc.
                    return ((EIdeaStyle)value).ToDesc();
                }
                return "-";
            }
        }
        /// <summary>
        /// 操作状态
        /// </summary>
        public string state
        {
            get
            {
                int? value = null;
                object _value = this[IdeaVerPicEditor.State];
                if (_value != null)
                {
                    // Once the cell is non-null, value is always set, so the "-" branch is taken
                    // only for a null cell.
                    value = _value.ToInt(0);
                }
                if (value.HasValue)
                {
                    // The fully qualified name fixes which EIdeaStatus enum supplies the
                    // description text.
                    return ((Prilarix.HuiChuan.Common.EIdeaStatus)value).ToDesc();
                }
                return "-";
            }
        }
        /// <summary>
        /// 推广状态
        /// </summary>
        public string pause
        {
            get
            {
                // Passes the raw cell, null included, to CommonTypeManager.GetPauseDesc, which
                // decides the text. No "-" placeholder is applied here.
                return CommonTypeManager.GetPauseDesc(this[IdeaVerPicEditor.Pause]);
            }
        }
        /// <summary>
        /// 推广状态标记
        /// </summary>
        public bool vpause
        {
            get
            {
                // Reads the group's Pause column, not the IdeaVerPicEditor.Pause column that pause
                // shows, so the two properties can disagree. Only a converted value of 1 gives
                // true; every other converted value gives false.
                return this[Prilarix.Data.V3.HuiChuan.Group.Pause].ToInt(0) == 1 ? true : false;
            }
        }
        /// <summary>
        /// 显示
        /// </summary>
        public string display
        {
            get
            {
                // From here on, each report getter passes one IdeaReportConvertStatis cell
                // straight to a formatting extension, with no null check or placeholder of its
                // own. Long is used for counts and states, Double for amounts and some ratios, and
                // DoublePercent for click and conversion rates.
                return this[IdeaReportConvertStatis.Display].Long();
            }
        }
        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            get
            {
                return this[IdeaReportConvertStatis.Click].Long();
            }
        }
        /// <summary>
        /// 花费
        /// </summary>
        public string cost
        {
            get
            {
                // Money figures use Double; cpc and cpm below follow the same pattern.
                return this[IdeaReportConvertStatis.Cost].Double();
            }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            get
            {
                // The raw cell goes to DoublePercent unchanged. This getter does no scaling of its
                // own, so any conversion to a percentage happens inside that extension.
                return this[IdeaReportConvertStatis.CTR].DoublePercent();
            }
        }
        /// <summary>
        /// 平均点击花费
        /// </summary>
        public string cpc
        {
            get
            {
                return this[IdeaReportConvertStatis.CPC].Double();
            }
        }
        /// <summary>
        /// 平均千次展现花费
        /// </summary>
        public string cpm
        {
            get
            {
                // Uses Double like cost and cpc; the getter does no division itself.
                return this[IdeaReportConvertStatis.CPM].Double();
            }
        }
        /// <summary>
        /// 深度交互
        /// </summary>
        public string deepbindingconversion 
        {
            get
            {
                // Conversion counts start here. Each reads one column and formats it with Long.
                return this[IdeaReportConvertStatis.DeepBindingConversion].Long();
            }
        }
        /// <summary>
        /// 下载化激活
        /// </summary>
        public string bindingconversion
        {
            get
            {
                return this[IdeaReportConvertStatis.BindingConversion].Long();
            }
        }
        /// <summary>
        /// 激活（应用下载启动）
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.DownloadCreate_conversion].Long();
            }
        }
        /// <summary>
        /// 下载完成
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.Downloaded_conversion].Long();
            }
        }
        /// <summary>
        /// 应用激活后
        /// </summary>
        public string activate_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.Activate_conversion].Long();
            }
        }
        /// <summary>
        /// 完成注册
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.CompleteRegistrationApi_conversion].Long();
            }
        }
        /// <summary>
        /// 购物车
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.AddToCartApi_conversion].Long();
            }
        }
        /// <summary>
        /// 购物后
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.PurchaseApi_conversion].Long();
            }
        }
        /// <summary>
        /// 次日
        /// </summary>
        public string retained_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.Retained_conversion].Long();
            }
        }


        /// <summary>
        /// 查看内容
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                // The conversion counts continue with the same Long formatting; each property maps
                // to exactly one column.
                return this[IdeaReportConvertStatis.ViewContent_conversion].Long();
            }
        }
        /// <summary>
        /// 搜索
        /// </summary>
        public string search_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.Search_conversion].Long();
            }
        }
        /// <summary>
        /// 表单提交
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.FormSubmit_conversion].Long();
            }
        }
        /// <summary>
        /// 拨打电话
        /// </summary>
        public string phone_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.Phone_conversion].Long();
            }
        }

        /// <summary>
        /// 推广下载量
        /// </summary>
        public string download_conversion
        {
            get
            {
                // Another block of Long-formatted conversion counts, each backed by its own
                // column.
                return this[IdeaReportConvertStatis.Download_conversion].Long();
            }
        }
        /// <summary>
        /// 跳转到购物车页面量
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.AddToCart_conversion].Long();
            }
        }
        /// <summary>
        /// 添加到心愿单量
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.AddToWishlist_conversion].Long();
            }
        }
        /// <summary>
        /// 下单量
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.InitiateCheckout_conversion].Long();
            }
        }
        /// <summary>
        /// 成交量
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.Purchase_conversion].Long();
            }
        }
        /// <summary>
        /// 推广应用注册量
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.CompleteRegistration_conversion].Long();
            }
        }
        /// <summary>
        /// 点击咨询按钮数
        /// </summary>
        public string consult_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.Consult_conversion].Long();
            }
        }
        /// <summary>
        /// 其他类型转化数
        /// </summary>
        public string other_conversion
        {
            get
            {
                return this[IdeaReportConvertStatis.Other_conversion].Long();
            }
        }
        /// <summary>
        /// 深度交互转化数
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // Although its summary describes a conversion count, this getter reads the
                // Scheme_schemeNum column, and that column alone decides the figure.
                return this[IdeaReportConvertStatis.Scheme_schemeNum].Long();
            }
        }


        /// <summary>
        /// 电话直拨数
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                // Counts from attached creative actions, formatted with Long like the other
                // counts.
                return this[IdeaReportConvertStatis.AttachCreative_phoneClick].Long();
            }
        }
        /// <summary>
        /// 卡片表单提交行为数
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                return this[IdeaReportConvertStatis.AttachCreative_formSubmit].Long();
            }
        }

        /// <summary>
        /// 7日花费
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // Although this is a spend figure, it is formatted with Long rather than the
                // Double used for cost. The two spend columns therefore go through different
                // formatting extensions.
                return this[IdeaReportConvertStatis.SevenDayConsume].Long();
            }
        }
        /// <summary>
        /// 7日转化数
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                return this[IdeaReportConvertStatis.SevenDayConversion].Long();
            }
        }
        /// <summary>
        /// 7日成本状态
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                // Cost-state columns, here and for the daily state below, are formatted with Long,
                // the same way as counts.
                return this[IdeaReportConvertStatis.SevenDayCostState].Long();
            }
        }
        /// <summary>
        /// 7日深度转化
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                return this[IdeaReportConvertStatis.SevenDayDeepConversion].Long();
            }
        }
        /// <summary>
        /// 日成本状态
        /// </summary>
        public string daycoststate
        {
            get
            {
                return this[IdeaReportConvertStatis.DayCostState].Long();
            }
        }
        /// <summary>
        /// 信息流原生微信生态投放-广告接收的消耗
        /// </summary>
        public string acceptamount
        {
            get
            {
                // Amount columns use Double, the same format as cost.
                return this[IdeaReportConvertStatis.AcceptAmount].Double();
            }
        }
        /// <summary>
        /// 信息流原生微信生态投放-实际支付状态
        /// </summary>
        public string paidstate
        {
            get
            {
                // A state column, formatted with Long.
                return this[IdeaReportConvertStatis.PaidState].Long();
            }
        }
        /// <summary>
        /// 信息流原生微信生态投放-按coretype计算出来的分款项实际支付金额
        /// </summary>
        public string amount
        {
            get
            {
                return this[IdeaReportConvertStatis.Amount].Double();
            }
        }
        /// <summary>
        /// 信息流原生微信生态投放-实际支付比例
        /// </summary>
        public string paidrate
        {
            get
            {
                // This rate is formatted with Double, not DoublePercent, so it goes through the
                // same extension as money amounts rather than the click and conversion rates.
                return this[IdeaReportConvertStatis.PaidRate].Double();
            }
        }
        /// <summary>
        /// 穿山甲/微信视频-视频播放次数
        /// </summary>
        public string video_playnum
        {
            get
            {
                // Video play counts use Long; the quartile play counts below read one column each.
                return this[IdeaReportConvertStatis.Video_playNum].Long();
            }
        }
        /// <summary>
        /// 穿山甲/微信视频-视频有效播放次数
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                return this[IdeaReportConvertStatis.Video_effectPlayNum].Long();
            }
        }
        /// <summary>
        /// 穿山甲/微信视频播放-25%播放次数
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                return this[IdeaReportConvertStatis.Video_p25PlayNum].Long();
            }
        }
        /// <summary>
        /// 穿山甲/微信视频播放-50%播放次数
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                return this[IdeaReportConvertStatis.Video_p50PlayNum].Long();
            }
        }
        /// <summary>
        /// 穿山甲/微信视频播放-75%播放次数
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                return this[IdeaReportConvertStatis.Video_p75PlayNum].Long();
            }
        }
        /// <summary>
        /// 穿山甲/微信视频播放-90%播放次数
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                return this[IdeaReportConvertStatis.Video_p90PlayNum].Long();
            }
        }
        /// <summary>
        /// 穿山甲/微信视频完成播放次数
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                return this[IdeaReportConvertStatis.Video_p100PlayNum].Long();
            }
        }
        /// <summary>
        /// 穿山甲/微信视频-视频播播放时长
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // Despite its cvr-style name, this value is formatted with Double, not
                // DoublePercent.
                return this[IdeaReportConvertStatis.Video_viewTimeCvr].Double();
            }
        }
        /// <summary>
        /// 下载化-转化率
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // From here on, rates mostly come in pairs: each _cvr getter uses DoublePercent,
                // and the matching _cpa getter uses Double.
                return this[IdeaReportConvertStatis.BindingCvr].DoublePercent();
            }
        }
        /// <summary>
        /// 下载化-转化成本
        /// </summary>
        public string bindingcpa
        {
            get
            {
                return this[IdeaReportConvertStatis.BindingCpa].Double();
            }
        }
        /// <summary>
        /// 深度交互-转化率
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                return this[IdeaReportConvertStatis.DeepBindingCvr].DoublePercent();
            }
        }
        /// <summary>
        /// 深度交互-转化成本
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                return this[IdeaReportConvertStatis.DeepBindingCpa].Double();
            }
        }

        /// <summary>
        /// 应用激活（下载应用开启）-转化率
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                // Another cvr/cpa pair: the rate is formatted as a percentage and the cost with
                // Double.
                return this[IdeaReportConvertStatis.DownloadCreate_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 应用激活（下载应用开启）-转化成本
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.DownloadCreate_cpa].Double();
            }
        }
        /// <summary>
        /// 下载完成-转化率
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.Downloaded_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 下载完成-转化成本
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.Downloaded_cpa].Double();
            }
        }
        /// <summary>
        /// 激活（应用下载启动）-转化率
        /// </summary>
        public string activate_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.Activate_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 激活（应用下载启动）-转化成本
        /// </summary>
        public string activate_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.Activate_cpa].Double();
            }
        }
        /// <summary>
        /// 完成注册-转化率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                // Same pairing: the _cvr getter uses DoublePercent and the _cpa getter uses
                // Double.
                return this[IdeaReportConvertStatis.CompleteRegistrationApi_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 完成注册-转化成本
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.CompleteRegistrationApi_cpa].Double();
            }
        }
        /// <summary>
        /// 购物车-转化率
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.AddToCartApi_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 购物车-转化成本
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.AddToCartApi_cpa].Double();
            }
        }
        /// <summary>
        /// 购后-付款率
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.PurchaseApi_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 购后-转化成本
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.PurchaseApi_cpa].Double();
            }
        }
        /// <summary>
        /// 次日留存-转化率
        /// </summary>
        public string retained_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.Retained_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 次日留存-转化成本
        /// </summary>
        public string retained_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.Retained_cpa].Double();
            }
        }

        /// <summary>
        /// 查看内容-转化率
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                // Same pairing, continued for the remaining conversion types.
                return this[IdeaReportConvertStatis.ViewContent_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 查看内容-转化成本
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.ViewContent_cpa].Double();
            }
        }
        /// <summary>
        /// 搜索-转化率
        /// </summary>
        public string search_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.Search_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 搜索-转化成本
        /// </summary>
        public string search_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.Search_cpa].Double();
            }
        }
        /// <summary>
        /// 表单提交-转化率
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.FormSubmit_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 表单提交-转化成本
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.FormSubmit_cpa].Double();
            }
        }
        /// <summary>
        /// 拨打电话-转化率
        /// </summary>
        public string phone_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.Phone_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 拨打电话-转化成本
        /// </summary>
        public string phone_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.Phone_cpa].Double();
            }
        }

        /// <summary>
        /// 推广下载量-转化率
        /// </summary>
        public string download_cvr
        {
            get
            {
                // Same pairing; each property reads its own column with no fallback of its own.
                return this[IdeaReportConvertStatis.Download_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 推广下载量-转化成本
        /// </summary>
        public string download_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.Download_cpa].Double();
            }
        }
        /// <summary>
        /// 跳转到购物车页面量-转化率
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.AddToCart_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 跳转到购物车页面量-转化成本
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.AddToCart_cpa].Double();
            }
        }
        /// <summary>
        /// 添加到心愿单量-转化率
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.AddToWishlist_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 添加到心愿单量-转化成本
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.AddToWishlist_cpa].Double();
            }
        }
        /// <summary>
        /// 下单量-转化率
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.InitiateCheckout_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 下单量-转化成本
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.InitiateCheckout_cpa].Double();
            }
        }
        /// <summary>
        /// 成交量-转化率
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.Purchase_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 成交量-转化成本
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.Purchase_cpa].Double();
            }
        }
        /// <summary>
        /// 推广应用注册量-转化率
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.CompleteRegistration_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 推广应用注册量-转化成本
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.CompleteRegistration_cpa].Double();
            }
        }
        /// <summary>
        /// 点击咨询按钮数-转化率
        /// </summary>
        public string consult_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.Consult_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 点击咨询按钮数-转化成本
        /// </summary>
        public string consult_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.Consult_cpa].Double();
            }
        }
        /// <summary>
        /// 其他类型转化数-转化率
        /// </summary>
        public string other_cvr
        {
            get
            {
                return this[IdeaReportConvertStatis.Other_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 其他类型转化数-转化成本
        /// </summary>
        public string other_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.Other_cpa].Double();
            }
        }
        /// <summary>
        /// 深度交互转化数-转化率
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                // Same pairing for the scheme columns: DoublePercent for the rate, Double for the
                // cost.
                return this[IdeaReportConvertStatis.Scheme_cvr].DoublePercent();
            }
        }
        /// <summary>
        /// 深度交互转化数-转化成本
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                return this[IdeaReportConvertStatis.Scheme_cpa].Double();
            }
        }

        /// <summary>
        /// 7日转化率
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // The seven-day rate and cost columns follow the same percent/Double pairing.
                return this[IdeaReportConvertStatis.SevenDayCvr].DoublePercent();
            }
        }
        /// <summary>
        /// 7日转化成本
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                return this[IdeaReportConvertStatis.SevenDayCpa].Double();
            }
        }
        /// <summary>
        /// 7日深度转化率
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                return this[IdeaReportConvertStatis.SevenDayDeepCvr].DoublePercent();
            }
        }
        /// <summary>
        /// 7日深度转化成本
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                return this[IdeaReportConvertStatis.SevenDayDeepCpa].Double();
            }
        }

        /// <summary>
        /// 视频推广-视频有效播放率
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // The video rate and cost columns use the same pairing.
                return this[IdeaReportConvertStatis.Video_effectPlayCvr].DoublePercent();
            }
        }
        /// <summary>
        /// 视频推广-视频有效播放成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                return this[IdeaReportConvertStatis.Video_effectPlayCpa].Double();
            }
        }
        /// <summary>
        /// 视频推广-视频完成播放率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                return this[IdeaReportConvertStatis.Video_finishPlayCvr].DoublePercent();
            }
        }
        /// <summary>
        /// 视频推广-视频完成播放成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                return this[IdeaReportConvertStatis.Video_finishPlayCpa].Double();
            }
        }
        /// <summary>
        /// 穿山甲-电话直拨率
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // The attached-creative rates are formatted with DoublePercent, like the
                // conversion rates above.
                return this[IdeaReportConvertStatis.AttachCreative_phoneCtr].DoublePercent();
            }
        }
        /// <summary>
        /// 穿山甲-卡片表单提交率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                // The last rate follows the same DoublePercent formatting, read from its own
                // column.
                return this[IdeaReportConvertStatis.AttachCreative_formCtr].DoublePercent();
            }
        }

        #endregion
    }
}
