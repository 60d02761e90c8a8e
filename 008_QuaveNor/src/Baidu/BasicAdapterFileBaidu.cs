/*
 * Reads typed values out of one row of string fields for the Baidu platform. Every accessor goes
 * through ToValueOriginal and TotValue, so an out-of-range index and the NullFlag and IsEmpty
 * markers all become an empty string first. Number, boolean, date, list, region and
 * weekly-schedule conversions build on that text, and the match-type helpers merge two columns
 * into one code looked up in MatchTypeManager.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
    public class BasicAdapterFileBaidu<T> : BasicAdapterFile<T>
    {
        #region 构造函数

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BasicAdapterFileBaidu(string[] values, T index) : base(values, index)
        {
        }

        #endregion

        #region 处理数据

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string ToValueOriginal(int index)
        {
            // An index below 0 or at or past Values.Length yields an empty string instead of
            // throwing, so optional trailing columns may be absent.
            if (index <= -1 || index >= Values.Length)
                return string.Empty;
            else
                return Values[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string TotValue(int index)
        {
            var value = ToValueOriginal(index);
            // Both sentinel markers are treated like a missing column; any other text is returned
            // unchanged.
            return value.Equals(BasicAdapterFile.NullFlag) || value.Equals(BasicAdapterFile.IsEmpty) ? string.Empty : value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string[] ToArray(int index)
        {
            // Empty pieces are dropped, so an empty or missing field gives a zero-length array
            // rather than one empty element.
            return TotValue(index).Split(new[] { BasicAdapterFile.ArraySplitFlag }, StringSplitOptions.RemoveEmptyEntries);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int ToInt(int index)
        {
            return MyConvert.ToInt(TotValue(index), 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int[] ToIntArray(int len)
        {
            // The parameter is a column index despite its name; each piece is converted on its own
            // with 0 as fallback, so the output keeps the piece count.
            var strs = ToArray(len);
            var ints = new int[strs.Length];
            for (int i = 0; i < strs.Length; i++)
            {
                ints[i] = MyConvert.ToInt(strs[i], 0);
            }

            return ints;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ToBool(int index)
        {
            // True only when the text equals BasicAdapterFile.ToLine ignoring case; empty or any
            // other text gives false.
            return string.Equals(BasicAdapterFile.ToLine, TotValue(index), StringComparison.OrdinalIgnoreCase);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override long ToLong(int index)
        {
            return MyConvert.ToLong(TotValue(index), 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double ToDouble(int index)
        {
            return MyConvert.ToDouble(TotValue(index), 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DateTime ToDateTime(int index)
        {
            return MyConvert.ToDateTime(TotValue(index));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override PlanSchedule[] ToSchedule(int index)
        {
            var original = TotValue(index);
            // An empty field returns no days at all, not seven fully set days.
            if (string.IsNullOrEmpty(original))
            {
                return new PlanSchedule[] { };
            }

            // Starts from seven days numbered 1 to 7 with every hour slot set to 1, then clears
            // only the hours listed in the field.
            var schedules = new PlanSchedule[7];
            for (var i = 0; i < schedules.Length; i++)
            {
                schedules[i] = new PlanSchedule { Week = i + 1 };
                for (var j = 0; j < schedules[i].Hour.Length; j++)
                {
                    schedules[i].Hour[j] = 1;
                }
            }

            foreach (var strTime in original.Split(new[] { BasicAdapterFile.ArraySplitFlag },
                         StringSplitOptions.RemoveEmptyEntries))
            {
                if (string.IsNullOrEmpty(strTime))
                {
                    continue;
                }

                // Entries that do not split into exactly week, begin and end are skipped. Week
                // selects schedules[week-1], and hours begin up to end-1 become 0: an entry 2, 9,
                // 12 joined by ScheduleSplitFlag zeroes Hour[9], Hour[10] and Hour[11] of
                // schedules[1].
                var time = strTime.Split(new[] { BasicAdapterFile.ScheduleSplitFlag }, StringSplitOptions.RemoveEmptyEntries);
                if (time.Length != 3)
                {
                    continue;
                }

                var week = int.Parse(time[0]);
                var begin = int.Parse(time[1]);
                var end = int.Parse(time[2]);

                var index2 = week - 1;
                for (var i = begin; i < end; i++)
                {
                    schedules[index2].Hour[i] = 0;
                }
            }

            return schedules;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int[] ToRegionTarget(int index)
        {
            return RegionManager.ToCodeArray(EPlatform.Baidu, ToIntArray(index));
        }

        #endregion

        #region 处理匹配方式

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected int ToMatchType(int index, int? phrasetype)
        {
            var matchType = ToInt(index);
            if (phrasetype != null && phrasetype != -1)
            {
                // A phrase type other than -1 becomes the last digit: match 2 with phrase 1 gives
                // 21, which is then looked up by bdType; no match returns -1.
                matchType = matchType * 10 + phrasetype.Value;
            }

            var type = MatchTypeManager.AllMatchTypes.Find(item => item.bdType == matchType);
            return type == null ? -1 : type.type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected int ToMatchPhraseType(int index)
        {
            // Falls back to -1, the value ToMatchType treats as no phrase type.
            return MyConvert.ToInt(TotValue(index), -1);
        }

        #endregion
    }
}
