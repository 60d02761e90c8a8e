/*
 * Wraps one row of a grid of small-picture ideas and turns its raw column values into display
 * strings. Most properties read one column through the base item's indexer, using column constants
 * from the account, plan, group, idea, idea editor and idea report sets, so a single row carries
 * data joined from all of them. Text columns fall back to an empty string and id columns to 0.
 * Enum columns become descriptions, and report columns are unboxed as nullable numbers and passed
 * to DisplayHelper for formatting. The row key joins the account id from DBIndex with the idea id
 * held in the first Key element, and the upload status text combines error messages from a JSON
 * list with the repeat tag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// GridDataItem
    /// </summary>
    public class Idea_SmallPicItem : ExGridDataItem
    {
        #region override

        /// <summary>
        /// Builds the row key from the account id and the idea id, joined by an underscore, so
        /// account 12 with idea 345 gives "12_345". The separator keeps pairs such as 1 and 23
        /// apart from 12 and 3, which would both give "123" if the numbers were simply
        /// concatenated. Both parts are read through the properties below, so DBIndex and Key must
        /// already be set when the key is requested.
        /// </summary>
        public override string GetKey()
        {
            return accountid + "_" + ideaid;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 账户id
        /// </summary>
        public long accountid
        {
            get
            {
                // The account id is not read from a row column but from the ID of the item's
                // DBIndex. GetKey and the image lookup in pic1img both depend on it.
                return this.DBIndex.ID;
            }
        }
        /// <summary>
        /// 账户名
        /// </summary>
        public string accountname
        {
            get
            {
                // Name columns use the same pattern: a missing value (null) shows as an empty
                // string rather than null, so the grid cell is blank, and any other object is
                // shown through its ToString.
                object value = this[Account.AccountName];

                if (value != null)
                    return value.ToString();
                else
                    return "";
            }
        }
        /// <summary>
        /// 计划id
        /// </summary>
        public long planid
        {
            get
            {
                // The id is converted with the ToLong extension only when the column holds a
                // value. A null column yields 0, so a missing plan value cannot be told apart from
                // a stored id of 0.
                object value = this[PlanList.PlanId];

                if (value != null)
                {
                    return value.ToLong();
                }
                else
                    return 0;
            }
        }
        /// <summary>
        /// 计划名称
        /// </summary>
        public string planname
        {
            get
            {
                // The plan name is keyed by a PlanEditor column while planid is keyed by a
                // PlanList column, so the two values are looked up under different column sets of
                // the same row.
                object value = this[PlanEditor.PlanName];

                if (value != null)
                    return value.ToString();
                else
                    return "";
            }
        }

        /// <summary>
        /// 推广目的
        /// </summary>
        public string objectivetype
        {
            get
            {
                // The nullable int is filled only when the column is non-null, so a missing value
                // returns an empty string instead of the description of enum value 0.
                int? value = null;

                object obj = this[Group.ObjectiveType];

                if (obj != null)
                    value = obj.ToInt();

                // HasValue is true exactly when the column was non-null, since value is assigned
                // only in that branch. A C# cast from int to an enum also accepts numbers that
                // match no declared member, and the resulting text then depends on how ToDesc
                // handles such a value.
                if (value.HasValue)
                    return QuaveNor.Feed.Lanmenia.HuichuanEnumnExtensions.ToDesc((QuaveNor.Feed.Lanmenia.EObjectiveType)value.Value);
                else
                    return "";
            }
        }
        /// <summary>
        /// 组id
        /// </summary>
        public long groupid
        {
            get
            {
                // Follows the same null-to-0 rule as planid. The group id comes from the Group
                // column set, while the group name further down comes from GroupEditor.
                object value = this[Group.GroupId];

                if (value != null)
                {
                    return value.ToLong();
                }
                else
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
                object value = this[Idea.SubTitle];

                if (value != null)
                    return value.ToString();
                else
                    return "";
            }
        }
        /// <summary>
        /// 来源
        /// </summary>
        public string source
        {
            get
            {
                // Subtitle and source keep the empty-string fallback, so their cells always
                // receive a non-null string.
                object value = this[IdeaSmallPicEditor.Source];

                if (value != null)
                    return value.ToString();
                else
                    return "";
            }
        }
        /// <summary>
        /// 编辑tag
        /// </summary>
        public int editortag
        {
            get
            {
                // Unlike the text properties, this value has no null check and is unboxed directly
                // to int. A null column throws NullReferenceException, and a value boxed as
                // another numeric type, such as long, throws InvalidCastException.
                return (int)this[IdeaSmallPicEditor.EditorTag];
            }
        }
        /// <summary>
        /// 普通编辑tag
        /// </summary>
        public int commoneditortag
        {
            get
            {
                // Uses the same direct unboxing as editortag but reads the CommonEditorTag column,
                // so the row must hold a boxed int here.
                return (int)this[IdeaSmallPicEditor.CommonEditorTag];
            }
        }

        /// <summary>
        /// 上传平台状态
        /// </summary>
        public string localstatus
        {
            get
            {
                // Builds a multi-line status text. The LocalStatus column holds a JSON array that
                // is deserialized into LocalStatusModel objects, and each entry's ErrorCode is
                // turned into a HuiChuan platform message, in list order. For example, two entries
                // plus a non-zero repeat tag give three lines. A null or empty list adds nothing,
                // so with no repeat tag the result is an empty string.
                StringBuilder strStatus = new StringBuilder();
                // The cast to string lets a null column through, but it throws
                // InvalidCastException if the column holds an object of any other type.
                List<Prilarix.HuiChuan.Common.LocalStatusModel> item = MyJson.Deserialize<List<Prilarix.HuiChuan.Common.LocalStatusModel>>((string)this[IdeaSmallPicEditor.LocalStatus]); //获取上传状态，编码，状态描述
                if (item != null && item.Count > 0)
                {
                    for (int j = 0; j < item.Count; j++)
                    {
                        // AppendLine adds a line break after every message, so the finished text
                        // also ends with one whenever anything was appended.
                        strStatus.AppendLine(QuaveNor.ErrorManager.GetErrorMessage(EPlatform.HuiChuan, item[j].ErrorCode, ""));
                    }
                }
                // The repeat message is always added after the upload entries. repeattag returns
                // null for a zero tag, and IsNullOrEmpty filters that case out.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    strStatus.AppendLine(repeattag);
                }
                // Returns an empty string, never null, when neither source contributed a line.
                return strStatus.ToString();
            }
        }
        /// <summary>
        /// 重复inc标签
        /// </summary>
        public string repeattag
        {
            get
            {
                // A tag of 0 means no repeat and yields null rather than an empty string. Any
                // other tag is looked up with the same GetErrorMessage call, HuiChuan platform and
                // empty last argument that localstatus uses for each upload entry.
                if ((int)this[IdeaSmallPicEditor.RepeatTag] != 0)
                    return QuaveNor.ErrorManager.GetErrorMessage(EPlatform.HuiChuan, (long)this[IdeaSmallPicEditor.RepeatTag], "");
                else
                    return null;
            }
        }
        /// <summary>
        /// 组名称
        /// </summary>
        public string groupname
        {
            get
            {
                // The group name is keyed by the GroupEditor column set and falls back to an empty
                // string when absent.
                object value = this[GroupEditor.GroupName];

                if (value != null)
                    return value.ToString();
                else
                    return "";
            }
        }
        /// <summary>
        /// ideaid
        /// </summary>
        public long ideaid
        {
            get
            {
                // The idea id is the first element of the item's Key, converted with
                // MyConvert.ToLong. Key must therefore hold at least one element before this
                // property or GetKey is read.
                return MyConvert.ToLong(this.Key[0]);
            }
        }
        /// <summary>
        /// title
        /// </summary>
        public string title
        {
            get
            {
                // The title is read from the IdeaList columns, while subtitle uses the Idea
                // columns. Both fall back to an empty string.
                object value = this[IdeaList.Title];

                if (value != null)
                    return value.ToString();
                else
                    return "";
            }
        }

        /// <summary>
        /// Holds the last full image path that pic1img resolved. It is written only after a
        /// successful lookup and stays null on a new item until then.
        /// </summary>
        private string _pic1img;
        /// <summary>
        /// 图片
        /// </summary>
        public string pic1img
        {
            get
            {
                // Resolves the stored image reference into a full file path by asking Bll.BIdea
                // for this account's image file item. A null column skips the lookup and returns
                // whatever _pic1img holds. A lookup that finds no item returns null and leaves
                // _pic1img unchanged. Otherwise the found path is stored and returned. The lookup
                // runs on every read while the column is set.
                object value = this[IdeaSmallPicEditor.Pic1Img];

                if (value != null)
                {
                    var item = Bll.BIdea.GetImageFileItem(accountid, value.ToString());
                    if (null == item)
                        return null;
                    _pic1img = item.FileFullFile;
                }
                return _pic1img;
            }
        }

        /// <summary>
        /// 原创类型
        /// </summary>
        public string style
        {
            get
            {
                int? value = null;

                // Uses the same nullable pattern as objectivetype, but the number is cast to
                // EIdeaStyle and described through the Feed.Lanmenia extensions.
                object obj = this[IdeaSmallPicEditor.Style];

                if (obj != null)
                    value = obj.ToInt();

                if (value.HasValue)
                    return QuaveNor.Feed.Lanmenia.HuichuanEnumnExtensions.ToDesc((QuaveNor.Feed.Lanmenia.EIdeaStyle)value.Value);
                else
                    return "";
            }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string state
        {
            get
            {
                int? value = null;

                // The state description comes from CommonEnumExtensions with EIdeaStatus, a
                // different enum and helper from those used by style and objectivetype. A null
                // column still shows as an empty string.
                object obj = this[IdeaSmallPicEditor.State];

                if (obj != null)
                    value = obj.ToInt();

                if (value.HasValue)
                    return Prilarix.HuiChuan.Common.CommonEnumExtensions.ToDesc((Prilarix.HuiChuan.Common.EIdeaStatus)value.Value);
                else
                    return "";
            }
        }
        /// <summary>
        /// 暂停
        /// </summary>
        public string pause => QuaveNor.CommonTypeManager.GetPauseDesc(this[IdeaSmallPicEditor.Pause]);
        /// <summary>
        /// 组暂停
        /// </summary>
        public Boolean vpause
        {
            get
            {
                // The group pause column is converted with MyConvert.ToInt, passing 0 as the
                // second argument. Only a result of exactly 1 gives true, so 0, 2 or any value
                // converted to 0 all give false.
                return MyConvert.ToInt(this[Group.Pause], 0) == 1;
            }
        }

        /// <summary>
        /// 展示
        /// </summary>
        public string display
        {
            get
            {
                // Report counts are unboxed as long?, so a null column passes null to
                // DisplayHelper.Long and a boxed long passes its number. Unboxing needs the exact
                // stored type, so a boxed int or double in this column throws
                // InvalidCastException.
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Display]);
            }
        }
        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            get
            {
                // The click count follows the same long? unboxing and Long formatting as display,
                // read from its own Click column.
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Click]);
            }
        }
        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cost
        {
            get
            {
                // Money values such as cost are unboxed as double? and formatted with
                // DisplayHelper.Double rather than Long, so fractional amounts reach the helper
                // intact. This split between Long for counts and Double for amounts runs through
                // the report properties below.
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Cost]);
            }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            get
            {
                // Rates such as ctr go through DisplayHelper.DoublePercent instead of Double, as
                // do the attached-creative click rates and every property whose name ends in _cvr.
                // video_viewtimecvr and paidrate are the exceptions and use Double.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CTR]);
            }
        }
        /// <summary>
        /// cpc
        /// </summary>
        public string cpc
        {
            get
            {
                // cpc and cpm are per-unit prices, so both take the double? path and
                // DisplayHelper.Double like cost.
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CPC]);
            }
        }
        /// <summary>
        /// 千次展示成本
        /// </summary>
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CPM]);
            }
        }
        /// <summary>
        /// 下单数
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // From here on, each conversion count reads its own IdeaReportConvertStatis column
                // as long? and formats it through DisplayHelper.Long. A missing value reaches the
                // helper as null, and its display is left to DisplayHelper.
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DeepBindingConversion]);
            }
        }
        /// <summary>
        /// 普通转化数
        /// </summary>
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.BindingConversion]);
            }
        }
        /// <summary>
        /// 点击下载数
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DownloadCreate_conversion]);
            }
        }
        /// <summary>
        /// 下载完成数
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Downloaded_conversion]);
            }
        }
        /// <summary>
        /// 激活数
        /// </summary>
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Activate_conversion]);
            }
        }
        /// <summary>
        /// 注册数
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                // The Api conversions for registration, add-to-cart and purchase have their own
                // columns, separate from the non-Api conversions further down. For example,
                // purchaseapi_conversion reads PurchaseApi_conversion and purchase_conversion
                // reads Purchase_conversion.
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.CompleteRegistrationApi_conversion]);
            }
        }
        /// <summary>
        /// 加购API数
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AddToCartApi_conversion]);
            }
        }
        /// <summary>
        /// 付款API数
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.PurchaseApi_conversion]);
            }
        }
        /// <summary>
        /// 激活后/用户首日使用 数
        /// </summary>
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Retained_conversion]);
            }
        }
        /// <summary>
        /// 下载应用数
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                // The view-content count is read from the ViewContent_conversion column, a
                // different column from download_conversion further down.
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.ViewContent_conversion]);
            }
        }
        /// <summary>
        /// 应用内搜索数
        /// </summary>
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Search_conversion]);
            }
        }
        /// <summary>
        /// 提交表单数
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.FormSubmit_conversion]);
            }
        }
        /// <summary>
        /// 电话拨打数
        /// </summary>
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Phone_conversion]);
            }
        }
        /// <summary>
        /// 落地页完成表单提交数/下载应用转化数
        /// </summary>
        public string download_conversion
        {
            get
            {
                // Reads Download_conversion, a different column from both downloaded_conversion
                // and downloadcreate_conversion above. All three are formatted as counts.
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Download_conversion]);
            }
        }
        /// <summary>
        /// 加入购物车数
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AddToCart_conversion]);
            }
        }
        /// <summary>
        /// 加入收藏数
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AddToWishlist_conversion]);
            }
        }
        /// <summary>
        /// 开始结账数
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.InitiateCheckout_conversion]);
            }
        }
        /// <summary>
        /// 购买数
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Purchase_conversion]);
            }
        }
        /// <summary>
        /// 完成注册数
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.CompleteRegistration_conversion]);
            }
        }
        /// <summary>
        /// 有效线索提交数
        /// </summary>
        public string consult_conversion
        {
            get
            {
                // The lead-submission count sits next to the form and phone counts above, but each
                // is read from its own column and none is summed here.
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Consult_conversion]);
            }
        }
        /// <summary>
        /// 其他数
        /// </summary>
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Other_conversion]);
            }
        }
        /// <summary>
        /// 落地页访问数
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // The landing-page visit count and the two attached-creative counts below use the
                // same long? path. Their rates (scheme_cvr, attachcreative_phonectr and
                // attachcreative_formctr) are separate columns near the end.
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Scheme_schemeNum]);
            }
        }
        /// <summary>
        /// 电话咨询数
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AttachCreative_phoneClick]);
            }
        }
        /// <summary>
        /// 表单咨询数
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AttachCreative_formSubmit]);
            }
        }
        /// <summary>
        /// 7＊24h 转化消费（元）
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // The seven-day and daily consumption values are unboxed as long?, not double?, so
                // these columns must hold a boxed long or null. A boxed double here would throw
                // InvalidCastException.
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayConsume]);
            }
        }
        /// <summary>
        /// 7＊24h 转化数
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayConversion]);
            }
        }
        /// <summary>
        /// 七日累计生效消耗(元)
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayCostState]);
            }
        }
        /// <summary>
        /// 7＊24h 转化数(点击下载)
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                // The seven-day deep conversion count is read as long?, while its rate and cost
                // near the end are read as double?.
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayDeepConversion]);
            }
        }
        /// <summary>
        /// 当日累计生效消耗(元)
        /// </summary>
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DayCostState]);
            }
        }
        /// <summary>
        /// 流量投放调价金额
        /// </summary>
        public string acceptamount
        {
            get
            {
                // The price-adjustment amount goes through double? and DisplayHelper.Double,
                // unlike the long? consumption values just above.
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AcceptAmount]);
            }
        }
        /// <summary>
        /// 视频有效播放完成状态
        /// </summary>
        public string paidstate
        {
            get
            {
                // paidstate is read as a long? count and formatted with Long, while its neighbours
                // amount and paidrate use Double.
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.PaidState]);
            }
        }
        /// <summary>
        /// 视频有效播放转化消费
        /// </summary>
        public string amount
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Amount]);
            }
        }
        /// <summary>
        /// 视频有效播放转化率
        /// </summary>
        public string paidrate
        {
            get
            {
                // paidrate is formatted with Double, the helper used for amounts, not with
                // DoublePercent, the helper used for the _cvr rates.
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.PaidRate]);
            }
        }
        /// <summary>
        /// 视频播放数
        /// </summary>
        public string video_playnum
        {
            get
            {
                // The total play count and the 25, 50, 75, 90 and 100 percent checkpoints below
                // each come from their own column. Each is shown as stored, and no ordering
                // between checkpoints is derived or checked here.
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_playNum]);
            }
        }
        /// <summary>
        /// 视频有效播放数
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_effectPlayNum]);
            }
        }
        /// <summary>
        /// 视频25%播放数
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p25PlayNum]);
            }
        }
        /// <summary>
        /// 视频50%播放数
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p50PlayNum]);
            }
        }
        /// <summary>
        /// 视频75%播放数
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p75PlayNum]);
            }
        }
        /// <summary>
        /// 视频90%播放数
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p90PlayNum]);
            }
        }
        /// <summary>
        /// 视频100%播放数
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// 视频观看时长
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // Despite its cvr suffix, this value is read as double? and formatted with Double
                // rather than DoublePercent.
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// 普通转化率
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // From here on, each conversion type comes as a pair. The rate (_cvr) is formatted
                // with DoublePercent and the cost per conversion (_cpa) with Double, and both are
                // unboxed as double?, so these columns must hold boxed doubles or null.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.BindingCvr]);
            }
        }
        /// <summary>
        /// 普通转化成本
        /// </summary>
        public string bindingcpa
        {
            get
            {
                // The cost per conversion is read from its own BindingCpa column. It is not
                // computed here from cost and bindingconversion.
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.BindingCpa]);
            }
        }
        /// <summary>
        /// 下单率
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                // The deep-binding rate and cost pair with the deepbindingconversion count above.
                // The count is unboxed as long?, while the rate and cost are unboxed as double?.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.DeepBindingCvr]);
            }
        }
        /// <summary>
        /// 下单成本
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DeepBindingCpa]);
            }
        }
        /// <summary>
        /// 点击下载率
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                // The click-download and download-complete pairs correspond to the
                // downloadcreate_conversion and downloaded_conversion counts, and each pair reads
                // its own columns.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.DownloadCreate_cvr]);
            }
        }
        /// <summary>
        /// 点击下载成本
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DownloadCreate_cpa]);
            }
        }
        /// <summary>
        /// 下载完成率
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Downloaded_cvr]);
            }
        }
        /// <summary>
        /// 下载完成成本
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Downloaded_cpa]);
            }
        }
        /// <summary>
        /// 激活率
        /// </summary>
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Activate_cvr]);
            }
        }
        /// <summary>
        /// 激活成本
        /// </summary>
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Activate_cpa]);
            }
        }
        /// <summary>
        /// 注册率
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                // The Api pairs mirror the Api counts above and stay separate from the non-Api
                // registration, add-to-cart and purchase pairs further down.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CompleteRegistrationApi_cvr]);
            }
        }
        /// <summary>
        /// 注册成本
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CompleteRegistrationApi_cpa]);
            }
        }
        /// <summary>
        /// 加购API率
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AddToCartApi_cvr]);
            }
        }
        /// <summary>
        /// 加购API成本
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AddToCartApi_cpa]);
            }
        }
        /// <summary>
        /// 付款API率
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.PurchaseApi_cvr]);
            }
        }
        /// <summary>
        /// 付款API成本
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.PurchaseApi_cpa]);
            }
        }
        /// <summary>
        /// 激活后/用户首日使用 率
        /// </summary>
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Retained_cvr]);
            }
        }
        /// <summary>
        /// 激活后/用户首日使用 成本
        /// </summary>
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Retained_cpa]);
            }
        }
        /// <summary>
        /// 下载应用率
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.ViewContent_cvr]);
            }
        }
        /// <summary>
        /// 下载应用成本
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ViewContent_cpa]);
            }
        }
        /// <summary>
        /// 应用内搜索率
        /// </summary>
        public string search_cvr
        {
            get
            {
                // The in-app search rate and cost pair with search_conversion. As with the other
                // pairs, nothing here relates them arithmetically to the count.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Search_cvr]);
            }
        }
        /// <summary>
        /// 应用内搜索成本
        /// </summary>
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Search_cpa]);
            }
        }
        /// <summary>
        /// 提交表单率
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.FormSubmit_cvr]);
            }
        }
        /// <summary>
        /// 提交表单成本
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.FormSubmit_cpa]);
            }
        }
        /// <summary>
        /// 电话拨打率
        /// </summary>
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Phone_cvr]);
            }
        }
        /// <summary>
        /// 电话拨打成本
        /// </summary>
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Phone_cpa]);
            }
        }
        /// <summary>
        /// 下载应用转化率
        /// </summary>
        public string download_cvr
        {
            get
            {
                // The download rate and cost pair with download_conversion, not with
                // downloaded_conversion.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Download_cvr]);
            }
        }
        /// <summary>
        /// 下载应用成本
        /// </summary>
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Download_cpa]);
            }
        }
        /// <summary>
        /// 加入购物车率
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AddToCart_cvr]);
            }
        }
        /// <summary>
        /// 加入购物车成本
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AddToCart_cpa]);
            }
        }
        /// <summary>
        /// 加入收藏率
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AddToWishlist_cvr]);
            }
        }
        /// <summary>
        /// 加入收藏成本
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AddToWishlist_cpa]);
            }
        }
        /// <summary>
        /// 开始结账率
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.InitiateCheckout_cvr]);
            }
        }
        /// <summary>
        /// 开始结账成本
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.InitiateCheckout_cpa]);
            }
        }
        /// <summary>
        /// 购买率
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Purchase_cvr]);
            }
        }
        /// <summary>
        /// 购买成本
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Purchase_cpa]);
            }
        }
        /// <summary>
        /// 完成注册率
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CompleteRegistration_cvr]);
            }
        }
        /// <summary>
        /// 完成注册成本
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CompleteRegistration_cpa]);
            }
        }
        /// <summary>
        /// 有效线索提交率
        /// </summary>
        public string consult_cvr
        {
            get
            {
                // The lead-submission rate and cost pair with consult_conversion and follow the
                // same DoublePercent and Double split.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Consult_cvr]);
            }
        }
        /// <summary>
        /// 有效线索提交成本
        /// </summary>
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Consult_cpa]);
            }
        }
        /// <summary>
        /// 其他率
        /// </summary>
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Other_cvr]);
            }
        }
        /// <summary>
        /// 其他成本
        /// </summary>
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Other_cpa]);
            }
        }
        /// <summary>
        /// 落地页转化率
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                // The landing-page rate and cost pair with the scheme_schemenum visit count above.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Scheme_cvr]);
            }
        }
        /// <summary>
        /// 落地页转化成本
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Scheme_cpa]);
            }
        }
        /// <summary>
        /// 7＊24ｈ转化率
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // The seven-day rate and cost are double? columns, even though the seven-day
                // conversion count above is read as long?.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.SevenDayCvr]);
            }
        }
        /// <summary>
        /// 7＊24ｈ转化成本
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.SevenDayCpa]);
            }
        }
        /// <summary>
        /// 7＊24ｈ转化下单率(点击下载)
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                // Pairs with sevendaydeepconversion. The rate takes DoublePercent and the cost
                // below takes Double.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.SevenDayDeepCvr]);
            }
        }
        /// <summary>
        /// 7＊24ｈ转化下单成本(点击下载)
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// 视频有效播放率
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // The effective-play rate and cost pair with the video_effectplaynum count.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Video_effectPlayCvr]);
            }
        }
        /// <summary>
        /// 视频有效播放成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Video_effectPlayCpa]);
            }
        }
        /// <summary>
        /// 视频完播率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                // The finish-play rate has its own column. It is not computed here from
                // video_p100playnum and video_playnum.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Video_finishPlayCvr]);
            }
        }
        /// <summary>
        /// 视频完播成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// 电话咨询点击率
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // The click rates of the attached phone and form creatives pair with
                // attachcreative_phoneclick and attachcreative_formsubmit above, and use
                // DoublePercent like ctr.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AttachCreative_phoneCtr]);
            }
        }
        /// <summary>
        /// 表单咨询点击率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                // The form click rate is read from AttachCreative_formCtr and formatted the same
                // way as the phone click rate.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AttachCreative_formCtr]);
            }
        }

        #endregion
        
    }
}
