/*
 * Converts Velsalix data into model values. BasicAdapterFileVelsalix reads fields of a split CSV
 * row by position, and BasicAdapterVelsalix maps API service objects (offline times, region codes,
 * schedules) to model types and turns region codes into text and back. In the file adapter every
 * typed reader goes through TotValue, which goes through ToValueOriginal, so an out-of-range index
 * or a "-" cell becomes an empty string before any conversion. Region text uses ';' between
 * entries and '-' between province and city, with "武汉市", "銅仁市" and "黄石市" written as bare names;
 * GetRegionTarget produces the same shape that the string parsers read.
 */
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Model;
using static QuaveNor.Velsalix.Api.AccountService;
using static QuaveNor.Velsalix.Api.CampaignService;
using static QuaveNor.Velsalix.Api.ReportService;
using System;
using System.Collections.Generic;
using System.Linq;
using ScheduleType = QuaveNor.Velsalix.Api.CampaignService.ScheduleType;

namespace QuaveNor.Velsalix
{
    public class BasicAdapterFileVelsalix<T> : BasicAdapterFile<T>
    {
        public BasicAdapterFileVelsalix(string[] values, T index) : base(values, index) { }


        /// <summary>
        /// 方法：将CSV文件中的某字段转成string，{0} 处理空指针问题
        /// </summary>
        /// <param name="index">字符串位置</param>
        /// <returns>string</returns>
        protected override string ToValueOriginal(int index)
        {
            // Any index below zero or past the last field, such as -1 for a column the row lacks,
            // gives an empty string instead of throwing, so callers can ask for columns freely.
            if (index <= -1 || index >= Values.Length) { return string.Empty; }
            return Values[index];
        }

        /// <summary>
        /// 方法：将CSV文件中的某字段转成string，{0} 除此之外替换指定字段
        /// </summary>
        /// <param name="index">字符串位置</param>
        /// <returns>string</returns>
        protected override string TotValue(int index)
        {
            string value = ToValueOriginal(index);
            // A "-" cell is treated as empty, so every converter built on this method sees "" for
            // it and falls back to its own default.
            if (value.Equals("-")) { return string.Empty; }
            return value;
        }

        /// <summary>
        /// 方法:将CSV文件中的某字段转成string[]
        /// </summary>
        /// <param name="index">字符串位置</param>
        /// <returns>string[]</returns>
        protected override string[] ToArray(int index)
        {
            var value = TotValue(index);
            // Empty entries are dropped, so "a;;b;" gives two items and an empty or "-" cell gives
            // an empty array.
            return value.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 方法：将CSV文件中的某字段转成Int
        /// </summary>
        /// <param name="index">字符串位置</param>
        /// <returns>int</returns>
        protected override int ToInt(int index)
        {
            var value = TotValue(index);
            // The 0 argument is what MyConvert is given as the default for text that is not a
            // number.
            return MyConvert.ToInt(value, 0);
        }

        /// <summary>
        /// 方法：将CSV文件中的某字段转成Int[]
        /// </summary>
        /// <param name="index">字符串位置</param>
        /// <returns>int</returns>
        protected override int[] ToIntArray(int len)
        {
            // The parameter is a field position like the other readers. Each ';'-separated piece
            // is converted on its own with 0 as the default, so "3;x;5" gives {3, 0, 5}.
            var value = ToArray(len);
            var datas = new int[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                datas[i] = MyConvert.ToInt(value[i], 0);
            }
            return datas;
        }

        /// <summary>
        /// 方法：将CSV文件中的某字段转成Bool
        /// </summary>
        /// <param name="index">字符串位置</param>
        /// <returns>bool</returns>
        protected override bool ToBool(int index)
        {

            // Only the text "true" in any letter case gives true; empty, "-", "1" and everything
            // else give false.
            return string.Equals("true", TotValue(index), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 方法：将CSV文件中的某字段转成Long
        /// </summary>
        /// <param name="index">字符串位置</param>
        /// <returns>long</returns>
        protected override long ToLong(int index)
        {
            var value = TotValue(index);
            return MyConvert.ToLong(value, 0);
        }

        /// <summary>
        /// 方法：将CSV文件中的某字段转成Double
        /// </summary>
        /// <param name="index">字符串位置</param>
        /// <returns>double</returns>
        protected override double ToDouble(int index)
        {
            var value = TotValue(index);
            return MyConvert.ToDouble(value, 0);
        }

        /// <summary>
        /// 方法：将CSV文件中的某字段转成Week
        /// </summary>
        /// <param name="index">字符串位置</param>
        /// <returns>int ，位数为周几;int[]：位数为小时，0为不投放，1为投放</returns>
        protected override PlanSchedule[] ToSchedule(int index)
        {
            var value = TotValue(index);

            // An empty cell and "全时段" both mean no per-day restriction and give an empty array,
            // not seven full days.
            if (string.IsNullOrEmpty(value) || value.Equals("全时段")) { return new PlanSchedule[0]; }

            // Keyed by weekday so that several ranges for the same day fill one shared 24-hour
            // array.
            Dictionary<int, PlanSchedule> schedules = new Dictionary<int, PlanSchedule>();
            if (!string.IsNullOrEmpty(value))
            {
                string[] values = value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var item in values)
                {
                    // Each range has a start and an end part; items that do not split into exactly
                    // two parts are skipped.
                    string[] vals = item.Split('-');
                    if (vals.Length == 2)
                    {
                        // The first character is the weekday and the next two are the hour; the
                        // end part skips its first character the same way. For "109-118", week is
                        // 1, start is 9 and end is 18.
                        int week = MyConvert.ToInt(vals[0].First().ToString(), 0);
                        int start = MyConvert.ToInt(vals[0].Substring(1, 2), 0);
                        int end = MyConvert.ToInt(vals[1].Substring(1, 2), 0);

                        PlanSchedule schedule;
                        if (!schedules.TryGetValue(week, out schedule))
                        {
                            schedule = new PlanSchedule() { Week = week, Hour = new int[24] };
                            schedules.Add(week, schedule);
                        }
                        // The end hour is exclusive, so "109-118" marks hours 9 to 17 on day 1.
                        for (int j = start; j < end; j++) { schedule.Hour[j] = 1; }
                    }
                }

            }
            // Only weekdays that appear in the text are returned; missing days get no entry at
            // all.
            if (schedules.Count > 0) { return schedules.Values.ToArray(); }
            return new PlanSchedule[0];
        }

        protected override int[] ToRegionTarget(int index)
        {
            string value = TotValue(index);
            List<int> list = new List<int>();
            // An empty cell and "不限" give an empty array, while "全部省市" below gives the single code
            // 1, so the two are kept apart.
            if (string.IsNullOrEmpty(value) || value.Equals("不限"))
            {
                return new int[0];
            }
            //全部省市
            if (value.Equals("全部省市"))
            {
                return new int[] { 1 };
            }
            string[] values = value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (values != null && values.Length > 0)
            {
                foreach (var item in values)
                {
                    int rCode = -1;
                    string[] citys = item.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    // A "Province-City" entry is looked up by its city part at City level. The
                    // three named cities are always looked up at City level by their own name,
                    // even when written without a province. Any other single name is looked up at
                    // Province level.
                    if (citys.Length > 1 || citys[0] == "武汉市" || citys[0] == "銅仁市" || citys[0] == "黄石市")
                    {
                        if (citys[0] == "武汉市" || citys[0] == "銅仁市" || citys[0] == "黄石市")
                        {
                            string region = citys[0];
                            if (!string.IsNullOrEmpty(region))
                            {
                                rCode = RegionManager.ToCode(EPlatform.Velsalix, ERegionLevel.City, region);
                            }
                        }
                        else
                        {
                            string region = citys[1];
                            if (!string.IsNullOrEmpty(region))
                            {
                                rCode = RegionManager.ToCode(EPlatform.Velsalix, ERegionLevel.City, region);
                            }
                        }
                    }
                    else if (citys.Length > 0)
                    {
                        string region = citys[0];
                        if (!string.IsNullOrEmpty(region))
                        {
                            rCode = RegionManager.ToCode(EPlatform.Velsalix, ERegionLevel.Province, region);
                        }
                    }
                    // Lookup results equal to -1 are left out, so the result can be shorter than
                    // the number of entries.
                    if (rCode != -1)
                    {
                        list.Add(rCode);
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 方法：将CSV文件中的某字段转成adMatchMode
        /// </summary>
        /// <param name="index">字符串位置</param>
        protected int ToMatchType(int index)
        {
            var matchType = ToInt(index);
            // The field holds the smType value; it is mapped to the matching entry's type, and -1
            // is returned when no entry matches.
            var match = MatchTypeManager.AllMatchTypes.Find(m => m.smType == matchType);
            if (match == null) { return -1; }
            return match.type;
        }

        /// <summary>
        /// 方法：将CSV文件中的某字段转成adMatchMode
        /// </summary>
        /// <param name="index">字符串位置</param>
        protected int ToMatchPhraseType(string[] arry, int index)
        {
            // Unlike ToMatchType, the number is returned as read, with -1 as the default for text
            // that is not a number.
            return MyConvert.ToInt(TotValue(index), -1);
        }

        /// <summary>
        /// 方法：将CSV文件中的某字段转成DateTime
        /// </summary>
        /// <param name="index">字符串位置</param>
        protected override DateTime ToDateTime(int index)
        {
            var value = TotValue(index);
            return MyConvert.ToDateTime(value);
        }

    }

    public class BasicAdapterVelsalix<T> : BasicAdapter<T>
    {
        public BasicAdapterVelsalix(T value) : base(value) { }

        protected Model.OfflineTimeType[] ToOfflineTimeType(Api.AccountService.OfflineTimeType[] datas)
        {
            // Null input stays null, so callers can tell an absent list from an empty one.
            if (datas == null) { return null; }
            var list = new Model.OfflineTimeType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Copies flag and time one for one, keeping the input's order and length.
                list[i] = new Model.OfflineTimeType()
                {
                    Flag = datas[i].flag,
                    Time = datas[i].time
                };
            }
            return list;
        }

        protected override int[] ToRegionTarget(int[] datas)
        {
            return RegionManager.ToCodeArray(EPlatform.Velsalix, datas);
        }

        protected static string[] GetRegionTarget(int? rType, int[] datas)
        {
            // rType 0 gives an empty list and 1 gives "不限"; any other value, or null, falls
            // through to convert the codes.
            if (rType != null)
            {
                if (rType == 0) { return new string[] { }; }
                if (rType == 1) { return new string[] { "不限" }; }
            }
            if (datas == null) { return null; }
            List<string> ranges = new List<string>();
            int i = 0;
            foreach (var item in datas)
            {
                var data = RegionManager.GetRegion(EPlatform.Velsalix, item);
                // Codes that are not found, or whose region Code is 0, are skipped.
                if (data != null && data.Code != 0)
                {
                    // Regions with a parent are written "Parent-Name", the form the string parsers
                    // split on '-'. Top-level regions and the three named cities are written as
                    // bare names and counted in i.
                    if (data.Parent != null && data.Name != "黄石市" && data.Name != "銅仁市" && data.Name != "武汉市")
                    {
                        ranges.Add(data.Parent.Name + "-" + data.Name);
                    }
                    else
                    {
                        i++;
                        ranges.Add(data.Name);
                    }
                }
            }
            // When 34 or more bare-name entries were written, the whole list is replaced by "不限".
            if (i >= 34)
            {
                return new string[] { "不限" };
            }
            return ranges.ToArray();
        }

        protected static int[] ToRegionTarget(string[] datas)
        {
            List<int> list = new List<int>();
            // Null input gives null rather than an empty array.
            if (datas == null) { return null; }
            foreach (var item in datas)
            {
                // A "不限" entry anywhere ends the loop and returns only the code 10009999, dropping
                // entries already parsed.
                if (item == "不限")
                {
                    return new int[] { 10009999 };
                }
                int rCode = -1;
                string[] citys = item.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                // Uses the same province, city and named-city rules as the file adapter's region
                // parser, and also drops -1 results.
                if (citys.Length > 1 || citys[0] == "黄石市" || citys[0] == "銅仁市" || citys[0] == "武汉市")
                {
                    if (citys[0] == "黄石市" || citys[0] == "銅仁市" || citys[0] == "武汉市")
                    {
                        string region = citys[0];
                        if (!string.IsNullOrEmpty(region))
                        {
                            rCode = RegionManager.ToCode(EPlatform.Velsalix, ERegionLevel.City, region);
                        }
                    }
                    else
                    {
                        string region = citys[1];
                        if (!string.IsNullOrEmpty(region))
                        {
                            rCode = RegionManager.ToCode(EPlatform.Velsalix, ERegionLevel.City, region);
                        }
                    }
                }
                else if (citys.Length > 0)
                {
                    string region = citys[0];
                    if (!string.IsNullOrEmpty(region))
                    {
                        rCode = RegionManager.ToCode(EPlatform.Velsalix, ERegionLevel.Province, region);
                    }
                }
                if (rCode != -1)
                {
                    list.Add(rCode);
                }
            }
            return list.ToArray();
        }

        protected static PlanSchedule[] ToSchedule(ScheduleType[] datas)
        {
            // Null input gives null; any other input, even an empty array, gives all seven days.
            if (datas == null) { return null; }
            var schedules = new PlanSchedule[7];
            // Groups the API ranges by weekDay so that each day's ranges can be applied together.
            Dictionary<int, List<ScheduleType>> dicts = new Dictionary<int, List<ScheduleType>>();
            foreach (var item in datas)
            {
                if (dicts.TryGetValue(item.weekDay.Value, out var lst))
                {
                    lst.Add(item);
                }
                else
                {
                    dicts.Add(item.weekDay.Value, new List<ScheduleType>() { item });
                }
            }

            for (int i = 0; i < schedules.Length; i++)
            {
                // Days are numbered 1 to 7 from the array slot, and a day with no ranges keeps its
                // Hour values unchanged. Grouped weekDay values outside 1 to 7 are never read.
                schedules[i] = new PlanSchedule()
                {
                    Week = i + 1
                };
                if (dicts.TryGetValue(i + 1, out var lst))
                {
                    foreach (var item in lst)
                    {
                        // The end hour is exclusive, and a range without endHour marks no hours.
                        // For weekDay 2, startHour 8 and endHour 12, hours 8 to 11 of slot 1 are
                        // set to 1.
                        for (int j = item.startHour.Value; j < item.endHour.GetValueOrDefault() && item.endHour.HasValue; j++)
                        {
                            schedules[i].Hour[j] = 1;
                        }
                    }
                }
            }
            return schedules;
        }

    }

}
