/*
 * Reads typed values from a row of strings whose columns are chosen by index. Every typed reader
 * goes through TotValue, which returns empty text when the index is out of range or the cell holds
 * the Tc_Def placeholder. List cells are split on Tc_Def.Splitter, and each number is parsed as a
 * double and then truncated. Schedule and match-type readers build richer results on top of these
 * same helpers.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Tencent
{
    public class BasicAdapterFileTencent<T> : BasicAdapterFile<T>
    {
        public BasicAdapterFileTencent(string[] values, T index) : base(values, index)
        {
        }

        /// <summary>
        /// An index outside the row returns empty text rather than throwing, so a missing column
        /// reads as an empty value.
        /// </summary>
        protected override string ToValueOriginal(int index)
        {
            if (index <= -1 || index >= this.Values.Length)
            {
                return string.Empty;
            }
            return this.Values[index];
        }

        /// <summary>
        /// A cell equal to the placeholder is treated as empty, so every typed reader falls back to
        /// its default.
        /// </summary>
        protected override string TotValue(int index)
        {
            string text = this.ToValueOriginal(index);
            if (!text.Equals(Tc_Def.PlaceHolder))
            {
                return text;
            }
            return string.Empty;
        }

        /// <summary>
        /// Empty pieces are dropped, so an empty cell gives an empty array, and "1,,2"-style gaps
        /// are skipped.
        /// </summary>
        protected override string[] ToArray(int index)
        {
            return this.TotValue(index).Split(new string[]
            {
                Tc_Def.Splitter
            }, StringSplitOptions.RemoveEmptyEntries);
        }

        protected override int ToInt(int index)
        {
            return this.Val2Int(this.TotValue(index), 0);
        }

        /// <summary>
        /// Pieces that do not parse become 0, so the result is always as long as the split array.
        /// </summary>
        protected override int[] ToIntArray(int len)
        {
            string[] array = this.ToArray(len);
            int[] array2 = new int[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                array2[i] = this.Val2Int(array[i], 0);
            }
            return array2;
        }

        protected override bool ToBool(int index)
        {
            // True only when the cell equals this literal text, compared ordinal and ignoring
            // case; anything else, including empty, is false.
            return string.Equals("启用", this.TotValue(index), StringComparison.OrdinalIgnoreCase);
        }

        protected override long ToLong(int index)
        {
            return BasicAdapterFileTencent<int>.ValToLong(this.TotValue(index), 0L);
        }

        protected override double ToDouble(int index)
        {
            return MyConvert.ToDouble(this.TotValue(index), 0.0);
        }

        protected override DateTime ToDateTime(int index)
        {
            return MyConvert.ToDateTime(this.TotValue(index));
        }

        /// <summary>
        /// An empty cell gives no days; otherwise it builds seven days, with Week set from 1 to 7
        /// and every hour set to 1.
        /// </summary>
        protected override PlanSchedule[] ToSchedule(int index)
        {
            string text = this.TotValue(index);
            if (string.IsNullOrEmpty(text))
            {
                return new PlanSchedule[0];
            }
            PlanSchedule[] array = new PlanSchedule[7];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = new PlanSchedule
                {
                    Week = i + 1
                };
                for (int j = 0; j < array[i].Hour.Length; j++)
                {
                    array[i].Hour[j] = 1;
                }
            }
            string[] array2 = text.Split(new string[]
            {
                Tc_Def.Splitter
            }, StringSplitOptions.RemoveEmptyEntries);
            // Each entry holds a day, a start hour and an end hour, split by Bd_Def.Splitter_Sub,
            // and clears hours from the start up to but not including the end. For example, "3",
            // "9", "12" sets hours 9, 10 and 11 of array[2] to 0. Entries without exactly three
            // parts are ignored, and non-numeric parts make int.Parse throw.
            for (int k = 0; k < array2.Length; k++)
            {
                string text2 = array2[k];
                if (!string.IsNullOrEmpty(text2))
                {
                    string[] array3 = text2.Split(new string[]
                    {
                        QuaveNor.Bd.Bd_Def.Splitter_Sub
                    }, StringSplitOptions.RemoveEmptyEntries);
                    if (array3.Length == 3)
                    {
                        int num = int.Parse(array3[0]);
                        int num2 = int.Parse(array3[1]);
                        int num3 = int.Parse(array3[2]);
                        int num4 = num - 1;
                        for (int l = num2; l < num3; l++)
                        {
                            array[num4].Hour[l] = 0;
                        }
                    }
                }
            }
            return array;
        }

        protected override int[] ToRegionTarget(int index)
        {
            return RegionManager.ToCodeArray(EPlatform.TencentV3, this.ToIntArray(index));
        }

        protected int ToMatchType(string[] arry, int index, int? phrasetype)
        {
            int matchType = this.ToInt(index);
            // Returns -1 when no known match type has this bdType.
            MMatchType mMatchType = MatchTypeManager.AllMatchTypes.Find((MMatchType p) => p.bdType == matchType);
            if (mMatchType == null)
            {
                return -1;
            }
            // A phrase type other than null or -1 is packed into the result, so match type 2 with
            // phrase type 1 gives 21; otherwise the table's type is returned.
            if (phrasetype != null)
            {
                int? num = phrasetype;
                int num2 = -1;
                if (!(num.GetValueOrDefault() == num2 & num != null))
                {
                    return matchType * 10 + phrasetype.Value;
                }
            }
            return mMatchType.type;
        }

        protected int ToMatchPhraseType(string[] arry, int index)
        {
            return this.Val2Int(this.TotValue(index), -1);
        }

        /// <summary>
        /// Parsing as a double first lets "12.9" give 12, since the cast truncates.
        /// </summary>
        private static long ValToLong(string val, long defaultValue = 0L)
        {
            double num;
            if (!double.TryParse(val, out num))
            {
                return defaultValue;
            }
            return (long)num;
        }

        private int Val2Int(string val, int defaultValue = 0)
        {
            double num;
            if (!double.TryParse(val, out num))
            {
                return defaultValue;
            }
            return (int)num;
        }
    }
}
