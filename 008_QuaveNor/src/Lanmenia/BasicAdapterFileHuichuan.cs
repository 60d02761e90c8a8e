/*
 * Reads one row of text cells, held in Values, by column index and converts a cell into typed
 * values for the shared file adapter. ToValueOriginal does the bounds check. TotValue treats the
 * "--" placeholder as empty, and every other converter reads through TotValue. Numeric parsing
 * goes through MyConvert with a fallback of 0, or -1 in ToMatchPhraseType. Because of these
 * fallbacks, blank or malformed number cells give a default instead of an error. ToSchedule,
 * ToRegionTarget and ToMatchType decode cells that pack several values into one text.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Lanmenia
{
    public class BasicAdapterFileHuichuan<T> : BasicAdapterFile<T>
    {
        public BasicAdapterFileHuichuan(string[] values, T index)
            : base(values, index)
        { }

        /// <summary>
        /// Any index outside the array, including -1, returns an empty string, so a column missing
        /// from the row reads as empty instead of throwing.
        /// </summary>
        protected override string ToValueOriginal(int index)
        {
            if (index <= -1 || index >= Values.Length)
            {
                return string.Empty;
            }
            return Values[index];
        }

        /// <summary>
        /// The "--" placeholder, compared case-insensitively, is turned into an empty string, so
        /// every converter built on this method treats it like a blank cell.
        /// </summary>
        protected override string TotValue(int index)
        {
            string value = this.ToValueOriginal(index);
            if (!value.Equals("--", StringComparison.OrdinalIgnoreCase))
            {
                return value;
            }
            return string.Empty;
        }

        protected override string[] ToArray(int index)
        {
            // Splits on underscores and drops empty pieces, so "a__b_" gives ["a", "b"]. The
            // select clause passes each piece through unchanged.
            return (from r in this.TotValue(index).Split(new string[]
                                                         {
                    "_"
                                                         }, StringSplitOptions.RemoveEmptyEntries)
                    select r).ToArray<string>();
        }

        protected override int ToInt(int index)
        {
            return MyConvert.ToInt(this.TotValue(index), 0);
        }

        /// <summary>
        /// The parameter is used as a column index. Each underscore-separated piece is parsed on
        /// its own, and pieces that are not numbers become 0, so "1_x_3" gives [1, 0, 3].
        /// </summary>
        protected override int[] ToIntArray(int len)
        {
            string[] arry = this.ToArray(len);
            int[] result = new int[arry.Length];
            for (int i = 0; i < arry.Length; i++)
            {
                result[i] = MyConvert.ToInt(arry[i], 0);
            }
            return result;
        }
        /// <summary>
        /// 是|否对应true|false
        /// </summary>
        protected override bool ToBool(int index)
        {
            // An empty cell, "--", or any text other than the yes marker gives false.
            return string.Equals("是", this.TotValue(index), StringComparison.OrdinalIgnoreCase);
        }

        protected override long ToLong(int index)
        {
            return MyConvert.ToLong(this.TotValue(index), 0L);
        }

        protected override double ToDouble(int index)
        {
            return MyConvert.ToDouble(this.TotValue(index), 0.0);
        }

        /// <summary>
        /// Removes every trailing percent sign without dividing by 100, so "12.5%" gives 12.5. Text
        /// that is not a number gives 0.
        /// </summary>
        protected double TotDouble(int index)
        {
            string s = this.TotValue(index);
            if (!string.IsNullOrEmpty(s) && s.EndsWith("%"))
            {
                s = s.TrimEnd(new char[] { '%' });
            }
            return MyConvert.ToDouble(s, 0.0);
        }

        /// <summary>
        /// Entries are separated by ';', and each entry must split on '-' into exactly two parts.
        /// Otherwise the entry is skipped. In the first part, the first character is the weekday
        /// and characters 1–2 are the start hour; in the second part, characters 1–2 are the end
        /// hour. Entries for the same weekday merge into one PlanSchedule.
        /// </summary>
        protected override PlanSchedule[] ToSchedule(int index)
        {
            string value = this.TotValue(index);
            if (string.IsNullOrEmpty(value) || value.Equals("不限制"))
            {
                return new PlanSchedule[0];
            }
            Dictionary<int, PlanSchedule> schedules = new Dictionary<int, PlanSchedule>();
            if (!string.IsNullOrEmpty(value))
            {
                foreach (string item in value.Split(new char[]
                                                    {
                        ';'
                                                    }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] arry = item.Split(new char[]
                                               {
                            '-'
                                               });
                    if (arry.Length == 2)
                    {
                        // For example, the entry "109-118" gives weekday 1, start 9 and end 18,
                        // which sets Hour[9] through Hour[17] to 1. Substring throws if either
                        // part has fewer than three characters.
                        int nWeek = MyConvert.ToInt(arry[0].First<char>().ToString(), 0);
                        int nStart = MyConvert.ToInt(arry[0].Substring(1, 2), 0);
                        int nEnd = MyConvert.ToInt(arry[1].Substring(1, 2), 0);
                        PlanSchedule schedule;
                        if (!schedules.TryGetValue(nWeek, out schedule))
                        {
                            schedule = new PlanSchedule()
                            {
                                Week = nWeek,
                                Hour = new int[24]
                            };
                            schedules.Add(nWeek, schedule);
                        }
                        // The end hour is exclusive, so an end hour equal to or less than the
                        // start hour marks nothing.
                        for (int i = nStart; i < nEnd; i++)
                        {
                            schedule.Hour[i] = 1;
                        }
                    }
                }
            }
            if (schedules.Count > 0)
            {
                return schedules.Values.ToArray<PlanSchedule>();
            }
            return new PlanSchedule[0];
        }

        /// <summary>
        /// An empty cell or the no-limit marker gives an empty array, and the fixed whole-region
        /// text gives the single code 1. Any other text is split on ';' into entries. An entry with
        /// two or more '-' parts is looked up by its second part at city level, and an entry with
        /// one part is looked up at province level.
        /// </summary>
        protected override int[] ToRegionTarget(int index)
        {
            string value = this.TotValue(index);
            List<int> result = new List<int>();
            if (string.IsNullOrEmpty(value) || value.Equals("不限制"))
            {
                return new int[0];
            }
            if (value.Equals("推广区域-全国"))
            {
                return new int[]
                {
                    1
                };
            }
            string[] arry = value.Split(new char[]
            {
                ';'
            }, StringSplitOptions.RemoveEmptyEntries);
            if (arry != null && arry.Length != 0)
            {
                foreach (var name in arry)
                {
                    int areaId = -1;
                    string[] ls = name.Split(new char[]
                                               {
                            '-'
                                               }, StringSplitOptions.RemoveEmptyEntries);
                    if (ls.Length > 1)
                    {
                        string city = ls[1];
                        if (!string.IsNullOrEmpty(city))
                        {
                            areaId = RegionManager.ToCode(QuaveNor.EPlatform.BaiduHuichuan, ERegionLevel.City, city);
                        }
                    }
                    else if (ls.Length > 0)
                    {
                        string provice = ls[0];
                        if (!string.IsNullOrEmpty(provice))
                        {
                            areaId = RegionManager.ToCode(QuaveNor.EPlatform.BaiduHuichuan, ERegionLevel.Province, provice);
                        }
                    }
                    // Lookups that return -1 are dropped. For example, "A-B;C" yields the city
                    // code for B and the province code for C, each included only if it is found.
                    if (areaId != -1)
                    {
                        result.Add(areaId);
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// The cell is parsed as an integer, where blank gives 0, and is matched against the bdType
        /// of each MatchTypeManager.AllMatchTypes entry. If no entry matches, the result is -1. If
        /// phrasetype is set and is not -1, the result combines the two codes, so 2 and 3 give 23.
        /// Otherwise it is the matched entry's type.
        /// </summary>
        protected int ToMatchType(int index, int? phrasetype)
        {
            int matchType = this.ToInt(index);
            MMatchType type = MatchTypeManager.AllMatchTypes.Find((MMatchType a) => a.bdType == matchType);
            if (type == null)
            {
                return -1;
            }
            if (phrasetype != null && phrasetype != -1)
            {
                return matchType * 10 + phrasetype.Value;
            }
            return type.type;
        }

        /// <summary>
        /// Unlike ToInt, a blank or non-numeric cell gives -1, which matches the value ToMatchType
        /// treats as having no phrase type.
        /// </summary>
        protected int ToMatchPhraseType(string[] arry, int index)
        {
            return MyConvert.ToInt(this.TotValue(index), -1);
        }

        protected override DateTime ToDateTime(int index)
        {
            // An empty cell or "--" gives DateTime's default value. Other text of eight characters
            // or fewer must be an exact yyyyMMdd date, or ParseExact throws. Longer text gives
            // DateTime's default value.
            string init = this.TotValue(index);
            if (string.IsNullOrEmpty(init))
            {
                return default(DateTime);
            }
            if (init.Length <= 8)
            {
                return DateTime.ParseExact(init, "yyyyMMdd", null);
            }
            return default(DateTime);
        }
    }
}
