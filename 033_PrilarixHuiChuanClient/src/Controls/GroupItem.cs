/*
 * Wraps one row of ad-group data for a grid and turns raw column values into display strings.
 * Every property reads the base indexer with a column constant from GroupEditor or from the
 * HuiChuan report tables, so the item keeps no copies of row data apart from the schedule
 * comparison text in fullDaySchedule. Settings getters map missing values to "--", enum codes to
 * descriptions and JSON text to lists. The delivery-mode check blanks dates, schedule and regions
 * for mode 2. Statistic getters unbox each column to long? or double? and pass it to
 * DisplayHelper, and many counts also show "--" whenever platid is not 0.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HuichuanData = Prilarix.Data.V3.HuiChuan;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// Grid row for one ad group. DBIndex supplies the account id and platform, Key[0] supplies the
    /// group id, and the base indexer returns each stored column value as an object.
    /// </summary>
    public class GroupItem : ExGridDataItem
    {
        /// <summary>
        /// Text that the schedule getter compares with the stored schedule. It is set once in the
        /// constructor, and no shown code changes it afterwards.
        /// </summary>
        string fullDaySchedule;
        public GroupItem()
        {
            // With this value, schedule shows its all-day text only when the stored schedule text
            // is exactly "--".
            fullDaySchedule = "--";
        }

        /// <summary>
        /// Builds the row key from accountid and groupid joined by an underscore, so one group id
        /// under two accounts gives two different keys. For example, account 9001 with group 42
        /// gives "9001_42".
        /// </summary>
        public override string GetKey()
        {
            return this.accountid.ToString() + "_" + this.groupid.ToString();
        }

        #region 必要属性

        /// <summary>
        /// 当前平台
        /// </summary>
        public int platid
        {
            // Reads the platform from the DB index. The gated statistic getters further down read
            // their column only when this is 0, and return "--" for any other value.
            get { return base.DBIndex.RealPlat; }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long accountid
        {
            // The account id comes from the DB index rather than from a row column, so GetKey
            // depends on DBIndex being set before it is called.
            get { return base.DBIndex.ID; }
        }

        /// <summary>
        /// Builds a multi-line status text: one line for each stored upload error, then the
        /// repeat-tag message if there is one. With no errors and no tag the result is an empty
        /// string.
        /// </summary>
        public string localstatus
        {
            get
            {
                //上传的状态
                StringBuilder sb = new StringBuilder();
                // The LocalStatus column holds JSON text. The explicit string cast needs the
                // stored object to be a string or null, and any other type throws
                // InvalidCastException.
                var errors = ((string)base[GroupEditor.LocalStatus]).Deserialize<List<LocalStatusModel>>();
                // An empty list adds nothing, so in that case only the repeat tag can put text
                // into the result.
                if (errors != null && errors.Count > 0)
                {
                    for (int i = 0; i < errors.Count; i++)
                    {
                        // Each error code is looked up for the HuiChuan platform with an empty
                        // default text. AppendLine ends every message with a newline, so two
                        // errors give two lines followed by a trailing newline.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.lHuichuan, errors[i].ErrorCode, ""));
                    }
                }
                // The repeat-tag message goes last, after all the error lines. It is skipped when
                // repeattag returns null or empty.
                if (!string.IsNullOrEmpty(repeattag)) sb.AppendLine(repeattag);
                return sb.ToString();
            }
        }

        public string repeattag
        {
            get
            {
                // A tag of 0 means there is no message and returns null, which localstatus then
                // skips. Any other code is turned into a HuiChuan error message with an empty
                // default.
                return (int)base[GroupEditor.RepeatTag] == 0 ? null : ErrorManager.GetErrorMessage(EPlatform.lHuichuan, (long)base[GroupEditor.RepeatTag], "");
            }
        }
        public int editortag
        {
            get
            {
                // Unboxes the stored tag as int, so the column must hold a boxed int. Null or a
                // boxed value of another numeric type throws when unboxed.
                return (int)base[GroupEditor.EditorTag];
            }
        }

        #endregion

        #region 常用属性

        /// <summary>
        /// 账户名称
        /// </summary>
        public string accountname
        {
            get
            {
                object value = base[HuichuanData.Account.AccountName];
                // A missing account name shows "--" instead of an empty cell.
                return value == null ? "--" : value.ToString();
            }
        }

        /// <summary>
        /// 计划id
        /// </summary>
        public long groupid
        {
            // The group id is the first element of the item key, converted with ToLong. GetKey
            // relies on Key holding that id at index 0.
            get { return base.Key[0].ToLong(); }
        }

        /// <summary>
        /// 计划名称
        /// </summary>
        public string groupname
        {
            get
            {
                object value = base[GroupEditor.GroupName];
                // A missing group name shows "--", following the same rule as accountname.
                return value == null ? "--" : value.ToString();
            }
        }

        /// <summary>
        /// 投放预算
        /// </summary>
        public string budget
        {
            // Formats the budget for display. A missing value shows "--", the value -1 shows the
            // unlimited text, and anything else is shown as a whole number.
            get
            {
                object value = base[GroupEditor.Budget];
                if (value == null)
                    return "--";
                double? result = value.ToDouble(0);
                // -1 is the marker for an unlimited budget. It is tested before formatting so the
                // cell never shows "-1".
                if (result == -1)
                    return "不限";
                // The "#" format drops the decimals after rounding, so 1500.6 shows as "1501".
                // Under "#" a budget of exactly 0 formats to an empty string rather than "0".
                return result.Value.ToString("#");
            }
        }

        /// <summary>
        /// 否定词
        /// </summary>
        public string negativewords
        {
            get
            {
                object value = base[GroupEditor.NegativeWords];
                // The words column holds JSON text. The literal "[]", an empty array, is shown as
                // an empty cell, while any other text, such as a non-empty array, is shown
                // unchanged.
                return value.ToString() == "[]" ? string.Empty : value.ToString();
            }
        }

        /// <summary>
        /// 否定词
        /// </summary>
        public string negativequerys
        {
            get
            {
                object value = base[GroupEditor.NegativeQuerys];
                // Applies the same rule as negativewords to the query list: "[]" becomes empty and
                // any other text passes through.
                return value.ToString() == "[]" ? string.Empty : value.ToString();
            }
        }

        /// <summary>
        /// 否定词数量
        /// </summary>
        public string negativewordscount
        {
            get
            {
                object value = base[GroupEditor.NegativeWordsCount];
                // Unlike the name and budget getters, a missing count returns null rather than
                // "--".
                return value == null ? null : value.ToString();
            }
        }

        /// <summary>
        /// 否定词数量
        /// </summary>
        public string negativequeryscount
        {
            get
            {
                object value = base[GroupEditor.NegativeQuerysCount];
                // A missing query count returns null, matching negativewordscount.
                return value == null ? null : value.ToString();
            }
        }

        /// <summary>
        /// 预算
        /// </summary>
        public double vbudget
        {
            // Numeric budget for code that needs a number. A missing value returns -1, the same
            // number that marks an unlimited budget, so callers see both cases as -1.
            get
            {
                object value = base[GroupEditor.Budget];
                if (value == null)
                    return -1;
                return value.ToDouble(0);
            }
        }

        /// <summary>
        /// 预算
        /// </summary>
        public double vbidstageprice
        {
            get
            {
                object value = base[GroupEditor.Budget];
                return value.ToDouble(0);
            }
        }

        /// <summary>
        /// 投放方式
        /// </summary>
        public string deliverymode
        {
            // Turns the stored delivery-mode code into its enum description. The nullable stays
            // empty only when the column is null, and that case returns "--".
            get
            {
                int? value = null;
                object dvalue = base[GroupEditor.DeliveryMode];
                if (dvalue != null)
                {
                    // ToInt with default 0 supplies the number that is cast to EDeliveryMode
                    // below.
                    value = dvalue.ToInt(0);
                }


                if (value.HasValue)
                {

                    // Any int can be cast to EDeliveryMode, so ToDesc receives whatever number was
                    // stored.
                    return ((EDeliveryMode)value.Value).ToDesc();
                }
                return "--";
            }
        }

        /// <summary>
        /// 推广目标
        /// </summary>
        public string objectivetype
        {
            get
            {
                int? value = null;
                object dvalue = base[GroupEditor.ObjectiveType];
                if (dvalue != null)
                {
                    value = dvalue.ToInt(0);
                }

                // Follows the same path as deliverymode: a null column gives "--", and otherwise
                // the code is cast to EObjectiveType and described.
                if (value.HasValue)
                {

                    return ((EObjectiveType)value.Value).ToDesc();
                }
                return "--";
            }
        }

        /// <summary>
        /// 推广目标
        /// </summary>
        public EObjectiveType vobjectivetype
        {
            // Returns the objective as the enum value itself, for code that branches on it,
            // instead of its description.
            get
            {
                int? value = null;
                object dvalue = base[GroupEditor.ObjectiveType];
                if (dvalue != null)
                {
                    value = dvalue.ToInt(0);
                }
                // Expects a non-null column. When it is null, value stays empty and reading
                // value.Value throws InvalidOperationException.
                return (EObjectiveType)value.Value;
            }
        }

        /// <summary>
        /// 是否暂停推广
        /// </summary>
        public string pause
        {
            // The display text comes from CommonTypeManager, which receives the raw stored object
            // without conversion.
            get { return CommonTypeManager.GetPauseDesc(base[GroupEditor.Pause]); }
        }

        public bool vpause
        {
            get
            {
                // Only a stored 1 counts as paused; 0 or any other number reads as not paused.
                return base[GroupEditor.Pause].ToInt(0) == 1;
            }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string startdate
        {
            // Shows only the date part of the start time. It returns "--" when delivery mode is 2
            // or the column is empty.
            get
            {
                // Here the delivery-mode column is cast to string before ToInt, unlike
                // deliverymode, which converts the object directly. This check therefore needs the
                // column to hold a string or null.
                if (((string)base[GroupEditor.DeliveryMode]).ToInt(0) == 2)
                {
                    return "--";
                }

                object value = base[GroupEditor.StartDate];
                // TimeParse keeps only the text before the first space.
                return value == null ? "--" : TimeParse(value.ToString());
            }
        }

        /// <summary>
        ///结束时间
        /// </summary>
        public string enddate
        {
            get
            {
                // Same mode-2 check as startdate. It comes first, so the end-date column is not
                // read in that mode.
                if (((string)base[GroupEditor.DeliveryMode]).ToInt(0) == 2)
                {
                    return "--";
                }
                object value = base[GroupEditor.EndDate];
                return value == null ? "--" : TimeParse(value.ToString());
            }
        }

        /// <summary>
        /// Splits on spaces and returns the first piece, so "day time" becomes "day". Text without
        /// a space is returned whole, and an empty string returns an empty string.
        /// </summary>
        private string TimeParse(string value)
        {
            return value.Split(' ')?[0];
        }

        /// <summary>
        /// 时段
        /// </summary>
        public string schedule
        {
            // Shows one of three texts: "--" for mode 2 or a missing schedule, the all-day text
            // when the stored text equals fullDaySchedule, and the paused text for any other
            // stored text.
            get
            {
                if (((string)base[GroupEditor.DeliveryMode]).ToInt(0) == 2)
                {
                    return "--";
                }

                object value = base[GroupEditor.Schedule];
                if (value != null)
                {
                    var s = value.ToString();
                    // The comparison is exact, case-sensitive ordinal string equality with the
                    // value set in the constructor.
                    if (fullDaySchedule.Equals(s))
                    {
                        return "24小时投放";
                    }
                    else
                    {
                        // Every non-null schedule that differs from fullDaySchedule ends up here,
                        // whatever hours it lists.
                        return "暂停投放";
                    }
                }
                else
                {
                    return "--";
                }
            }

        }

        /// <summary>
        /// 投放区域
        /// </summary>
        public string regions
        {
            // Builds the region text in a fixed order. Mode 2 gives "--", an all-region flag of 1
            // gives the unrestricted text, and otherwise the stored JSON array of region numbers
            // is mapped to names.
            get
            {
                if (((string)base[GroupEditor.DeliveryMode]).ToInt(0) == 2)
                {
                    return "--";
                }
                // The all-region flag is also read as a string. Because it is checked before the
                // region list, it wins even when a list is stored.
                if (((string)base[GroupEditor.AllRegion]).ToInt(0) == 1)
                {
                    return "不限地域(暂停投放地域定向)";
                }
                object value = base[GroupEditor.Regions];
                // A missing column gives "--", and so does JSON that deserializes to null two
                // lines below.
                if (value == null)
                    return "--";
                var regions = value.ToString().Deserialize<int[]>();
                if (regions == null)
                    return "--";
                // The numbers are first mapped to HuiChuan region codes through ToCodeArray, with
                // its third argument set to true. The resulting list is then turned into display
                // text.
                return RegionManager.ToRegionText(RegionManager.ToCodeArray(EPlatform.lHuichuan, regions, true).ToList());
            }
        }

        #endregion

        #region 数据属性

        /// <summary>
        /// Impression count. Like every statistic getter below, the column is unboxed to a nullable
        /// type, so it must hold a boxed value of exactly that type or null, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Display]);
            }
        }
        /// <summary>
        /// Click count, formatted through DisplayHelper.Long like the other counts.
        /// </summary>
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Click]);
            }
        }
        /// <summary>
        /// Spend goes through DisplayHelper.Double, so this column needs a boxed double or null.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Cost]);
            }
        }
        /// <summary>
        /// Rate columns such as this one use DoublePercent. The stored double is passed unchanged,
        /// and DisplayHelper does the percent formatting.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.CTR]);
            }
        }
        /// <summary>
        /// cpc and cpm both use the plain double formatter, not the percent one.
        /// </summary>
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.CPC]);
            }
        }
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.CPM]);
            }
        }
        /// <summary>
        /// From here to daycoststate the counts follow one pattern: read the matching
        /// GroupReportConvertStatis column, unbox it as long?, and format it with
        /// DisplayHelper.Long.
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.DeepBindingConversion]);
            }
        }
        /// <summary>
        /// Property names are lower-cased copies of the column names, so bindingconversion reads
        /// BindingConversion. That makes each column easy to find from its getter.
        /// </summary>
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.BindingConversion]);
            }
        }
        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.DownloadCreate_conversion]);
            }
        }
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Downloaded_conversion]);
            }
        }
        /// <summary>
        /// Conversion counts are not gated on platid, unlike the deepconv group further down, so
        /// they show their stored value for every platform.
        /// </summary>
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Activate_conversion]);
            }
        }
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.CompleteRegistrationApi_conversion]);
            }
        }
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.AddToCartApi_conversion]);
            }
        }
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.PurchaseApi_conversion]);
            }
        }
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Retained_conversion]);
            }
        }
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.ViewContent_conversion]);
            }
        }
        /// <summary>
        /// The search conversion count needs a boxed long like the others. A boxed int in this
        /// column would fail to unbox.
        /// </summary>
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Search_conversion]);
            }
        }
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.FormSubmit_conversion]);
            }
        }
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Phone_conversion]);
            }
        }
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Download_conversion]);
            }
        }
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.AddToCart_conversion]);
            }
        }
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.AddToWishlist_conversion]);
            }
        }
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.InitiateCheckout_conversion]);
            }
        }
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Purchase_conversion]);
            }
        }
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.CompleteRegistration_conversion]);
            }
        }
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Consult_conversion]);
            }
        }
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Other_conversion]);
            }
        }
        public string scheme_schemenum
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Scheme_schemeNum]);
            }
        }
        /// <summary>
        /// The attach-creative counts use the long formatter, while their ctr partners further down
        /// use the percent formatter.
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.AttachCreative_phoneClick]);
            }
        }
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.AttachCreative_formSubmit]);
            }
        }
        /// <summary>
        /// The seven-day consume column is formatted as a long count, not with the double formatter
        /// that cost uses, so it must be stored as a boxed long.
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.SevenDayConsume]);
            }
        }
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.SevenDayConversion]);
            }
        }
        /// <summary>
        /// State columns are shown as numbers through the long formatter and are not mapped to
        /// descriptions.
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.SevenDayCostState]);
            }
        }
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.SevenDayDeepConversion]);
            }
        }
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.DayCostState]);
            }
        }
        /// <summary>
        /// Amount columns switch to the double formatter and need boxed doubles.
        /// </summary>
        public string acceptamount
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.AcceptAmount]);
            }
        }
        /// <summary>
        /// paidstate sits between two double columns but is unboxed as long?.
        /// </summary>
        public string paidstate
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.PaidState]);
            }
        }
        public string amount
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Amount]);
            }
        }
        /// <summary>
        /// Although it is named a rate, paidrate uses DisplayHelper.Double, not DoublePercent, so
        /// it does not get the percent formatting that ctr gets.
        /// </summary>
        public string paidrate
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.PaidRate]);
            }
        }
        /// <summary>
        /// The video play counts, from video_playnum through video_p100playnum, all use the long
        /// formatter.
        /// </summary>
        public string video_playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Video_playNum]);
            }
        }
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Video_effectPlayNum]);
            }
        }
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Video_p25PlayNum]);
            }
        }
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Video_p50PlayNum]);
            }
        }
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Video_p75PlayNum]);
            }
        }
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Video_p90PlayNum]);
            }
        }
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// Despite the cvr suffix, this getter uses DisplayHelper.Double, unlike the other cvr
        /// getters below, which use DoublePercent.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// From here the cvr and cpa getters come in pairs. Each cvr goes through DoublePercent and
        /// each cpa through Double, and both read double? columns.
        /// </summary>
        public string bindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.BindingCvr]);
            }
        }
        /// <summary>
        /// The cpa half of the binding pair uses the plain double formatter.
        /// </summary>
        public string bindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.BindingCpa]);
            }
        }
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.DeepBindingCvr]);
            }
        }
        /// <summary>
        /// The deep-binding pair follows the same cvr and cpa split as the binding pair above.
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.DeepBindingCpa]);
            }
        }
        /// <summary>
        /// Each conversion count above, from downloadcreate through other, has a cvr and cpa pair
        /// here, read from columns with matching prefixes.
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.DownloadCreate_cvr]);
            }
        }
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.DownloadCreate_cpa]);
            }
        }
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.Downloaded_cvr]);
            }
        }
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Downloaded_cpa]);
            }
        }
        /// <summary>
        /// The activate pair reads Activate_cvr and Activate_cpa; each column is unboxed as
        /// double?.
        /// </summary>
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.Activate_cvr]);
            }
        }
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Activate_cpa]);
            }
        }
        /// <summary>
        /// The api variants have their own columns, separate from the non-api ones such as
        /// CompleteRegistration_cvr further down.
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.CompleteRegistrationApi_cvr]);
            }
        }
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.CompleteRegistrationApi_cpa]);
            }
        }
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.AddToCartApi_cvr]);
            }
        }
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.AddToCartApi_cpa]);
            }
        }
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.PurchaseApi_cvr]);
            }
        }
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.PurchaseApi_cpa]);
            }
        }
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.Retained_cvr]);
            }
        }
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Retained_cpa]);
            }
        }
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.ViewContent_cvr]);
            }
        }
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.ViewContent_cpa]);
            }
        }
        /// <summary>
        /// The search pair follows the same percent-and-double split.
        /// </summary>
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.Search_cvr]);
            }
        }
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Search_cpa]);
            }
        }
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.FormSubmit_cvr]);
            }
        }
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.FormSubmit_cpa]);
            }
        }
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.Phone_cvr]);
            }
        }
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Phone_cpa]);
            }
        }
        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.Download_cvr]);
            }
        }
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Download_cpa]);
            }
        }
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.AddToCart_cvr]);
            }
        }
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.AddToCart_cpa]);
            }
        }
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.AddToWishlist_cvr]);
            }
        }
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.AddToWishlist_cpa]);
            }
        }
        /// <summary>
        /// The initiatecheckout pair reads InitiateCheckout_cvr and InitiateCheckout_cpa.
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.InitiateCheckout_cvr]);
            }
        }
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.InitiateCheckout_cpa]);
            }
        }
        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.Purchase_cvr]);
            }
        }
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Purchase_cpa]);
            }
        }
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.CompleteRegistration_cvr]);
            }
        }
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.CompleteRegistration_cpa]);
            }
        }
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.Consult_cvr]);
            }
        }
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Consult_cpa]);
            }
        }
        /// <summary>
        /// The other pair closes the per-conversion list before the scheme and seven-day rates.
        /// </summary>
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.Other_cvr]);
            }
        }
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Other_cpa]);
            }
        }
        /// <summary>
        /// The scheme pair pairs with scheme_schemenum, which is formatted as a count above.
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.Scheme_cvr]);
            }
        }
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Scheme_cpa]);
            }
        }
        /// <summary>
        /// Seven-day rates use DoublePercent, while the seven-day counts above use Long.
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.SevenDayCvr]);
            }
        }
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.SevenDayCpa]);
            }
        }
        /// <summary>
        /// The deep seven-day pair reads SevenDayDeepCvr and SevenDayDeepCpa.
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.SevenDayDeepCvr]);
            }
        }
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// The video effect and finish pairs use DoublePercent for cvr, unlike video_viewtimecvr
        /// above.
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.Video_effectPlayCvr]);
            }
        }
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Video_effectPlayCpa]);
            }
        }
        /// <summary>
        /// The finish-play pair reads Video_finishPlayCvr and Video_finishPlayCpa.
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.Video_finishPlayCvr]);
            }
        }
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// Attach-creative ctr values are rates, so they use DoublePercent.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.AttachCreative_phoneCtr]);
            }
        }
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.AttachCreative_formCtr]);
            }
        }
        /// <summary>
        /// conv is a long count and its cost pair uses Double. The same count-and-cost pairing
        /// repeats through the rest of the region.
        /// </summary>
        public string conv
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Conv]);
            }
        }
        public string convcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.ConvCost]);
            }
        }
        /// <summary>
        /// The dialogue, guest and fleave counts are not gated on platid.
        /// </summary>
        public string dialogue
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Dialogue]);
            }
        }
        public string dialoguecost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.DialogueCost]);
            }
        }
        public string guest
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Guest]);
            }
        }
        public string guestcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.GuestCost]);
            }
        }
        public string fleave
        {
            get
            {
                return DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Fleave]);
            }
        }
        public string fleavecost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.FleaveCost]);
            }
        }
        /// <summary>
        /// itr, wsr and car are rate columns and use DoublePercent.
        /// </summary>
        public string itr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.ITR]);
            }
        }
        public string wsr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.WSR]);
            }
        }
        public string car
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[HuichuanData.GroupReportConvertStatis.CAR]);
            }
        }
        /// <summary>
        /// Gated count: only when platid is 0 is the column read and formatted. Any other platform
        /// returns "--" without reading the column, so that value is never unboxed.
        /// </summary>
        public string deepconv
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.DeepConv]) : "--";
            }
        }
        /// <summary>
        /// The matching cost is not gated on platid. For other platforms the count shows "--" while
        /// the cost still shows its stored value.
        /// </summary>
        public string deepconvcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.DeepConvCost]);
            }
        }
        /// <summary>
        /// invalidconv is gated on platid like deepconv, but has no cost partner.
        /// </summary>
        public string invalidconv
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.InvalidConv]) : "--";
            }
        }
        /// <summary>
        /// kfconv1 through kfconv6 repeat the gated pattern, and each is followed by an ungated
        /// cost getter.
        /// </summary>
        public string kfconv1
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.KfConv1]) : "--";
            }
        }
        public string kfconv1cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.KfConv1Cost]);
            }
        }
        public string kfconv2
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.KfConv2]) : "--";
            }
        }
        public string kfconv2cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.KfConv2Cost]);
            }
        }
        public string kfconv3
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.KfConv3]) : "--";
            }
        }
        public string kfconv3cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.KfConv3Cost]);
            }
        }
        /// <summary>
        /// With platid 1, kfconv4 shows "--" while kfconv4cost still formats KfConv4Cost.
        /// </summary>
        public string kfconv4
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.KfConv4]) : "--";
            }
        }
        public string kfconv4cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.KfConv4Cost]);
            }
        }
        public string kfconv5
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.KfConv5]) : "--";
            }
        }
        public string kfconv5cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.KfConv5Cost]);
            }
        }
        public string kfconv6
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.KfConv6]) : "--";
            }
        }
        public string kfconv6cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.KfConv6Cost]);
            }
        }
        /// <summary>
        /// The wx group uses the same split: counts are gated and costs are not.
        /// </summary>
        public string clickwx
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.ClickWx]) : "--";
            }
        }
        public string clickwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.ClickWxCost]);
            }
        }
        public string clickbtnwx
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.ClickBtnWx]) : "--";
            }
        }
        public string clickbtnwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.ClickBtnWxCost]);
            }
        }
        /// <summary>
        /// The gated check reads platid each time, so a changed DBIndex changes the result on the
        /// next read.
        /// </summary>
        public string copywx
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.CopyWx]) : "--";
            }
        }
        public string copywxcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.CopyWxCost]);
            }
        }
        public string openwx
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.OpenWx]) : "--";
            }
        }
        public string openwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.OpenWxCost]);
            }
        }
        /// <summary>
        /// The scanwx count is gated on platid, and scanwxcost after it is not.
        /// </summary>
        public string scanwx
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.ScanWx]) : "--";
            }
        }
        public string scanwxcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.ScanWxCost]);
            }
        }
        /// <summary>
        /// submit and phone are gated counts, each followed by an ungated cost.
        /// </summary>
        public string submit
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Submit]) : "--";
            }
        }
        public string submitcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.SubmitCost]);
            }
        }
        public string phone
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Phone]) : "--";
            }
        }
        public string phonecost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.PhoneCost]);
            }
        }
        public string download
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Download]) : "--";
            }
        }
        public string downloadcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.DownloadCost]);
            }
        }
        /// <summary>
        /// register and login keep the gated-count and open-cost pattern.
        /// </summary>
        public string register
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Register]) : "--";
            }
        }
        public string registercost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.RegisterCost]);
            }
        }
        public string login
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Login]) : "--";
            }
        }
        public string logincost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.LoginCost]);
            }
        }
        /// <summary>
        /// dialoguezx is separate from the ungated dialogue count above and is gated on platid.
        /// </summary>
        public string dialoguezx
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.DialogueZx]) : "--";
            }
        }
        public string dialoguezxcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.DialogueZxCost]);
            }
        }
        public string cart
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Cart]) : "--";
            }
        }
        public string cartcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.CartCost]);
            }
        }
        /// <summary>
        /// Reads the Order column. The property is named forder, while its cost partner is
        /// ordercost.
        /// </summary>
        public string forder
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Order]) : "--";
            }
        }
        public string ordercost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.OrderCost]);
            }
        }
        public string payment
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Payment]) : "--";
            }
        }
        public string paymentcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.PaymentCost]);
            }
        }
        /// <summary>
        /// signup and activity follow the same gated pattern as the counts before them.
        /// </summary>
        public string signup
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Signup]) : "--";
            }
        }
        public string signupcost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.SignupCost]);
            }
        }
        public string activity
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.Activity]) : "--";
            }
        }
        public string activitycost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.ActivityCost]);
            }
        }
        /// <summary>
        /// tconv1 to tconv3 end the gated list, each with an ungated cost getter.
        /// </summary>
        public string tconv1
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.TConv1]) : "--";
            }
        }
        public string tconv1cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.TConv1Cost]);
            }
        }
        public string tconv2
        {
            get
            {

                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.TConv2]) : "--";
            }
        }
        public string tconv2cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.TConv2Cost]);
            }
        }
        public string tconv3
        {
            get
            {
                return platid == 0 ? DisplayHelper.Long((long?)base[HuichuanData.GroupReportConvertStatis.TConv3]) : "--";
            }
        }
        public string tconv3cost
        {
            get
            {
                return DisplayHelper.Double((double?)base[HuichuanData.GroupReportConvertStatis.TConv3Cost]);
            }
        }

        /// <summary>
        /// Formats any value with one decimal and a percent sign, so 12.345 gives "12.3%" and 0
        /// gives "0.0%". It does not multiply by 100, so a stored fraction such as 0.12 becomes
        /// "0.1%".
        /// </summary>
        private string ddPercent(object value)
        {
            return value.ToDouble(0).ToString("#0.0") + "%";
        }
        #endregion
    }
}
