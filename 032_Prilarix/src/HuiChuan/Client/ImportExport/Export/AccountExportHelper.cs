/*
 * Converts raw column values of ad-account records (account, plans, units, keywords and several
 * kinds of creatives) into display text for export, and builds the column titles shown next to
 * them. Each Get*Content method lowercases the column name and compares it with fixed names or
 * with strings looked up by GetMessage. The first match picks an enum description, a JSON
 * deserialization or a number format. Unmatched columns fall back by the column's data type and
 * finally to ToString(). Exceptions are logged and the cell falls back to the raw value. Schedule
 * cells have two JSON-to-text paths, GetTitle relies on TableNameTypes, and SelectByPlan and
 * GetVideoName query the per-account database chosen by DBKeyHelper.GetDBIndex.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Model;
using QuaveNor.BelnoDex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using HuiChuanData = Prilarix.Data.V3.HuiChuan;
using static StringResources.StringLookup;
using EPlatform = QuaveNor.EPlatform;
using EPlanStatus = QuaveNor.Feed.Lanmenia.EPlanStatus;
using EShowMode = Prilarix.HuiChuan.Common.EShowMode;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using EKeywordmatchType = Prilarix.HuiChuan.Common.EKeywordmatchType;
using EKeywordStatus = Prilarix.HuiChuan.Common.EKeywordStatus;

namespace Prilarix.HuiChuan.Client.ImportExport.Export
{
    /// <summary>
    /// Every member is static. The only shared state is TableNameTypes. Callers choose the
    /// Get*Content method that matches the entity of the row and pass one column with its raw value
    /// per call.
    /// </summary>
    public class AccountExportHelper
    {
        /// <summary>
        /// Maps a table name, as returned by GetTableName(), to the material type whose label
        /// GetTitle puts in front of column titles. The collection initializer calls Add for each
        /// entry, so if two of these tables ever returned the same name, the type initializer would
        /// throw on first use of the class. A table missing from the map leaves GetTitle using the
        /// item its caller passed.
        /// </summary>
        public static Dictionary<string, ELocalMateriayType> TableNameTypes = new Dictionary<string, ELocalMateriayType>()
        {
            { HuiChuanData.Account.GetTableName(), ELocalMateriayType.Account},
            { HuiChuanData.PlanEditor.GetTableName(), ELocalMateriayType.Plan },
            { HuiChuanData.GroupEditor.GetTableName(), ELocalMateriayType.Group },
            { HuiChuanData.KeywordEditor.GetTableName(), ELocalMateriayType.Keyword },
            { HuiChuanData.SEMIdea.GetTableName(), ELocalMateriayType.SEMIdea },
            { HuiChuanData.SEMSeniorHunterEditor.GetTableName(), ELocalMateriayType.SEMHunter },
            { HuiChuanData.SEMTagAbstractEditor.GetTableName(), ELocalMateriayType.SEMTagAbstract },
            { HuiChuanData.SEMSeniorSubChainEditor.GetTableName(), ELocalMateriayType.SEMSubChain },
            { HuiChuanData.SEMSeniorAndroidEditor.GetTableName(), ELocalMateriayType.SEMSeniorAndroid },
            { HuiChuanData.SEMSeniorAndroidDetailEditor.GetTableName(), ELocalMateriayType.SEMSeniorAndroidDetail },
            { HuiChuanData.SEMSeniorIosAppEditor.GetTableName(), ELocalMateriayType.SEMSeniorIosApp },
            { HuiChuanData.SEMSeniorIosDetailEditor.GetTableName(), ELocalMateriayType.SEMSeniorIosDetail },
            { HuiChuanData.SEMSeniorImgLinkEditor.GetTableName(), ELocalMateriayType.SEMSeniorImgLink },
            { HuiChuanData.SEMSeniorGoldenzoneEditor.GetTableName(), ELocalMateriayType.SEMSeniorGoldenZone },
            { HuiChuanData.SEMSenitorLabeltextEditor.GetTableName(), ELocalMateriayType.SEMSeniorLabeltext },
            { HuiChuanData.SEMSeniorPopularBoothEditor.GetTableName(), ELocalMateriayType.SEMSeniorPopularBooth },
            { HuiChuanData.SEMSeniorPTMixedEditor.GetTableName(), ELocalMateriayType.SEMSeniorPTMixed },
            { HuiChuanData.SEMSeniorWindowEditor.GetTableName(), ELocalMateriayType.SEMSeniorWindow },
            { HuiChuanData.SEMSeniorIndustrySeniorEditor.GetTableName(), ELocalMateriayType.SEMSeniorIndustrySenior },
            { HuiChuanData.SEMSeniorProductDetailsEditor.GetTableName(), ELocalMateriayType.SEMSeniorProductDetails },
            { HuiChuanData.SEMSeniorPanoramaEditor.GetTableName(), ELocalMateriayType.SEMSeniorPanorama },
            { HuiChuanData.SEMSeniorGoodsHologramEditor.GetTableName(), ELocalMateriayType.SEMSeniorGoodsHologram },
            { HuiChuanData.SEMSeniorAtlasEditor.GetTableName(), ELocalMateriayType.SEMSeniorAtlas },
            { HuiChuanData.SEMSeniorTitleAtlasEditor.GetTableName(), ELocalMateriayType.SEMSeniorTitleAtlas},
            { HuiChuanData.SEMSeniorNavigationSupremeEditor.GetTableName(), ELocalMateriayType.SEMSeniorNavigationSupreme},
            { HuiChuanData.SEMSeniorArticleDetailsEditor.GetTableName(), ELocalMateriayType.SEMSeniorArticleDetails},
            { HuiChuanData.SEMSeniorCardEditor.GetTableName(), ELocalMateriayType.SEMSeniorCard},
            { HuiChuanData.SEMSeniorHotspotEditor.GetTableName(), ELocalMateriayType.SEMSeniorHotspot},
            { HuiChuanData.SEMSeniorServerBookEditor.GetTableName(), ELocalMateriayType.SEMSeniorServerBook},
            { HuiChuanData.SEMSeniorSupremeEditor.GetTableName(), ELocalMateriayType.SEMSeniorSupreme},
            { HuiChuanData.SEMSeniorCardSubChainEditor.GetTableName(), ELocalMateriayType.SEMSeniorCardSubChain},
            { HuiChuanData.SEMSeniorNebulaBannerEditor.GetTableName(), ELocalMateriayType.SEMSeniorNebulaBanner}
        };

        /// <summary>
        /// 获取计划内容
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetPlanContent(SqlColumn column, object value, int regionType = 0)
        {
            // Every branch assigns result and returns at once, so branch order matters:
            // named-column checks run first, and the data-type rules at the end apply only to
            // columns that no name matched.
            string result;
            try
            {
                // A null value becomes "默认" (default) before the column is read, so a null column
                // object is reached only for non-null values; it then throws into the catch, which
                // returns value.ToString().
                if (value == null)
                {
                    result = "默认";
                    return result;
                }
                // The null-conditional means a column without a name gets a null name. A null name
                // matches none of the literal names ("pause", "status", "show_mode") and drops
                // through to the data-type rules.
                string name = column.Name?.ToLower();
                // For the column named by GetMessage(25712), a value of 0 returns null rather than
                // "默认", so that cell is written as empty. Any other number is cast to ETagType and
                // rendered through its attached binder data.
                if (name == GetMessage(25712))
                {
                    int val = MyConvert.ToInt(value);
                    if (val == 0)
                    {
                        result = null;
                        return result;
                    }
                    result = ((ETagType)val).GetAttachBinderData();
                    return result;
                }
                if (name == GetMessage(3888))
                {
                    // The integer is cast straight to EDeliveryMode, so a number with no matching
                    // member still reaches ToDesc() as an undefined enum value.
                    result = ((EDeliveryMode)MyConvert.ToInt(value)).ToDesc();
                    return result;
                }
                if (name == GetMessage(25734))
                {
                    // The stored integer is a day count that DateTimeHelper turns into a DateTime.
                    // It is printed as a four-digit year, two-digit month and two-digit day with
                    // the Chinese year, month and day markers.
                    DateTime dateTime = DateTimeHelper.GetDateTimeByDay(MyConvert.ToInt(value));
                    result = dateTime.ToString("yyyy年MM月dd日");
                    return result;
                }
                if (name == "pause")
                {
                    // Pause flags get their text from CommonTypeManager. The same call is used for
                    // the "pause" column in every Get*Content method.
                    result = CommonTypeManager.GetPauseDesc(value);
                    return result;
                }
                if (name == GetMessage(3916))
                {
                    double v = MyConvert.ToDouble(value, 0.0);
                    // -1 is kept as a sentinel and shown as "日预算最低10000元" (daily budget at least
                    // 10000 yuan). Other values get exactly two decimals, so 150 becomes "150.00"
                    // and 12.3456 becomes "12.35". The unit method formats the same column with
                    // "0.00#" instead.
                    result = ((v == -1.0) ? "日预算最低10000元" : v.ToString("0.00"));
                    return result;
                }
                if (name == "status")
                {
                    // Plan status is described through EPlanStatus. The keyword method uses
                    // EKeywordStatus for its "status" column and the unit method prints status
                    // unchanged.
                    result = ((EPlanStatus)MyConvert.ToInt(value)).ToDesc();
                    return result;
                }
                if (name == GetMessage(25772))
                {
                    result = ((EChargeType)MyConvert.ToInt(value)).ToDesc();
                    return result;
                }
                if (name == GetMessage(25796))
                {
                    result = ((EBidStage)MyConvert.ToInt(value)).ToDesc();
                    return result;
                }
                // Two different column names share the EConvertType description. Either name alone
                // is enough to take this branch.
                if (name == GetMessage(25816) || name == GetMessage(5896))
                {
                    result = ((EConvertType)MyConvert.ToInt(value)).ToDesc();
                    return result;
                }
                if (name == GetMessage(25850))
                {
                    result = ((EObjectiveType)MyConvert.ToInt(value)).ToDesc();
                    return result;
                }
                if (name == GetMessage(25880))
                {
                    // ToNullableInt separates a missing or unconvertible value, shown as "默认",
                    // from a real number that is cast to EDelivery.
                    int? num = MyConvert.ToNullableInt(value);
                    result = ((!num.HasValue) ? "默认" : ((EDelivery)num.Value).ToDesc());
                    return result;
                }
                if (name == GetMessage(25900))
                {
                    int? num = MyConvert.ToNullableInt(value);
                    // Unlike the branch above, a value that yields no integer gives an empty
                    // string here. The same holds for show_mode and for the GetMessage(25942)
                    // column below.
                    result = ((!num.HasValue) ? "" : ((EOptTarget)num.Value).ToDesc());
                    return result;
                }
                if (name == "show_mode")
                {
                    int? num = MyConvert.ToNullableInt(value);
                    result = ((!num.HasValue) ? "" : ((EShowMode)num.Value).ToDesc());
                    return result;
                }
                if (name == GetMessage(25942))
                {
                    int? num = MyConvert.ToNullableInt(value);
                    result = ((!num.HasValue) ? "" : ((EObjectiveType)num.Value).ToDesc());
                    return result;
                }
                if (name == GetMessage(25954))
                {
                    // Plan schedules use GetSchedule, which writes every hour range with its own
                    // weekday prefix. The unit method uses the more compact GetAccountSchedule for
                    // the same column name.
                    result = GetSchedule(value.ToString());
                    return result;
                }
                if (name == GetMessage(4594))
                {
                    // The pattern "<[^>]+>" matches any '<' followed later by a '>' with at least
                    // one other character between them. When it matches, the text is written with
                    // a leading apostrophe, for example "<b>x</b>" becomes "'<b>x</b>". Otherwise
                    // the text goes out unchanged.
                    Regex regex = new Regex("<[^>]+>");
                    if (regex.IsMatch(value.ToString()))
                    {
                        result = "'" + value.ToString();
                        return result;
                    }
                    result = value.ToString();
                    return result;
                }
                if (name == GetMessage(25374) || name == GetMessage(25480))
                {
                    // Both column names map their integer through EConvertName's attached binder
                    // data rather than ToDesc().
                    result = ((EConvertName)MyConvert.ToInt(value)).GetAttachBinderData();
                    return result;
                }
                if (name == GetMessage(25428) || name == GetMessage(25540))
                {
                    // If MyConvert.ToString returns null, the cell falls back to "默认" instead of
                    // an empty string.
                    result = MyConvert.ToString(value) ?? "默认";
                    return result;
                }

                // Integer columns with a value that converts to 0 (0 is passed as the default) are
                // shown as "默认". Non-zero integers fail the Double check below and are written by
                // the final ToString().
                if (column.Column.Type == DataType.Int && MyConvert.ToInt(value, 0) == 0)
                {
                    result = "默认";
                    return result;
                }
                // Double columns treat 0.0 as "默认" as well. A non-zero value is shown as a
                // percentage when the column title contains "率" (rate) or "转化" (conversion), and
                // otherwise through DisplayHelper.Double.
                if (column.Column.Type == DataType.Double)
                {
                    double v = MyConvert.ToDouble(value, 0.0);
                    if (v == 0.0)
                    {
                        result = "默认";
                        return result;
                    }
                    if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("转化") >= 0)
                    {
                        result = DisplayHelper.DoublePercent(new double?(v));
                        return result;
                    }
                    result = DisplayHelper.Double(new double?(v));
                    return result;
                }
                // Every other data type, and every non-zero integer, is written as the value's own
                // text.
                result = value.ToString();
            }
            catch (Exception ex)
            {
                // Any exception in the conversions above is logged and the cell falls back to the
                // raw text, so one malformed value does not stop the export.
                AppLogger.Logger.Error("【遍历数据(ToString)出错】", ex);
                result = value.ToString();
            }
            return result;
        }


        /// <summary>
        /// 获取投放时段
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetSchedule(Object value)
        {
            try
            {
                // An empty string or the literal text "null" means no schedule restriction and is
                // shown as "全部时段" (all time slots). A null value throws at ToString() and ends in
                // the catch as an empty string.
                string str = value.ToString();
                if (string.IsNullOrEmpty(str) || str.Equals("null")) { return "全部时段"; }

                // The original object, not str, is deserialized into one PlanSchedule per weekday.
                // If the result is null, the foreach below throws and the catch returns "".
                PlanSchedule[] array = MyJson.Deserialize<PlanSchedule[]>(value);
     
                StringBuilder sb = new StringBuilder();
                // Days with no active hour return an empty string from GetPlanScheduleText and are
                // skipped. The texts of the other days are concatenated in array order with no
                // separator added here.
                foreach (PlanSchedule ps in array)
                {
                    string result = GetPlanScheduleText(ps);
                    if (!string.IsNullOrEmpty(result))
                    {
                        sb.Append(result);
                    }
                }
                // For example, a Monday entry active from 9 to 11 and a Tuesday entry active from
                // 20 to 23 give "周一9-12；" + sep + "周二20-24；" + sep, where sep is the
                // GetMessage(9884) string.
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Deserialization failures and null input end here: the error is logged and the
                // cell is left empty rather than showing raw JSON.
                AppLogger.Logger.Error("【投放时段(ToString)出错 】", ex);
                return "";
            }
        }
        /// <summary>
        /// 获取投放时段
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private static string GetPlanScheduleText(PlanSchedule a)
        {
            // Scans the hour flags of one day and emits one text per run of non-zero hours. Each
            // run reads "weekday begin-end；" followed by the GetMessage(9884) string, with end
            // exclusive. An empty result means the day has no active hour.
            StringBuilder builder = new StringBuilder();

            // An empty strBegin means no run is open. strEnd keeps "24" as its value until a zero
            // hour closes the run, so a run that lasts to the last slot ends at 24.
            string strBegin = "";
            string strEnd = "24";

            // The loop length comes from the Hour array itself. With a 24-slot array, i runs from
            // 0 to 23 and each index stands for the hour starting at i.
            for (int i = 0; i < a.Hour.Length; i++)
            {
                // A zero flag closes the open run, if there is one, and ends it at i. Hours
                // 9,10,11 set and 12 clear therefore produce "9-12".
                if (a.Hour[i] == 0)
                {
                    if (!string.IsNullOrEmpty(strBegin))
                    {
                        strEnd = i.ToString();

                        StringBuilder dsbBuilder = new StringBuilder();

                        // Insert at position 0 on an empty builder acts like Append. The weekday
                        // text from GetWeek comes first, and an out-of-range week number gives no
                        // prefix at all.
                        dsbBuilder.Insert(0, GetWeek(a.Week));
                        dsbBuilder.Append(strBegin + "-" + strEnd);
                        dsbBuilder.Append("；");
                        // The GetMessage(9884) string follows every run's "；", so several runs of
                        // the same day are written back to back, each with its own weekday prefix.
                        dsbBuilder.Append(GetMessage(9884));

                        builder.Append(dsbBuilder.ToString());

                        // Resetting both values lets the next non-zero hour open a fresh run, and
                        // a later run that is never closed ends at "24" again.
                        strBegin = "";
                        strEnd = "24";
                    }
                }
                else
                {
                    // Only the first non-zero hour of a run records the begin. Further set hours
                    // just extend the run, because the end is fixed only when a zero hour or the
                    // end of the array is reached.
                    if (string.IsNullOrEmpty(strBegin))
                    {
                        strBegin = i.ToString();
                    }
                }
            }

            // A run still open after the loop reached the last slot, so it is closed with the
            // default end of 24. Hours 20 to 23 set thus produce "20-24".
            if (!string.IsNullOrEmpty(strBegin))
            {
                StringBuilder endBuilder = new StringBuilder();

                endBuilder.Insert(0, GetWeek(a.Week));
                endBuilder.Append(strBegin + "-" + strEnd);
                endBuilder.Append("；");
                endBuilder.Append(GetMessage(9884));

                builder.Append(endBuilder.ToString());
            }
            return builder.ToString();
        }
        /// <summary>
        /// 星期转换
        /// </summary>
        /// <param name="aWeek"></param>
        /// <returns></returns>
        private static string GetWeek(int aWeek)
        {
            // Week numbers 1 to 7 map to Monday through Sunday (周一 to 周日). Any other number, 0
            // included, gives an empty prefix rather than an error.
            switch (aWeek)
            {
                case 1:
                    return "周一";
                case 2:
                    return "周二";
                case 3:
                    return "周三";
                case 4:
                    return "周四";
                case 5:
                    return "周五";
                case 6:
                    return "周六";
                case 7:
                    return "周日";
                default:
                    return "";
            }
        }

        //---------------------- 获取投放时段 begin ----------------------
        /// <summary>
        /// 获取投放时段
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string GetAccountSchedule(Object value)
        {
            try
            {
                // Same entry checks as GetSchedule: empty text or "null" means all time slots, and
                // a null value or a failed or null deserialization ends in the catch as "".
                string str = value.ToString();
                if (string.IsNullOrEmpty(str) || str.Equals("null")) { return "全部时段"; }

                PlanSchedule[] array = MyJson.Deserialize<PlanSchedule[]>(value);

                StringBuilder sb = new StringBuilder();

                foreach (PlanSchedule ps in array)
                {
                    // Each day's compact text is followed by "；" here, because
                    // GetAccountScheduleText does not end with a separator itself. Days without
                    // active hours add nothing, not even the separator.
                    string result = GetAccountScheduleText(ps);
                    if (!string.IsNullOrEmpty(result))
                    {
                        sb.Append(result);
                        sb.Append("；");
                    }
                }
                // For example, Monday 9 to 11 and 14 to 15 plus Wednesday 8 give
                // "周一9-12，14-16；周三8-9；".
                return sb.ToString();
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("【投放时段(ToString)出错 】", ex);
                return "";
            }
        }
        /// <summary>
        /// 获取投放时段
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private static string GetAccountScheduleText(PlanSchedule a)
        {
            // Builds the compact text of one day: the weekday once, then every run of non-zero
            // hours as "start-end" with end exclusive, joined by "，". Hours 9,10,11,14,15 on
            // Monday give "周一9-12，14-16". A day with no set hour gives an empty string.
            StringBuilder builder = new StringBuilder();
            // Reslit collects the finished runs. The run being built lives in segment and is added
            // only when the next gap-separated run starts, or after the loop.
            List<HourSegment> Reslit = new List<HourSegment>();
            // Once the first non-zero hour sets strBegin, it is never cleared again. From then on
            // strEnd holds the hour that would continue the current run contiguously.
            string strBegin = "";
            string strEnd = "24";

            string currentStrBegin = "";//当前开始时间
            string currentStrEnd = "";//当前结束时间

            HourSegment segment = null;

            // Runs over every slot of the Hour array in order. Runs are detected from the hour
            // flags alone; the string variables above only track where the current run should
            // continue.
            for (int i = 0; i < a.Hour.Length; i++)
            {
                // Zero hours before the first set hour are skipped. Zero hours after it only
                // adjust strEnd, so the contiguity test below fails for the next set hour.
                if (a.Hour[i] == 0)
                {
                    if (string.IsNullOrEmpty(strBegin))
                    {
                        if (i == 23)
                        {
                            strBegin = currentStrBegin;
                            strEnd = currentStrEnd;
                        }
                        continue;
                    }

                    if (currentStrBegin != "")
                    {
                        if (currentStrEnd == "")
                        {
                            currentStrEnd = i.ToString();
                        }

                        strEnd = i.ToString();
                        // After a gap, strEnd becomes "24". A later set hour i, always below 24 in
                        // a 24-slot array, then never equals it and starts a new run.
                        strEnd = "24"; //去掉段落结尾的小时
                    }
                }
                else
                {
                    // currentStrBegin takes over strBegin only from the second non-zero hour on,
                    // because strBegin is still empty while the first one is handled. This is what
                    // lets the zero-hour branch above start rewriting strEnd.
                    if (currentStrBegin == "")
                    {
                        currentStrBegin = strBegin;
                    }

                    // The first set hour of the day opens a one-hour run [i, i+1). Hour 9 gives
                    // StartHour 9 and EndHour 10, and strEnd "10" is the hour that would extend
                    // it.
                    if (string.IsNullOrEmpty(strBegin))
                    {
                        strBegin = i.ToString();

                        strEnd = (i + 1).ToString();

                        segment = new HourSegment();
                        segment.StartHour = i;
                        segment.EndHour = i + 1;
                    }
                    else
                    {
                        // A set hour equal to strEnd continues the run. With the run at 9-10 and
                        // strEnd "10", hour 10 extends it to 9-11 and sets strEnd to "11".
                        if (i == MyConvert.ToInt(strEnd, 0))
                        {
                            strEnd = (i + 1).ToString();
                            segment.EndHour = i + 1;
                        }
                        else
                        {
                            // Any other set hour follows a gap. The finished run is stored and a
                            // new one-hour run starts at i, so hours 9-11 and then 14 give the
                            // runs 9-12 and 14-15.
                            strBegin = i.ToString();
                            strEnd = (i + 1).ToString();

                            Reslit.Add(segment);

                            segment = new HourSegment();
                            segment.StartHour = i;
                            segment.EndHour = i + 1;
                        }
                    }
                }
            }
            // The last run is never closed inside the loop, so it is added here. When no hour was
            // set, segment stays null and nothing is added.
            if (segment != null)
            {
                Reslit.Add(segment);
            }

            // strBegin is non-empty only if at least one hour was set, so an all-zero day skips
            // this block and returns an empty string.
            if (!string.IsNullOrEmpty(strBegin))
            {
                // Same 1-to-7 weekday mapping as GetWeek. A number outside that range leaves the
                // text with no weekday prefix and just the hour ranges.
                int iWeek = a.Week;
                switch (iWeek)
                {
                    case 1:
                        builder.Insert(0, "周一");
                        break;
                    case 2:
                        builder.Insert(0, "周二");
                        break;
                    case 3:
                        builder.Insert(0, "周三");
                        break;
                    case 4:
                        builder.Insert(0, "周四");
                        break;
                    case 5:
                        builder.Insert(0, "周五");
                        break;
                    case 6:
                        builder.Insert(0, "周六");
                        break;
                    case 7:
                        builder.Insert(0, "周日");
                        break;
                    default:
                        break;
                }

                // Every run is followed by "，". The trailing comma left after the last run is
                // removed below.
                foreach (HourSegment hs in Reslit)
                {
                    builder.Append(hs.StartHour.ToString() + "-" + hs.EndHour.ToString());
                    builder.Append("，");
                }
            }

            // When any run was written, the last character is always that trailing "，". Removing
            // it turns "周一9-12，14-16，" into "周一9-12，14-16".
            if (builder.Length > 0)
            {
                int length = builder.Length;
                builder = builder.Remove(length - 1, 1);
            }

            return builder.ToString();
        }

        //---------------------- 获取投放时段 end ----------------------

        /// <summary>
        /// 获取推广单元内容
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetGroupContent(SqlColumn column, object value, int regionType = 0, DataReaderItem? aData = null)
        {
            // Unit cells follow the same match-by-name-then-by-type scheme as plan cells, but
            // several shared column names are formatted differently here: status stays raw,
            // budgets allow a third decimal, and schedules use the compact form.
            string returnValue;
            try
            {
                if (value == null)
                {
                    returnValue = "默认";
                    return returnValue;
                }

                // Name has no null-conditional here, so a column without a name throws and the
                // catch writes value.ToString().
                string name = column.Name.ToLower();
                if (name == GetMessage(3866))
                {
                    // Same apostrophe prefix as in the plan method for text matching "<[^>]+>",
                    // here applied to the column named by GetMessage(3866).
                    Regex regex = new Regex("<[^>]+>");
                    if (regex.IsMatch(value.ToString()))
                    {
                        returnValue = "'" + value.ToString();
                        return returnValue;
                    }
                    returnValue = value.ToString();
                    return returnValue;
                }
                if (name == "status")
                {
                    // Unit status is written as stored, with no enum description.
                    returnValue = value.ToString();
                    return returnValue;
                }
                if (name == "pause")
                {
                    returnValue = CommonTypeManager.GetPauseDesc(value);
                    return returnValue;
                }
                if (name == GetMessage(3916))
                {
                    double v = MyConvert.ToDouble(value, 0.0);
                    if (v == -1.0)
                    {
                        returnValue = "日预算最低10000元";
                        return returnValue;
                    }
                    // "0.00#" keeps at least two and at most three decimals: 150 becomes "150.00"
                    // and 12.3456 becomes "12.346". -1 is still the sentinel for the minimum daily
                    // budget text.
                    returnValue = v.ToString("0.00#");
                    return returnValue;
                }
                if (name == GetMessage(3888))
                {
                    returnValue = ((EDeliveryMode)MyConvert.ToInt(value)).ToDesc();
                    return returnValue;
                }
                if (name == GetMessage(25850))
                {
                    int? num = MyConvert.ToNullableInt(value);
                    returnValue = ((!num.HasValue) ? "默认" : ((EObjectiveType)num.Value).ToDesc());
                    return returnValue;
                }
                if (name == GetMessage(25644))
                {
                    // When regionType is 1, the stored region list is ignored and "全部地域" (all
                    // regions) is written.
                    if (regionType == 1)
                    {
                        returnValue = "全部地域";
                        return returnValue;
                    }
                    // Otherwise the value is a JSON array of integer region ids. They are
                    // converted to region codes for the platform and then to region text, and a
                    // null array gives an empty cell.
                    int[] array = MyJson.Deserialize<int[]>(value.ToString());
                    if (array == null)
                    {
                        returnValue = "";
                        return returnValue;
                    }
                    returnValue = RegionManager.ToRegionText(RegionManager.ToCodeArray(EPlatform.HuiChuan, array, true).ToList());
                    return returnValue;
                }
                if (name == GetMessage(25954))
                {
                    // Unit schedules go through GetAccountSchedule, giving "周一9-12，14-16；" style
                    // text instead of one weekday prefix per run.
                    returnValue = GetAccountSchedule(value);
                    return returnValue;
                }
                if (name == GetMessage(3932) || name == GetMessage(3962))
                {
                    // Both column names store JSON string arrays, written joined by "，". ["a","b"]
                    // becomes "a，b", and null or empty arrays become "".
                    string[] words = MyJson.Deserialize<string[]>(value.ToString());
                    if (words == null || words.Length == 0)
                    {
                        returnValue = "";
                        return returnValue;
                    }
                    returnValue = string.Join("，", words);
                    return returnValue;
                }

                // Unlike plan cells, 0.0 is not turned into "默认" here. It goes through the same
                // percent or plain formatting as any other double.
                if (column.Column.Type == DataType.Double)
                {
                    double v = MyConvert.ToDouble(value, 0.0);
                    if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("转化") >= 0)
                    {
                        returnValue = DisplayHelper.DoublePercent(new double?(v));
                        return returnValue;
                    }
                    returnValue = DisplayHelper.Double(new double?(v));
                    return returnValue;
                }
                if (column.Column.Type == DataType.Int)
                {
                    // Integer cells print their number, and a value that does not convert gives
                    // "0" because 0 is passed as the default.
                    returnValue = MyConvert.ToInt(value, 0).ToString();
                    return returnValue;
                }
                returnValue = value.ToString();
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("【遍历数据(ToString)出错】", ex);
                // The fallback is the raw text. value cannot be null here, since null returned
                // earlier.
                returnValue = value.ToString();
            }
            return returnValue;
        }

        /// <summary>
        /// 获取关键词内容
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetKeywordContent(SqlColumn column, object value, DataReaderItem? aData = null)
        {
            string result;
            try
            {
                // DBNull is treated like null here and shown as "默认". The other Get*Content
                // methods check only for null.
                if (value == null || value == DBNull.Value)
                {
                    result = "默认";
                    return result;
                }

                // Name has no null-conditional here either, so a nameless column ends in the catch
                // with value.ToString().
                string name = column.Name.ToLower();
                // Keyword destination addresses get the same apostrophe prefix when they match the
                // tag pattern.
                if (name == "objective_url")
                {
                    Regex regex = new Regex("<[^>]+>");
                    if (regex.IsMatch(value.ToString()))
                    {
                        result = "'" + value.ToString();
                        return result;
                    }
                    result = value.ToString();
                    return result;
                }
                else
                {
                    // The nested negations form a chain in this order: status, is_static_area,
                    // matchtype, pause, then the data-type rules. Each column name leads to
                    // exactly one of the branches further down.
                    if (!(name == "status"))
                    {
                        if (!(name == "is_static_area"))
                        {
                            if (!(name == "matchtype"))
                            {
                                if (!(name == "pause"))
                                {
                                    // Same data-type fallback as in the unit method: percent when
                                    // the title contains "率" or "转化", a plain double otherwise, 0
                                    // allowed.
                                    if (column.Column.Type == DataType.Double)
                                    {
                                        double v = MyConvert.ToDouble(value, 0.0);
                                        if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("转化") >= 0)
                                        {
                                            result = DisplayHelper.DoublePercent(new double?(v));
                                            return result;
                                        }
                                        result = DisplayHelper.Double(new double?(v));
                                        return result;
                                    }
                                    if (column.Column.Type == DataType.Int)
                                    {
                                        result = MyConvert.ToInt(value, 0).ToString();
                                        return result;
                                    }
                                    result = value.ToString();
                                    return result;
                                }
                                else
                                {
                                    // Keyword pause text comes from the same CommonTypeManager
                                    // helper as plans, units and creatives.
                                    result = CommonTypeManager.GetPauseDesc(value);
                                    return result;
                                }
                            }
                            else
                            {
                                // Match type uses EKeywordmatchType, and a value that yields no
                                // integer is shown as "默认".
                                int? num2 = MyConvert.ToNullableInt(value);
                                result = ((!num2.HasValue) ? "默认" : ((EKeywordmatchType)num2.Value).ToDesc());
                                return result;
                            }
                        }
                        else
                        {
                            // is_static_area is written as stored, with no conversion.
                            result = value.ToString();
                            return result;
                        }
                    }
                    else
                    {
                        // ToInt with 0 as the default always produces a number, so an
                        // unconvertible status is described as EKeywordStatus value 0.
                        int? num = new int?(MyConvert.ToInt(value, 0));
                        result = ((!num.HasValue) ? "默认" : ((EKeywordStatus)num.Value).ToDesc());
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("【遍历数据(ToString)出错】", ex);
                // Logged failures fall back to the value's text. Null and DBNull never get this
                // far.
                result = value.ToString();
            }
            return result;
        }

        /// <summary>
        /// 获取创意内容-单图
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetIdeaContent(SqlColumn column, object value)
        {
            // Handles single-image creative cells: text fields with the tag-pattern escape, status
            // lists, tag type, creative status, pause, style, show mode and component level, then
            // the data-type fallback.
            string result;
            try
            {
                if (value == null)
                {
                    result = "默认";
                    return result;
                }

                string name = column.Name.ToLower();
                // Three text columns share the tag-pattern check. Any of them whose text contains
                // something like "<...>" is written with a leading apostrophe.
                if (name == GetMessage(26268) || name == GetMessage(4434) || name == GetMessage(4486))
                {
                    Regex regex = new Regex("<[^>]+>");
                    if (regex.IsMatch(value.ToString()))
                    {
                        result = "'" + value.ToString();
                        return result;
                    }
                    result = value.ToString();
                    return result;
                }
                if (name == GetMessage(26284))
                {
                    if (value == null)
                    {
                        result = "请勾选住建列";
                        return result;
                    }
                    StringBuilder stringBuilder = new StringBuilder();
                    // The column holds a JSON list of status entries. Each entry's ErrorCode is
                    // turned into a message by ErrorManager for the platform, and the messages are
                    // written one per line.
                    List<LocalStatusModel> list2 = MyJson.Deserialize<List<LocalStatusModel>>(value);
                    if (list2 != null && list2.Count > 0)
                    {
                        for (int k = 0; k < list2.Count; k++)
                        {
                            string text = ErrorManager.GetErrorMessage(EPlatform.HuiChuan, list2[k].ErrorCode, "");
                            // AppendLine leaves a trailing line break after the last message. An
                            // empty or undeserializable list gives an empty cell.
                            stringBuilder.AppendLine(text);
                        }
                    }
                    result = stringBuilder.ToString();
                    return result;
                }
                if (name == GetMessage(25712) || name == GetMessage(26310))
                {
                    int? num6 = MyConvert.ToNullableInt(value);
                    // Both column names are rendered through ETagType's binder data. When no
                    // integer can be read, the cell shows the "请勾选住建列" prompt instead of "默认".
                    result = ((!num6.HasValue) ? "请勾选住建列" : ((ETagType)num6.Value).GetAttachBinderData());
                    return result;
                }
                // The GetMessage(26344) column and the plain "status" column both use EIdeaStatus
                // binder data, with "默认" when the value yields no integer.
                if (name == GetMessage(26344) || name == "status")
                {
                    int? num5 = MyConvert.ToNullableInt(value);
                    result = ((!num5.HasValue) ? "默认" : ((EIdeaStatus)num5.Value).GetAttachBinderData());
                    return result;
                }
                if (name == "pause")
                {
                    result = CommonTypeManager.GetPauseDesc(value);
                    return result;
                }
                if (name == "style")
                {
                    // Style text comes from CommonTypeManager.GetStyleDesc, which receives the raw
                    // value.
                    result = CommonTypeManager.GetStyleDesc(value);
                    return result;
                }
                if (name == "show_mode")
                {
                    int? num7 = MyConvert.ToNullableInt(value);
                    result = ((!num7.HasValue) ? "默认" : ((EShowMode)num7.Value).ToDesc());
                    return result;
                }
                if (name == "component_level")
                {
                    // Component level maps through EComponentLevel, with "默认" for values that
                    // yield no integer.
                    int? num8 = MyConvert.ToNullableInt(value);
                    result = ((!num8.HasValue) ? "默认" : ((EComponentLevel)num8.Value).ToDesc());
                    return result;
                }

                // Same double and integer fallbacks as the unit and keyword methods, so 0 values
                // print as numbers rather than "默认".
                if (column.Column.Type == DataType.Double)
                {
                    double v = MyConvert.ToDouble(value, 0.0);
                    if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("转化") >= 0)
                    {
                        result = DisplayHelper.DoublePercent(new double?(v));
                        return result;
                    }
                    result = DisplayHelper.Double(new double?(v));
                    return result;
                }
                if (column.Column.Type == DataType.Int)
                {
                    result = MyConvert.ToInt(value, 0).ToString();
                    return result;
                }
                result = value.ToString();
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("【遍历数据(ToString)出错】", ex);
                // A failed conversion is logged and the raw text is written instead.
                result = value.ToString();
            }
            return result;
        }

        /// <summary>
        /// 获取创意内容-自由创意
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetSeniorIdeaContent(SqlColumn column, object value)
        {
            // Free-form creative cells: the branches, their order and their results match
            // GetIdeaContent one for one, so a column behaves the same in both exports.
            string result;
            try
            {
                if (value == null)
                {
                    result = "默认";
                    return result;
                }

                string name = column.Name.ToLower();

                if (name == GetMessage(26268) || name == GetMessage(4434) || name == GetMessage(4486))
                {
                    Regex regex = new Regex("<[^>]+>");
                    if (regex.IsMatch(value.ToString()))
                    {
                        result = "'" + value.ToString();
                        return result;
                    }
                    result = value.ToString();
                    return result;
                }
                if (name == GetMessage(26284))
                {
                    if (value == null)
                    {
                        result = "请勾选住建列";
                        return result;
                    }
                    StringBuilder stringBuilder = new StringBuilder();
                    // Status entries are turned into one error message per line, as in the
                    // single-image method.
                    List<LocalStatusModel> list2 = MyJson.Deserialize<List<LocalStatusModel>>(value);
                    if (list2 != null && list2.Count > 0)
                    {
                        for (int k = 0; k < list2.Count; k++)
                        {
                            string text = ErrorManager.GetErrorMessage(EPlatform.HuiChuan, list2[k].ErrorCode, "");
                            stringBuilder.AppendLine(text);
                        }
                    }
                    result = stringBuilder.ToString();
                    return result;
                }
                if (name == GetMessage(25712) || name == GetMessage(26310))
                {
                    int? num6 = MyConvert.ToNullableInt(value);
                    // A value that yields no integer shows the "请勾选住建列" prompt rather than "默认".
                    result = ((!num6.HasValue) ? "请勾选住建列" : ((ETagType)num6.Value).GetAttachBinderData());
                    return result;
                }
                if (name == GetMessage(26344) || name == "status")
                {
                    int? num5 = MyConvert.ToNullableInt(value);
                    result = ((!num5.HasValue) ? "默认" : ((EIdeaStatus)num5.Value).GetAttachBinderData());
                    return result;
                }
                if (name == "pause")
                {
                    result = CommonTypeManager.GetPauseDesc(value);
                    return result;
                }
                if (name == "style")
                {
                    result = CommonTypeManager.GetStyleDesc(value);
                    return result;
                }
                if (name == "show_mode")
                {
                    int? num7 = MyConvert.ToNullableInt(value);
                    result = ((!num7.HasValue) ? "默认" : ((EShowMode)num7.Value).ToDesc());
                    return result;
                }
                if (name == "component_level")
                {
                    int? num8 = MyConvert.ToNullableInt(value);
                    result = ((!num8.HasValue) ? "默认" : ((EComponentLevel)num8.Value).ToDesc());
                    return result;
                }

                // Unmatched columns fall back by data type: percent or plain double, integer text,
                // then the raw text.
                if (column.Column.Type == DataType.Double)
                {
                    double v = MyConvert.ToDouble(value, 0.0);
                    if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("转化") >= 0)
                    {
                        result = DisplayHelper.DoublePercent(new double?(v));
                        return result;
                    }
                    result = DisplayHelper.Double(new double?(v));
                    return result;
                }
                if (column.Column.Type == DataType.Int)
                {
                    result = MyConvert.ToInt(value, 0).ToString();
                    return result;
                }
                result = value.ToString();
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("【遍历数据(ToString)出错】", ex);
                result = value.ToString();
            }
            return result;
        }


        /// <summary>
        /// 按计划查询
        /// </summary>
        /// <param name="_aAccId"></param>
        /// <param name="_aPlanID"></param>
        /// <param name="_table"></param>
        /// <param name="_aColumn"></param>
        /// <returns></returns>
        public static DataReader SelectByPlan(long _aAccId, long _aPlanID, Table _table, params SqlColumn[] _aColumn)
        {
            // Selects only the requested columns of _table. The filter is built from
            // IdeaList.PlanId compared with _aPlanID, not from a column of _table.
            Command command = _table.Select(_aColumn);
            command.WhereBuilder = (HuiChuanData.IdeaList.PlanId == _aPlanID);
            // The account id chooses the database index through DBKeyHelper, so _aAccId and
            // _aPlanID must belong to the same account's data.
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(_aAccId));
        }

        /// <summary>
        /// Formats procedural creative cells. Several columns ignore value and read their JSON from
        /// other fields of aItem, so aItem must hold the title, picture, three-picture, video and
        /// account-id fields that the matching branch reads.
        /// </summary>
        public static string GetProceduralIdeaContent(SqlColumn column, object value, DataReaderItem aItem)
        {
            string result;
            try
            {
                if (value == null)
                {
                    result = "默认";
                    return result;
                }

                string name = column.Name.ToLower();
                // Only the GetMessage(26268) text column gets the tag-pattern apostrophe here.
                if (name == GetMessage(26268))
                {
                    Regex regex = new Regex("<[^>]+>");
                    if (regex.IsMatch(value.ToString()))
                    {
                        result = "'" + value.ToString();
                        return result;
                    }
                    result = value.ToString();
                    return result;
                }
                if (name == GetMessage(4022))
                {
                    // The title cell is built from aItem's TitleContent JSON, not from value, and
                    // the titles are joined by "，". If that field is not a string, the cast throws
                    // and the catch writes the serialized value.
                    List<string> titles = MyJson.Deserialize<List<string>>((string)aItem[HuiChuanData.ProceduralIdeaEditor.TitleContent], new List<string>());
                    result = string.Join("，", titles);
                    return result;
                }
                if (name == GetMessage(4152))
                {
                    // The value is a JSON component whose content field is JSON again. It is
                    // deserialized in two steps, and its c_text is written; a null at either step
                    // gives an empty cell.
                    ComponentType componentType = MyJson.Deserialize<ComponentType>(value);
                    if (componentType == null) { result = ""; return result; }
                    ProceduralIdeaModel.Procedural_Titles procedural_Titles = MyJson.Deserialize<ProceduralIdeaModel.Procedural_Titles>(componentType.content);
                    if (procedural_Titles == null) { result = ""; return result; }
                    result = procedural_Titles.c_text;
                    return result;
                }
                if (name == GetMessage(26284))
                {
                    if (value == null)
                    {
                        result = "请勾选住建列";
                        return result;
                    }
                    StringBuilder stringBuilder = new StringBuilder();
                    // Status entries become error messages one per line, as in the other creative
                    // methods.
                    List<LocalStatusModel> list2 = MyJson.Deserialize<List<LocalStatusModel>>(value);
                    if (list2 != null && list2.Count > 0)
                    {
                        for (int k = 0; k < list2.Count; k++)
                        {
                            string text = ErrorManager.GetErrorMessage(EPlatform.HuiChuan, list2[k].ErrorCode, "");
                            stringBuilder.AppendLine(text);
                        }
                    }
                    result = stringBuilder.ToString();
                    return result;
                }
                if (name == GetMessage(4226))
                {
                    // Picture URLs come from aItem's PicContent JSON and are joined by "；". A
                    // missing or undeserializable list falls back to an empty list and an empty
                    // cell.
                    List<string> pics = MyJson.Deserialize<List<string>>((string)aItem[HuiChuanData.ProceduralIdeaEditor.PicContent], new List<string>());
                    result = string.Join("；", pics);
                    return result;
                }
                if (name == GetMessage(4270))
                {
                    // Three-picture content is a list of groups. Pictures inside a group are
                    // joined by the GetMessage(9884) string and groups by "；", so
                    // [["a","b"],["c"]] becomes "a" + sep + "b；c".
                    List<List<string>> groups = MyJson.Deserialize<List<List<string>>>((string)aItem[HuiChuanData.ProceduralIdeaEditor.ThreePicContent], new List<List<string>>());
                    List<string> l = new List<string>();
                    foreach (List<string> group in groups)
                    {
                        l.Add(string.Join(GetMessage(9884), group));
                    }
                    result = string.Join("；", l);
                    return result;
                }
                if (name == GetMessage(4302))
                {
                    List<ProceduralIdeaModel.Procedural_VideoEditor> procedural_VideoEditor = MyJson.Deserialize<List<ProceduralIdeaModel.Procedural_VideoEditor>>((string)aItem[HuiChuanData.ProceduralIdeaEditor.VideoContent], new List<ProceduralIdeaModel.Procedural_VideoEditor>());
                    // The account id is unboxed as long from aItem. A field of any other type
                    // throws here and the cell is written as serialized JSON by the catch.
                    long accountId = (long)aItem[HuiChuanData.Account.AccountId];
                    List<string> l = new List<string>();
                    foreach (var item in procedural_VideoEditor)
                    {
                        // A video with a real id (not empty and not "0") is shown by its material
                        // name, read by one GetVideoName query per video. Otherwise its picture
                        // URL is written, which may itself be empty.
                        if (!string.IsNullOrEmpty(item.VideoId) && !"0".Equals(item.VideoId))
                        {
                            l.Add(GetVideoName(accountId, item.VideoId));
                        }
                        else
                        {
                            l.Add(item.PicUrl);
                        }
                    }
                    // Entries keep the list order and are joined by "；".
                    result = string.Join("；", l);
                    return result;
                }
                if (name == GetMessage(25712))
                {
                    int? num8 = MyConvert.ToNullableInt(value);
                    // Tag type shows the "请勾选住建列" prompt when the value yields no integer, as in
                    // the other creative methods, but only the GetMessage(25712) name is checked
                    // here.
                    result = ((!num8.HasValue) ? "请勾选住建列" : ((ETagType)num8.Value).GetAttachBinderData());
                    return result;
                }
                if (name == GetMessage(26344))
                {
                    int? num7 = MyConvert.ToNullableInt(value);
                    // Only the GetMessage(26344) name maps to EIdeaStatus here; a plain "status"
                    // column falls through to the data-type rules.
                    result = ((!num7.HasValue) ? "默认" : ((EIdeaStatus)num7.Value).GetAttachBinderData());
                    return result;
                }
                if (name == "pause")
                {
                    result = CommonTypeManager.GetPauseDesc(value);
                    return result;
                }
                if (name == "style")
                {
                    result = CommonTypeManager.GetStyleDesc(value);
                    return result;
                }
                if (name == "show_mode")
                {
                    int? num6 = MyConvert.ToNullableInt(value);
                    result = ((!num6.HasValue) ? "默认" : ((EShowMode)num6.Value).ToDesc());
                    return result;
                }
                if (name == GetMessage(4180))
                {
                    // This column is written through MyConvert.ToString with no fallback text, so
                    // a null result stays null.
                    result = MyConvert.ToString(value);
                    return result;
                }

                // Unmatched columns use the same double and integer fallbacks as the other
                // creative methods.
                if (column.Column.Type == DataType.Double)
                {
                    double v = MyConvert.ToDouble(value, 0.0);
                    if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("转化") >= 0)
                    {
                        result = DisplayHelper.DoublePercent(new double?(v));
                        return result;
                    }
                    result = DisplayHelper.Double(new double?(v));
                    return result;
                }
                if (column.Column.Type == DataType.Int)
                {
                    result = MyConvert.ToInt(value, 0).ToString();
                    return result;
                }
                result = value.ToString();
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("【程序化创意遍历数据出错】", ex);
                // Unlike the other methods, the fallback here is the value serialized as JSON
                // rather than ToString(), so list and object values keep their content.
                result = MyJson.SerializeObject(value, "");
            }
            return result;
        }

        //他的作用是返回一个“非常专属”的标题名；
        //他依赖全局配置 TableNameTypes（表名 → 业务类型）
        public static string GetTitle(ELocalMateriayType item, SqlColumn column, bool aIsCheck = true)
        {
            // With aIsCheck true, the column's own table decides the material type whenever
            // TableNameTypes knows that table, and the item argument is ignored.
            ELocalMateriayType eLocalMateriayType;
            if (aIsCheck && TableNameTypes.TryGetValue(column.Column.Table.GetTableName(), out eLocalMateriayType))
            {
                item = eLocalMateriayType;
            }

            //取业务块名字
            string name = item.GetAttachBinderData();
            // A None type, or a title that already holds the label, keeps the title unchanged.
            if (item != ELocalMateriayType.None && !column.Title.Contains(name))
            {
                switch (item)
                {
                    case ELocalMateriayType.Plan:
                        // For plans, units, creatives and keywords, a title that already contains
                        // "推广", "单元", "创意" or "关键词" respectively is also kept as is, even if it
                        // lacks the exact label.
                        if (column.Title.Contains("推广"))
                        {
                            return column.Title;
                        }
                        break;
                    case ELocalMateriayType.Group:
                        if (column.Title.Contains("单元"))
                        {
                            return column.Title;
                        }
                        break;
                    case ELocalMateriayType.SEMIdea:
                        if (column.Title.Contains("创意"))
                        {
                            return column.Title;
                        }
                        break;
                    case ELocalMateriayType.Keyword:
                        if (column.Title.Contains("关键词"))
                        {
                            return column.Title;
                        }
                        break;
                }

                // All other cases get the label in front, so a unit column titled "出价" becomes the
                // unit label followed by "出价", while "单元名称" stays unchanged.
                return name + column.Title;
            }
            return column.Title;
        }

        /// <summary>
        /// 获取标题（过滤报告数据的）
        /// </summary>
        /// <param name="item"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public static string GetTitleIgnoreReport(Prilarix.HuiChuan.Model.ELocalMateriayType item, Prilarix.ExControl.ExGridDataColumn column)
        {
            // The table name is compared in lower case, so any table whose name contains "_report"
            // in any casing counts as a report table.
            string name = column.Column.Column.Table.GetTableName().ToLower();
            if (name.Contains("_report"))  //报告表不用标题名
            {
                // Report columns keep the grid column's own title, with no material label added.
                return column.ColumnTitle;
            }
            // All other columns go through GetTitle with aIsCheck left at true, so the column's
            // table can override item.
            return GetTitle(item, column.Column);
        }

        /// <summary>
        /// 获取视频素材名
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="videoId"></param>
        /// <returns></returns>
        public static string GetVideoName(long accId, string videoId)
        {
            // Looks up one video material name by its video id, reading only the VideoName column.
            Command command = HuiChuanData.MaterialMcVideo.Select(HuiChuanData.MaterialMcVideo.VideoName);
            command.WhereBuilder = (HuiChuanData.MaterialMcVideo.HcVideoId == videoId);
            // The query runs against the database index chosen for accId, so the name is found
            // only among that account's materials.
            object obj = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accId));
            if (obj != null)
            {
                // When a row is found, its value's text is returned. No row gives null from
                // ExecuteScalar and so an empty string.
                return obj.ToString();
            }
            return string.Empty;
        }
    }
}
