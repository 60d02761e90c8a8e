/*
 * Formats raw database values of plans, groups, keywords and ideas into display text for export,
 * and builds the matching column headers. Each Get…Content method switches on the lowercased
 * column name to handle special fields, such as status, device and pause, through the lookup
 * managers. Any other column is formatted by its SQL data type. Plan schedules go through
 * GetSchedule, which turns each weekday's hour flags into hour ranges via GetHourContent. Keyword
 * formatting shares one static flag between its "ispc" and "price" columns, so within a row the
 * "ispc" column must be formatted before "price".
 */
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.ImportExport.Export
{
    public partial class ExportHelper
    {
        /// <summary>
        /// Set by GetKeywordContent when it formats an "ispc" value: 1 when that value is "1",
        /// otherwise 0. Read when the "price" column is formatted. It is static and never reset per
        /// row, so a price is labelled according to the last "ispc" value formatted by any caller.
        /// </summary>
        public static int priceType = 0;

        /// <summary>
        /// Five entries map the table name of each Sem editor (account, plan, group, keyword, idea)
        /// to its material type, so a table name can be turned into the ELocalMateriayType that
        /// GetTitle expects.
        /// </summary>
        public static Dictionary<string, ELocalMateriayType> TableNameTypes = new Dictionary<string, ELocalMateriayType>
        {
            [Sem.Account.GetTableName()] = ELocalMateriayType.Account,
            [Sem.PlanEditor.GetTableName()] = ELocalMateriayType.Plan,
            [Sem.GroupEditor.GetTableName()] = ELocalMateriayType.Group,
            [Sem.KeywordEditor.GetTableName()] = ELocalMateriayType.Keyword,
            [Sem.IdeaEditor.GetTableName()] = ELocalMateriayType.Idea,
        };

        /// <summary>
        /// regionType only matters for the "region" and "whoschedule" columns: 1 gives the
        /// excluded-region label, 2 reads the value as a JSON list of region ids, and 0 or any
        /// other number gives the unknown-region label.
        /// </summary>
        public static string GetPlanContent(SqlColumn column, object value, int regionType = 0)
        {
            try
            {
                // A missing value becomes "--" for every column, before any column-specific
                // handling runs.
                if (value == null)
                {
                    return "--";
                }
                // Lowercasing makes the switch match column names regardless of case, so each case
                // label must be written in lowercase.
                string name = column.Name.ToLower();
                switch (name)
                {
                    case "platform"://投放位置
                        {
                            // Numeric-looking text such as "123" or "12.5" gets a leading
                            // apostrophe, so a spreadsheet opening the export keeps it as text
                            // rather than converting it to a number.
                            Regex regNumber = new Regex("^\\d+(.\\d+)?$");
                            if (regNumber.IsMatch(value.ToString()))
                            {
                                return "'" + value.ToString();
                            }
                            else
                            {
                                return value.ToString();
                            }
                        }
                    case "device"://设备类型"
                        // A value that does not convert falls back to 0, and any code missing from
                        // EnumFilterManager.PlatformName yields "--".
                        var platform = MyConvert.ToInt(value, 0);
                        string deviceName = "";
                        if (EnumFilterManager.PlatformName.TryGetValue(platform, out deviceName))
                        {
                            return deviceName;
                        }
                        return "--";
                    case "status"://状态
                        {
                            int intValue = MyConvert.ToInt(value, 0);

                            // Status codes are resolved against the Sogou plan status table for
                            // all devices. An unknown code returns null and is shown as "--".
                            var status = StatusManager.GetStatus(EPlatform.搜狗, EMaterialType.计划, intValue, EDevice.ALL);
                            if (status == null)
                            {
                                return "--";
                            }
                            return status.Name;
                        }
                    case "pause":
                        return CommonTypeManager.GetPauseDesc(value);
                    case "ctrltype":
                        if (value == null)
                        {
                            return "--";
                        }
                        // Only the exact string "1" maps to the first label; every other value,
                        // including "0" or empty text, gets the second.
                        return value.ToString() == "1" ? "精确控制" : "放宽控制";
                    case "deposit": //转化像素
                        {
                            double iamount = MyConvert.ToDouble(value, 0);
                            // Zero, or a value that does not convert, is shown as "--". Otherwise
                            // up to four decimals are kept without trailing zeros, e.g. 12.50
                            // becomes "12.5" and 0.123456 becomes "0.1235".
                            return iamount == 0 ? "--" : iamount.ToString("0.####");
                        }
                    case "schedule"://投放时段
                        return GetSchedule(value);
                    // "whoschedule" deliberately falls through to the region case, so both columns
                    // are rendered by regionType and not by their own value, except when
                    // regionType is 2.
                    case "whoschedule":
                    case "region"://投放地域
                        switch (regionType)
                        {
                            case 0:
                                return "投放地域未知";
                            case 1:
                                return "已排除地域";
                            case 2:
                                {
                                    // With regionType 2 the value must be a JSON array of integers
                                    // such as "[1,2]". Malformed text throws, and the catch below
                                    // then returns the raw value.
                                    var ids = MyJson.Deserialize<List<int>>(value.ToString());
                                    return RegionManager.ToRegionText(ids);
                                }
                        }
                        return "投放地域未知";
                    default:
                        if (value == null)
                        {
                            return "--";
                        }
                        // Decimal columns whose title contains "率" or "比" are shown as
                        // percentages; other decimals use the plain number format.
                        if (column.Column.Type == DataType.decimal_)
                        {
                            var decimalValue = MyConvert.ToDouble(value, 0);

                            if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("比") >= 0)
                            {
                                return DisplayHelper.DoublePercent(decimalValue);
                            }
                            return DisplayHelper.Double(decimalValue);
                        }
                        // Integer columns are normalised through MyConvert, so text that does not
                        // parse is exported as "0".
                        if (column.Column.Type == DataType.int_)
                        {
                            return MyConvert.ToInt(value, 0).ToString();
                        }
                        return value.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any formatting failure is logged and the unformatted value is exported instead,
                // so one bad cell never aborts the export.
                LogEx.Default.Error("ExportPlanWithId", ex);
                return value.ToString();
            }
        }
        /// <summary>
        /// Null or empty text, or an empty JSON array, means the plan runs all day. Otherwise each
        /// PlanSchedule is rendered by GetHourContent and followed by ";", and days that produce
        /// empty text are left out. Any error is logged and "异常" is returned.
        /// </summary>
        public static string GetSchedule(object value)
        {
            try
            {
                string temp = value.ToString();
                if (string.IsNullOrEmpty(temp) || temp.Equals("[]"))
                {
                    return "全时段";
                }
                // value is expected to be a JSON array of PlanSchedule objects, each carrying a
                // Week number and an Hour array of per-hour flags.
                PlanSchedule[] ps = MyJson.Deserialize<PlanSchedule[]>(value);

                StringBuilder result = new StringBuilder();
                foreach (PlanSchedule item in ps)
                {
                    var content = GetHourContent(item);
                    if (!string.IsNullOrEmpty(content))
                    {
                        result.Append(content);
                        result.Append(";");
                    }
                }
                return result.ToString();
            }
            catch (Exception ex)
            {
                LogEx.Default.Error("GetSchedule", ex);
                return "异常";
            }
        }
        private static string GetScheduleContent(PlanSchedule item)
        {
            StringBuilder result = new StringBuilder();
            string tempSum = "";
            string tempSegmentEndHour = "0";

            for (int i = 0; i < item.Hour.Length; i++)
            {
                //精准到某一小时
                if (item.Hour[i] == 0)
                {
                    if (string.IsNullOrEmpty(tempSum))
                    {
                        continue;
                    }
                    else
                    {
                        tempSegmentEndHour = i.ToString();
                        result.Append(tempSum + "~" + tempSegmentEndHour);
                        result.Append(";");
                        tempSum = "";
                        tempSegmentEndHour = "0";
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(tempSum))
                    {
                        tempSum = i.ToString();
                    }
                }
            }
            if (result.Length != 0)
            {
                switch (item.Week)
                {
                    case 1:
                        result.Insert(0, "周一【");
                        break;
                    case 2:
                        result.Insert(0, "周二【");
                        break;
                    case 3:
                        result.Insert(0, "周三【");
                        break;
                    case 4:
                        result.Insert(0, "周四【");
                        break;
                    case 5:
                        result.Insert(0, "周五【");
                        break;
                    case 6:
                        result.Insert(0, "周六【");
                        break;
                    case 7:
                        result.Insert(0, "周日【");
                        break;
                }
            }
            if (result.Length > 0)
            {
                var length = result.Length;
                result = result.Remove(length - 1, 1);
            }
            return result.ToString();
        }

        /// <summary>
        /// Groups consecutive non-zero entries of item.Hour into ranges, where an end hour is
        /// exclusive. For example, Week 1 with hours 8–11 and 14–17 set gives "周一【8~12;14~18", with
        /// no trailing separator. A day with no active hour returns an empty string. A Week outside
        /// 1–7 still lists the ranges but without a weekday prefix.
        /// </summary>
        private static string GetHourContent(PlanSchedule item)
        {
            StringBuilder result = new StringBuilder();
            List<HourSegment> segments = new List<HourSegment>();
            string tempSum = "";
            //tempSegmentEndHour用于记录上一个小时的
            string tempSegmentEndHour = "0";

            string tempAllSegmentBeginHour = "";
            string tempAllSegmentEndHour = "";
            HourSegment TempSegment = null;
            // tempSum holds the start of the current run and is empty until the first active hour.
            // tempSegmentEndHour holds the hour that would extend the run, and TempSegment is the
            // range being built.
            for (var i = 0; i < item.Hour.Length; i++)
            {
                //精准到某一小时
                if (item.Hour[i] == 0)
                {
                    if (string.IsNullOrEmpty(tempSum))
                    {//说明是开头
                        // This only fires when no hour has been active by the last index (tempSum
                        // still empty). tempAllSegmentBeginHour is then still empty too, so the
                        // day stays empty.
                        if (i == 23)
                        {
                            tempSum = tempAllSegmentBeginHour;
                            tempSegmentEndHour = tempAllSegmentEndHour;
                        }
                    }
                    else if (tempAllSegmentBeginHour != "")
                    {
                        //重新写结束时间
                        if (tempAllSegmentEndHour == "")
                        {
                            tempAllSegmentEndHour = i.ToString();
                        }
                        // After an inactive hour the expected next hour is reset to "0". A later
                        // active hour therefore never matches it and starts a new range.
                        tempSegmentEndHour = i.ToString();
                        tempSegmentEndHour = "0";
                        //继续循环，直至满24小时
                    }
                }
                else
                {
                    if (tempAllSegmentBeginHour == "")
                    {
                        tempAllSegmentBeginHour = tempSum;
                    }
                    // The first active hour of the day opens a one-hour range [i, i+1). For
                    // example, hour 8 gives 8~9.
                    if (string.IsNullOrEmpty(tempSum))
                    {
                        tempSum = i.ToString();

                        tempSegmentEndHour = (i + 1).ToString();
                        TempSegment = new HourSegment()
                        {
                            StartHour = i,
                            EndHour = i + 1,
                        };
                    }
                    else
                    {
                        //说明不是第一个
                        if (i == Prilarix.Common.MyConvert.ToInt(tempSegmentEndHour, 0))
                        {
                            // An active hour equal to the expected next hour extends the current
                            // range by one, e.g. 8~9 grows to 8~10 at hour 9.
                            tempSegmentEndHour = (i + 1).ToString();
                            TempSegment.EndHour = i + 1;
                        }
                        else
                        {
                            //说明有中断
                            tempSum = i.ToString();
                            tempSegmentEndHour = (i + 1).ToString();

                            // A gap was seen, so the finished range is stored and a new one-hour
                            // range opens at i.
                            segments.Add(TempSegment);

                            TempSegment = new HourSegment()
                            {
                                StartHour = i,
                                EndHour = i + 1,
                            };
                        }
                    }
                }
            }
            // The range still open at the end of the loop is not added inside it, so it is added
            // here. Without this step the last run of the day would be lost.
            if (TempSegment != null)
            {
                segments.Add(TempSegment);
            }
            // tempSum is non-empty only if at least one hour was active, so days with no active
            // hour get neither a prefix nor ranges.
            if (!string.IsNullOrEmpty(tempSum))
            {
                switch (item.Week)
                {
                    case 1:
                        result.Insert(0, "周一【");
                        break;
                    case 2:
                        result.Insert(0, "周二【");
                        break;
                    case 3:
                        result.Insert(0, "周三【");
                        break;
                    case 4:
                        result.Insert(0, "周四【");
                        break;
                    case 5:
                        result.Insert(0, "周五【");
                        break;
                    case 6:
                        result.Insert(0, "周六【");
                        break;
                    case 7:
                        result.Insert(0, "周日【");
                        break;
                }
                foreach (var segment in segments)
                {
                    result.Append(segment.StartHour.ToString() + "~" + segment.EndHour.ToString());
                    result.Append(";");
                }
            }
            // Each range was followed by ";", so the last character is dropped. GetSchedule adds
            // its own ";" after each day.
            if (result.Length > 0)
            {
                var length = result.Length;
                result = result.Remove(length - 1, 1);
            }
            return result.ToString();
        }

        /// <summary>
        /// Same flow as GetPlanContent, but only the group name, device, status and pause columns
        /// get special handling. Status codes are looked up in the Sogou group status table.
        /// </summary>
        public static string GetGroupContent(SqlColumn column, object value)
        {
            try
            {
                if (value == null)
                {
                    return "--";
                }
                string name = column.Name.ToLower();
                switch (name)
                {
                    case "groupname":
                        Regex regNumber = new Regex("^\\d+(.\\d+)?$");
                        if (regNumber.IsMatch(value.ToString()))
                        {
                            return "'" + value.ToString();
                        }
                        else
                        {
                            return value.ToString();
                        }
                    case "device":
                        var intValue = MyConvert.ToInt(value, 0);
                        var platformName = "";
                        if (EnumFilterManager.PlatformName.TryGetValue(intValue, out platformName))
                        {
                            return platformName;
                        }
                        return "--";
                    case "status":
                        int intValue1 = MyConvert.ToInt(value, 0);
                        var status = StatusManager.GetStatus(EPlatform.搜狗, EMaterialType.组, intValue1, EDevice.ALL);
                        if (status == null)
                        {
                            return "--";
                        }
                        return status.Name;
                    case "pause":
                        return CommonTypeManager.GetPauseDesc(value);
                    default:
                        if (value == null)
                        {
                            return "--";
                        }
                        if (column.Column.Type == DataType.decimal_)
                        {
                            var decimalValue = MyConvert.ToDouble(value, 0);
                            if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("比") >= 0)
                            {
                                return DisplayHelper.DoublePercent(decimalValue);
                            }
                            return DisplayHelper.Double(decimalValue);
                        }
                        if (column.Column.Type == DataType.int_)
                        {
                            return MyConvert.ToInt(value, 0).ToString();
                        }
                        return value.ToString();
                }
            }
            catch (Exception ex)
            {
                LogEx.Default.Error("ExportPlanWithId", ex);
                return value.ToString();
            }
        }

        /// <summary>
        /// Unlike the other content methods, a database null (DBNull) is also treated as missing
        /// and shown as "--". Match types are described through MatchTypeManager.GetXiaoluDesc, and
        /// the "ispc" and "price" columns communicate through the static priceType.
        /// </summary>
        public static string GetKeywordContent(SqlColumn column, object value)
        {
            try
            {
                if (value == null || value == System.DBNull.Value)
                {
                    return "--";
                }
                string name = column.Name.ToLower();
                switch (name)
                {
                    case "keyword":
                        Regex regNumber = new Regex("^\\d+(.\\d+)?$");
                        if (regNumber.IsMatch(value.ToString()))
                        {
                            return "'" + value.ToString();
                        }
                        else
                        {
                            return value.ToString();
                        }
                    case "device"://设备类型
                        var platform = MyConvert.ToInt(value, 0);
                        string platformName;
                        if (EnumFilterManager.PlatformName.TryGetValue(platform, out platformName))
                        {
                            return platformName;
                        }
                        return "--";
                    case "status":
                        var intValue = MyConvert.ToInt(value, 0);
                        var status = StatusManager.GetStatus(EPlatform.搜狗, EMaterialType.关键词, intValue, EDevice.ALL);
                        if (status == null)
                        {
                            return "--";
                        }
                        return status.Name;
                    case "pause":
                        return CommonTypeManager.GetPauseDesc(value);
                    case "matchtype":
                        return MatchTypeManager.GetXiaoluDesc(value);
                    // Besides returning the value unchanged, this records whether the row's price
                    // should be labelled as a post-deduction price.
                    case "ispc":
                        if (value.ToString() == "1")
                        {
                            priceType = 1;
                        }
                        else
                        {
                            priceType = 0;
                        }
                        return value.ToString();
                    case "price":
                        // When the last "ispc" value formatted was "1", the price is rewritten
                        // with up to four decimals, e.g. 2.50 becomes "抵扣之后的价格：2.5元". Otherwise
                        // the raw value is returned.
                        if (priceType == 1)
                        {
                            value = "抵扣之后的价格：" + MyConvert.ToDouble(value, 0).ToString("0.####") + "元";
                        }
                        return value.ToString();
                    default:
                        if (value == null)
                        {
                            return "--";
                        }
                        if (column.Column.Type == DataType.decimal_)
                        {
                            var decimalValue = MyConvert.ToDouble(value, 0);

                            if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("比") >= 0)
                            {
                                return DisplayHelper.DoublePercent(decimalValue);
                            }
                            return DisplayHelper.Double(decimalValue);
                        }
                        if (column.Column.Type == DataType.int_)
                        {
                            return MyConvert.ToInt(value, 0).ToString();
                        }
                        return value.ToString();
                }
            }
            catch (Exception ex)
            {
                LogEx.Default.Error("ExportPlanWithId", ex);
                return value.ToString();
            }
        }

        /// <summary>
        /// Follows the same pattern for ideas. Status codes are resolved against the Sogou idea
        /// status table.
        /// </summary>
        public static string GetIdeaContent(SqlColumn column, object value)
        {
            try
            {
                if (value == null)
                {
                    return "--";
                }
                string name = column.Name.ToLower();
                switch (name)
                {
                    // All three title columns share the numeric-text apostrophe rule used for
                    // plan, group and keyword names.
                    case "title":
                    case "title1":
                    case "title2":
                        Regex regNumber = new Regex("^\\d+(.\\d+)?$");
                        if (regNumber.IsMatch(value.ToString()))
                        {
                            return "'" + value.ToString();
                        }
                        else
                        {
                            return value.ToString();
                        }
                    case "device":

                        var intValue = MyConvert.ToInt(value, 0);
                        string platformName;
                        if (EnumFilterManager.PlatformName.TryGetValue(intValue, out platformName))
                        {
                            return platformName;
                        }
                        return "--";
                    case "status":
                        var intValue1 = MyConvert.ToInt(value, 0);
                        var status = StatusManager.GetStatus(EPlatform.搜狗, EMaterialType.创意, intValue1, EDevice.ALL);
                        if (status == null)
                        {
                            return "--";
                        }
                        return status.Name;
                    case "pause":
                        return CommonTypeManager.GetPauseDesc(value);
                    default:
                        if (value == null)
                        {
                            return "--";
                        }
                        if (column.Column.Type == DataType.decimal_)
                        {
                            var decimalValue = MyConvert.ToDouble(value, 0);

                            if (column.Title.IndexOf("率") >= 0 || column.Title.IndexOf("比") >= 0)
                            {
                                return DisplayHelper.DoublePercent(decimalValue);
                            }
                            return DisplayHelper.Double(decimalValue);
                        }
                        if (column.Column.Type == DataType.int_)
                        {
                            return MyConvert.ToInt(value, 0).ToString();
                        }
                        return value.ToString();
                }
            }
            catch (Exception ex)
            {
                LogEx.Default.Error("ExportPlanWithId", ex);
                return value.ToString();
            }
        }

        /// <summary>
        /// Builds an export header by prefixing the column title with the text attached to the
        /// material type, unless the title already contains that text. Plan titles containing
        /// "计划名称" and group titles containing "组名" are also left unchanged.
        /// </summary>
        public static string GetTitle(ELocalMateriayType item, SqlColumn column)
        {
            // GetAttachBinderData supplies the per-type prefix text. The same text is both the
            // containment test and the prefix, so a title is never prefixed twice.
            var rule = item.GetAttachBinderData();

            if (column.Title.Contains(rule))
            {
                return column.Title;
            }
            switch (item)
            {
                //有规则： 计划名称
                case ELocalMateriayType.Plan:
                    if (column.Title.Contains("计划名称"))
                    {
                        return column.Title;
                    }
                    break;
                //有规则： 组名称
                case ELocalMateriayType.Group:
                    if (column.Title.Contains("组名"))
                    {
                        return column.Title;
                    }
                    break;
            }
            // Every other title gets the prefix, e.g. prefix "X" and title "点击" give "X点击".
            return rule + column.Title;
        }
    }
}
