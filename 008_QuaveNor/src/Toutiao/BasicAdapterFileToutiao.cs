/*
 * Reads typed values from one row of an exported Toutiao file held as a string array.
 * ToValueOriginal fetches a cell by column index, TotValue turns the "--" placeholder into an
 * empty string, and the other converters build on TotValue. Numbers go through a double parse, so
 * bad text yields a default instead of an exception. Lists, schedules and region codes split a
 * cell on the two-character sequence backslash-slash.
 */
using QuaveNor.Toutiao;
using System;
using System.Linq;
using QuaveNor.Model;
using Prilarix.Common;
using static QuaveNor.Toutiao.Api.ReportService;
using static QuaveNor.Toutiao.Api.CampaignService;
using static QuaveNor.Toutiao.Api.AdvertiserService;

namespace QuaveNor.Toutiao
{
    public class BasicAdapterFileToutiao<T> : BasicAdapterFile<T>
    {
        public BasicAdapterFileToutiao(string[] values, T index) : base(values, index) { }

        protected override string ToValueOriginal(int index)
        {
            // A negative index or one past the end of the row yields an empty string instead of
            // throwing, so callers can ask for a column the row does not have.
            if (index <= -1 || index >= this.Values.Length) { return string.Empty; }
            return this.Values[index];
        }

        protected override string TotValue(int index)
        {
            var v = this.ToValueOriginal(index);
            return v.Equals("--") ? string.Empty : v;
        }

        protected override string[] ToArray(int index)
        {
            // The C# literal "\\/" is a backslash followed by a slash. Empty pieces are dropped,
            // so an empty or "--" cell gives an empty array.
            return this.TotValue(index).Split(new string[] { "\\/" }, StringSplitOptions.RemoveEmptyEntries);
        }

        protected override int ToInt(int index)
        {
            return this.ParseInt(this.TotValue(index), 0);
        }

        protected override int[] ToIntArray(int len)
        {
            var arry = this.ToArray(len);
            var ints = new int[arry.Length];
            for (int i = 0; i < arry.Length; i++)
            {
                ints[i] = this.ParseInt(arry[i], 0);
            }
            return ints;
        }

        protected override bool ToBool(int index)
        {
            // True only when the cell equals the literal 是; anything else, including an empty
            // cell, is false.
            return string.Equals("是", this.TotValue(index), StringComparison.OrdinalIgnoreCase);
        }

        protected override long ToLong(int index)
        {
            return ParseLong(this.TotValue(index), 0L);
        }

        protected override double ToDouble(int index)
        {
            return MyConvert.ToDouble(this.TotValue(index), 0d);
        }

        protected override DateTime ToDateTime(int index)
        {
            return MyConvert.ToDateTime(this.TotValue(index));
        }
        /// <summary>
        /// An empty cell yields an empty array, not seven days. Otherwise all seven days, with Week
        /// numbered 1 to 7, start with every hour set to 1. Each row of the form "week,start,end"
        /// then clears hours start up to end-1 of that day to 0. For example, "3,9,12" sets
        /// Hour[9], Hour[10] and Hour[11] of sch[2] to 0.
        /// </summary>
        protected override PlanSchedule[] ToSchedule(int index)
        {
            var r = this.TotValue(index);
            if (string.IsNullOrEmpty(r)) { return new PlanSchedule[0]; }

            var sch = new PlanSchedule[7];
            for (var i = 0; i < sch.Length; i++)
            {
                sch[i] = new PlanSchedule() { Week = i + 1 };
                for (var j = 0; j < sch[i].Hour.Length; j++)
                {
                    sch[i].Hour[j] = 1;
                }
            }

            var scheduleRows = r.Split(new string[] { "\\/" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var sr in scheduleRows)
            {
                if (string.IsNullOrEmpty(sr)) { continue; }
                var wr = sr.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                // Rows that do not have exactly three comma-separated parts are skipped. A
                // non-numeric part makes int.Parse throw.
                if (wr.Length != 3) { continue; }
                var week = int.Parse(wr[0]);
                var hourStart = int.Parse(wr[1]);
                var hourEnd = int.Parse(wr[2]);
                var n = week - 1;
                for (int h = hourStart; h < hourEnd; h++)
                {
                    sch[n].Hour[h] = 0;
                }
            }
            return sch;
        }

        protected override int[] ToRegionTarget(int index)
        {
            return RegionManager.ToCodeArray(EPlatform.头条, this.ToIntArray(index));
        }
        /// <summary>
        /// Returns -1 when no MatchTypeManager entry has this bdType. With a phrase type other than
        /// -1 it combines the two, e.g. matchType 2 and phrasetype 3 give 23. Otherwise it returns
        /// the entry's own type.
        /// </summary>
        protected int ToMatchType(string[] arry, int index, int? phrasetype)
        {
            var matchType = this.ToInt(index);
            var match = MatchTypeManager.AllMatchTypes.Find(a => a.bdType == matchType);
            if (match == null) { return -1; };
            if (phrasetype.HasValue && phrasetype != -1) { return matchType * 10 + phrasetype.Value; }
            return match.type;
        }

        protected int ToMatchPhraseType(string[] arry, int index)
        {
            // Defaults to -1, the value ToMatchType treats as no phrase type.
            return this.ParseInt(this.TotValue(index), -1);
        }

        /// <summary>
        /// The value is parsed as a double and then truncated toward zero, so "12.7" gives 12 and
        /// "-3.9" gives -3. Unparseable text returns defaultValue.
        /// </summary>
        private static long ParseLong(string value, long defaultValue = 0L)
        {
            double d;
            if (!double.TryParse(value, out d)) { return defaultValue; }
            return (long)d;
        }

        private int ParseInt(string value, int defaultValue = 0)
        {
            double d;
            if (!double.TryParse(value, out d)) { return defaultValue; }
            return (int)d;
        }
    }
}
