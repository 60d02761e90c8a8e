/*
 * Converts raw CSV cell text into typed values. Cells are read through the base adapter's Header
 * by column names. Every typed conversion starts from ToValue, which calls ToValueOriginal, so a
 * failed lookup or the placeholder "--" both reach the parsers as an empty string. Scalars are
 * parsed by MyConvert. ToSchedule and ToRegionTarget turn semicolon-separated lists into weekly
 * hour masks and region codes, and ToMatchType maps a numeric cell to a code held by
 * MatchTypeManager.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.SEM.Velsalix.Adapter
{
    /// <summary>
    /// 神马
    /// </summary>
    public class BasicAdapterFileVelsalix : QuaveNor.SEM.Adapter.BasicAdapterFile
    {
        public BasicAdapterFileVelsalix(CsvItems values) : base(values)
        {
        }

       
        /// <summary>
        /// Reads the cell addressed by the given columns. Any exception from the lookup is logged
        /// with log4net for the runtime type and swallowed, so callers get an empty string instead
        /// of an error.
        /// </summary>
        protected override string ToValueOriginal(params string[] columns)
        {
            try
            {
                return Header[columns];
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Treats the cell text "--" as no value, so every typed reader below sees an empty string
        /// for it.
        /// </summary>
        protected override string ToValue(params string[] columns)
        {
            var orgin = ToValueOriginal(columns);
            if (!orgin.Equals("--"))
            {
                return orgin;
            }
            return string.Empty;
        }

        /// <summary>
        /// Empty pieces are dropped, so "a;;b" yields two items and an empty cell yields an empty
        /// array.
        /// </summary>
        protected override string[] ToArray(string[] columns, string split = ";")
        {
            return ToValue(columns).Split(new string[] { split }, StringSplitOptions.RemoveEmptyEntries);
        }

        protected string[] ToArray(string column, string split = ";")
        {
            return ToValue(column).Split(new string[] { split }, StringSplitOptions.RemoveEmptyEntries);
        }

        protected override int? ToNullableInt(params string[] columns)
        {
            return MyConvert.ToNullableInt(ToValue(columns));
        }

        /// <summary>
        /// Each piece goes through MyConvert.ToInt with default 0, so a piece it cannot parse
        /// becomes 0 rather than being skipped.
        /// </summary>
        protected override int[] ToIntArray(string[] columns, string split = ";")
        {
            var value = ToArray(columns, split);
            if (value != null)
            {
                return value.Select(e => MyConvert.ToInt(e, 0)).ToArray();
            }
            return null;
        }

        /// <summary>
        /// Despite the nullable type, this yields true only for "T" in any case and false for
        /// everything else, including an empty cell.
        /// </summary>
        protected override bool? ToNullableBool(params string[] columns)
        {
            return string.Equals("T", ToValue(columns), StringComparison.OrdinalIgnoreCase);
        }

        protected override long? ToNullableLong(params string[] columns)
        {
            return MyConvert.ToNullableLong(ToValue(columns));
        }

        protected override double? ToNullableDouble(params string[] columns)
        {
            return MyConvert.ToNullableDouble(ToValue(columns));
        }

        /// <summary>
        /// Empty input and the fixed full-day string both return an empty array, the same result as
        /// input with no usable entries.
        /// </summary>
        protected override QuaveNor.Model.PlanSchedule[] ToSchedule(params string[] columns)
        {
            string val = ToValue(columns);
            if (string.IsNullOrEmpty(val) || val.Equals("24小时全投放"))
            {
                return new QuaveNor.Model.PlanSchedule[0];
            }

            var schs = new Dictionary<int, QuaveNor.Model.PlanSchedule>();

            if (!string.IsNullOrEmpty(val))
            {
                // Each entry is "WHH-?HH": the first character is the weekday and characters 1–2
                // of each half are hours. For example, "109-118" gives week 1, start 9 and end 18,
                // which marks hours 9 through 17.
                foreach (var item in val.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var p = item.Split(new char[] { '-' });
                    // Entries that do not split into exactly two parts are ignored.
                    if (p.Length==2)
                    {
                        int week = MyConvert.ToInt(p[0].First().ToString(),0);//周
                        int start = MyConvert.ToInt(p[0].Substring(1, 2), 0);//开始
                        int end = MyConvert.ToInt(p[1].Substring(1,2), 0);//结束

                        QuaveNor.Model.PlanSchedule sch;
                        // Entries for the same weekday share one schedule, so their hour ranges
                        // are merged into a single 24-slot mask.
                        if (!schs.TryGetValue(week,out sch))
                        {
                            sch = new QuaveNor.Model.PlanSchedule { Week = week, Hour = new int[24] };
                            schs.Add(week, sch);
                        }
                        // The end hour is exclusive, and start >= end marks nothing.
                        for (int i = start; i < end; i++)
                        {
                            sch.Hour[i] = 1;//允许投放的时间段
                        }
                    }
                }
            }
            if (schs.Count > 0)
            {
                return schs.Values.ToArray();
            }
            return new QuaveNor.Model.PlanSchedule[0];
        }

        /// <summary>
        /// An empty value or the nationwide marker returns the single code 1, while the unlimited
        /// marker returns an empty array. These two results are distinct and must not be swapped.
        /// </summary>
        protected override int[] ToRegionTarget(params string[] columns)
        {
            string val = ToValue(columns);
            List<int> target = new List<int>();
            if (string.IsNullOrEmpty(val) || val.Equals("全国"))
            {
                return new int[] { 1 };
            }
            if (val.Equals("不限"))
            {
                return new int[] { };
            }
            var regions = val.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (regions != null && regions.Length > 0)
            {
                foreach (var item in regions)
                {
                    int code = -1;
                    string[] vals = item.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    // "A-B" entries are resolved at city level by their second part. The three
                    // listed names are also resolved at city level, even though they stand alone.
                    if (vals.Length > 1 || vals[0] == "香港" || vals[0] == "台湾" || vals[0] == "澳门")
                    {
                        if (vals[0] == ("香港") || vals[0] == ("台湾") || vals[0] == ("澳门"))
                        {
                            string name = vals[0];
                            if (!string.IsNullOrEmpty(name))
                            {
                                code = RegionManager.ToCode(EPlatform.Belnodex, ERegionLevel.City, name);
                            }
                        }
                        else
                        {
                            string name = vals[1];
                            if (!string.IsNullOrEmpty(name))
                            {
                                code = RegionManager.ToCode(EPlatform.Belnodex, ERegionLevel.City, name);
                            }
                        }
                    }
                    else if (vals.Length > 0)
                    {
                        string name = vals[0];
                        if (!string.IsNullOrEmpty(name))
                        {
                            code = RegionManager.ToCode(EPlatform.Belnodex, ERegionLevel.Province, name);
                        }
                    }
                    // Names that RegionManager cannot resolve leave code at -1 and are dropped
                    // silently.
                    if (code != -1)
                    {
                        target.Add(code);
                    }

                }
            }
            return target.ToArray();
        }

        /// <summary>
        /// Returns -1 when the cell is not an integer or when no entry in AllMatchTypes has a
        /// matching smType. Otherwise it returns that entry's type field.
        /// </summary>
        protected int ToMatchType(params string[] columns)
        {
            int? matchType = ToNullableInt(columns);
            if (!matchType.HasValue)
            {
                return -1;
            }
            var val = MatchTypeManager.AllMatchTypes.Find(e => e.smType == matchType);
            if (val == null)
            {
                return -1;
            }
            return val.type;
        }

        protected override DateTime? ToNullableDateTime(params string[] columns)
        {
            return MyConvert.ToNullableDateTime(ToValue(columns));
        }
    }
}
