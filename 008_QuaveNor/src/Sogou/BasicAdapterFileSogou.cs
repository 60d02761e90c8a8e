/*
 * Reads one row of text cells by column index and turns each cell into a typed value for the Sogou
 * adapter. Every typed reader goes through TotValue, which goes through ToValueOriginal, so an
 * out-of-range index and a cell equal to DictionaryName.Value_None both read as an empty string
 * before any parse. Numbers fall back to 0 through MyConvert, lists are split on
 * DictionaryName.Value_Split_Arr, and schedules and regions are rebuilt from compact cell formats.
 * The weekly schedule template is kept as a JSON string from the constructor and parsed afresh on
 * each ToSchedule call.
 */
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.MyStatus;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Sogou
{
    public class BasicAdapterFileSogou<T> : BasicAdapterFile<T>
    {
        /// <summary>
        /// JSON text of the default week schedule; ToSchedule deserializes it on every call, so
        /// changes made to a returned array never reach the next call.
        /// </summary>
        private string StrRegionDefault;

        public BasicAdapterFileSogou(string[] values, T index)
            : base(values, index)
        {
            StrRegionDefault = DictionaryName.DownRegionDefault;
        }


        protected override string ToValueOriginal(int index)
        {
            // Negative and too-large indexes give an empty string instead of throwing, so a short
            // row reads as blank cells.
            if (index <= -1 || index >= Values.Length)
            {
                return string.Empty;
            }
            return Values[index];
        }

        protected override string TotValue(int index)
        {
            string originalValue = this.ToValueOriginal(index);
            // Value_None is matched exactly and case-sensitively; any other text passes through
            // unchanged.
            if (originalValue.Equals(DictionaryName.Value_None))
            {
                return string.Empty;
            }
            return originalValue;
        }

        protected override string[] ToArray(int index)
        {
            // Empty pieces are dropped, so an empty cell gives a zero-length array.
            return TotValue(index).Split(new string[] { DictionaryName.Value_Split_Arr }, StringSplitOptions.RemoveEmptyEntries);
        }

        protected override int ToInt(int index)
        {
            return MyConvert.ToInt(TotValue(index), 0);
        }

        /// <summary>
        /// The parameter is a column index like the others; a piece that does not parse becomes 0,
        /// so the result length always equals the piece count.
        /// </summary>
        protected override int[] ToIntArray(int len)
        {
            var strs = ToArray(len);
            var arrs = new int[strs.Length];
            for (int i = 0; i < strs.Length; i++)
            {
                arrs[i] = MyConvert.ToInt(strs[i], 0);
            }
            return arrs;
        }

        protected override bool ToBool(int index)
        {
            // True only when the cell equals DictionaryName.Value_Split_Point ignoring case; an
            // empty cell or any other text gives false.
            return string.Equals(DictionaryName.Value_Split_Point, TotValue(index), StringComparison.OrdinalIgnoreCase);
        }

        protected override long ToLong(int index)
        {
            return MyConvert.ToLong(TotValue(index), 0);
        }

        protected override double ToDouble(int index)
        {
            return MyConvert.ToDouble(TotValue(index), 0);
        }

        protected override PlanSchedule[] ToSchedule(int index)
        {
            // The template is parsed before the early return, so it must be valid JSON even for
            // cells that yield an empty result.
            var weeks = MyJson.Deserialize<PlanSchedule[]>(StrRegionDefault);
            var strSchedule = TotValue(index);
            if (string.IsNullOrEmpty(strSchedule) || strSchedule.Equals(DictionaryName.Value_FullSpeed))
            {
                return new PlanSchedule[0];
            }

            Dictionary<int, PlanSchedule> daySchedule = new Dictionary<int, PlanSchedule>();
            if (!string.IsNullOrEmpty(strSchedule))
            {
                // The cell is split on the array separator, and each piece, split on commas, must
                // then give exactly day, begin hour and end hour; other shapes are
                // skipped.
                var arrsSchedule = strSchedule.Split(new string[] { DictionaryName.Value_Split_Arr }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var item in arrsSchedule)
                {
                    var arrsSchedule2 = item.Replace(DictionaryName.Value_No_Check, DictionaryName.Value_Split_Empty).Split(new char[] { ',', });
                    // Begin and end are used as indexes into a 24-slot array, so they must lie
                    // within 0 to 24; a range whose end is not above its begin changes nothing.
                    if (arrsSchedule2.Length == 3)
                    {
                        int day = MyConvert.ToInt(arrsSchedule2[0], 0);
                        int hourBegin = MyConvert.ToInt(arrsSchedule2[1], 0);
                        int hourEnd = MyConvert.ToInt(arrsSchedule2[2], 0);

                        PlanSchedule schedule = null;
                        daySchedule.TryGetValue(day, out schedule);
                        // Pieces for the same day add to one array, so "3,8,12" and "3,14,16"
                        // leave day 3 with hours 8 to 11 and 14 to 15 at 0 and all other hours at
                        // 1.
                        if (schedule == null)
                        {
                            daySchedule[day] = schedule = new PlanSchedule
                            {
                                Hour = new int[24] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 }
                            };
                        }
                        for (int i = hourBegin; i < hourEnd; i++)
                        {
                            schedule.Hour[i] = 0;
                        }
                    }
                }
            }
            // Only template days whose Week matches a parsed day take the parsed hours; parsed
            // days missing from the template are dropped and unmatched template days keep their
            // default hours.
            foreach (var item in weeks)
            {
                PlanSchedule schedule;
                if (daySchedule.TryGetValue(item.Week, out schedule))
                {
                    item.Hour = schedule.Hour;
                }
            }
            return weeks;
        }


        /// <summary>
        /// Empty text or Value_Quan gives no regions and Value_ALL gives the single code 1.
        /// Otherwise each ';' entry is looked up by name: for "A-B" only B is looked up at city
        /// level, for "C" the whole entry at province level, and names that map to -1 are left out.
        /// </summary>
        protected override int[] ToRegionTarget(int index)
        {
            var strs = TotValue(index);
            var regions = new List<int>();
            if (string.IsNullOrEmpty(strs) || strs.Equals(DictionaryName.Value_Quan))
            {
                return new int[0];
            }
            if (strs.Equals(DictionaryName.Value_ALL))
            {
                return new int[] { 1 };
            }
            var arrs = strs.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            if (arrs != null && arrs.Length != 0)
            {
                foreach (var item in arrs)
                {
                    var code = -1;
                    var arrs2 = item.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    if (arrs2.Length > 1)
                    {
                        var str2 = arrs2[1];
                        if (!string.IsNullOrEmpty(str2))
                        {
                            code = RegionManager.ToCode(EPlatform.Sg, ERegionLevel.City, str2);
                        }
                    }
                    else if (arrs2.Length > 0)
                    {
                        var str1 = arrs2[0];
                        if (!string.IsNullOrEmpty(str1))
                        {
                            code = RegionManager.ToCode(EPlatform.Sg, ERegionLevel.Province, str1);
                        }
                    }
                    if (code != -1)
                    {
                        regions.Add(code);
                    }
                }
            }
            return regions.ToArray();
        }

        /// <summary>
        /// The cell at index picks the case and the cell at codes holds the data: Value_Wu gives no
        /// regions, an empty first cell gives the single code 1, and otherwise the second cell,
        /// with Value_Split_Arr removed, is split on commas and each number is mapped to a code,
        /// leaving out -1.
        /// </summary>
        protected int[] ToRegionTarget(int index, int codes)
        {
            var strs = TotValue(index);
            var strs2 = TotValue(codes);
            var regions = new List<int>();
            if (strs.Equals(DictionaryName.Value_Wu))
            {
                return new int[0];
            }
            if (string.IsNullOrEmpty(strs))
            {
                return new int[] { 1 };
            }

            var arrs = strs2.Replace(DictionaryName.Value_Split_Arr, DictionaryName.Value_Split_Empty).Split(new char[] { ',', }, StringSplitOptions.RemoveEmptyEntries);
            if (arrs != null && arrs.Length != 0)
            {
                foreach (var item in arrs)
                {
                    var code = -1;
                    code = RegionManager.ToCode(EPlatform.Sg, MyConvert.ToInt(item, 0));
                    if (code != -1)
                    {
                        regions.Add(code);
                    }
                }
            }
            return regions.ToArray();
        }

        /// <summary>
        /// Maps a Sogou match type number to the internal type, while GetMatchType below maps the
        /// other way; a number with no entry gives -1, and an unparseable cell is looked up as 0.
        /// </summary>
        protected int ToMatchType(int index)
        {
            var matchType = ToInt(index);
            var item = MatchTypeManager.AllMatchTypes.Find(i => i.sgType == matchType);
            if (item == null)
            {
                return -1;
            }
            return item.type;
        }

        protected int GetMatchType(int index)
        {
            var matchType = ToInt(index);
            var item = MatchTypeManager.AllMatchTypes.Find(i => i.type == matchType);
            if (item == null)
            {
                return -1;
            }
            return item.sgType;
        }

        protected override DateTime ToDateTime(int index)
        {
            return MyConvert.ToDateTime(TotValue(index));
        }
        /// <summary>
        /// 分时的时间转换
        /// 格式：日期 小时
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected DateTime ToDateTimeHour(int index)
        {
            // Only the text before the first space reaches the date parser, so the hour part is
            // read but dropped.
            var values = TotValue(index).Split(' ');
            string date = "";
            if (values != null && values.Length != 0)
            {
                date = values[0];
            }
            return MyConvert.ToDateTime(date);
        }

        /// <summary>
        /// Reads the cell as an int, 0 when it does not parse, and passes it to the shared status
        /// lookup for the Sogou platform and the PC device.
        /// </summary>
        internal int? SgToCode(EMaterialType materialType, int index)
        {
            return StatusManager.ToCode(EPlatform.Sg, materialType, ToInt(index), EDevice.PC);
        }
    }
}
