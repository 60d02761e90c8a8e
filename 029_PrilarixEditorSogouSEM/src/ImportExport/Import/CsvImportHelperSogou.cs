/*
 * Converts raw CSV cell text into the values the import stores: numbers, prices with a
 * default-or-custom flag, match-type codes, pause and union flags, JSON string lists, region code
 * lists and weekly hour schedules. Keywords are compared against localised strings from
 * TextResources rather than literals. Most parsers fall back to a default value on unrecognised
 * text, and return false only when they catch and log an exception. The list, region and schedule
 * parsers store their output per distinct cell text in concurrent dictionaries, so a value
 * repeated across rows is parsed once.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Editor.SogouSEM.Common;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows;
using System.Windows.Forms;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    public class CsvImportHelperSogou
    {
        /// <summary>
        /// Separates day entries within a schedule cell.
        /// </summary>
        protected readonly char mScheduleSplitCharWeek = '|';

        /// <summary>
        /// Separates hour-range groups within one day's entry.
        /// </summary>
        protected readonly char mScheduleSplitCharHour = ';';

        /// <summary>
        /// Maps raw list text to its parsed result. Empty results are cached as well.
        /// </summary>
        private ConcurrentDictionary<string, string> mListCache = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Written in pairs with mRegionTypeCache under the same raw-text key: the region string
        /// goes here and its region type there.
        /// </summary>
        private ConcurrentDictionary<string, string> mRegionCache = new ConcurrentDictionary<string, string>();

        private ConcurrentDictionary<string, int> mRegionTypeCache = new ConcurrentDictionary<string, int>();

        /// <summary>
        /// Maps raw schedule text to its JSON or keyword result.
        /// </summary>
        private ConcurrentDictionary<string, string> mScheduleCache = new ConcurrentDictionary<string, string>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryParseDateTime(string aValue, out DateTime aResult)
        {
            // The DateTime.Now value is overwritten on the next line. The result comes entirely
            // from MyConvert.ToDateTime.
            aResult = DateTime.Now;
            aResult = Prilarix.Common.MyConvert.ToDateTime(aValue);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryParseDouble(string aValue, out double aResult)
        {
            // Text that MyConvert cannot read becomes the 0.0 fallback.
            aResult = Prilarix.Common.MyConvert.ToDouble(aValue, 0.0);
            return true;
        }

        /// <summary>
        /// Empty text, or text that starts with the resource-defined prefix, means the default
        /// price. Any other text is read as a number. Zero, including unreadable text that
        /// MyConvert turns into 0.0, also falls back to Default, so only a nonzero number gives
        /// Custom. For example, "1.5" gives 1.5 with Custom, and "abc" gives 0.0 with Default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryParsePrice(string aValue, out double aPrice, out EPriceType aPriceType)
        {
            if (string.IsNullOrEmpty(aValue) || aValue.StartsWith(TextResources.Get(19580)))
            {
                aPrice = 0.0;
                aPriceType = EPriceType.Default;
            }
            else
            {
                aPrice = Prilarix.Common.MyConvert.ToDouble(aValue, 0.0);
                aPriceType = EPriceType.Custom;
                if (aPrice == 0.0)
                {
                    aPriceType = EPriceType.Default;
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryParseMatchType(string aValue, out int aResult)
        {
            // Starts at 1, so text GetXiaoluCode does not recognise (it returns -1) yields 1
            // without conversion. Recognised codes pass through CsvImportHelper.ConvertMatchType.
            // On an exception, the method returns false and aResult keeps whatever was assigned
            // before the throw.
            aResult = 1;
            try
            {
                aResult = MatchTypeManager.GetXiaoluCode(aValue);
                if (aResult == -1)
                {
                    aResult = 1;
                    return true;
                }
                aResult = CsvImportHelper.ConvertMatchType(aResult);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryParseStringList(string aValue, out string aResult)
        {
            aResult = "";
            try
            {
                // The cache lookup comes before the empty check. A null aValue makes ContainsKey
                // throw, which is caught and reported as false.
                if (mListCache.ContainsKey(aValue))
                {
                    aResult = mListCache[aValue];
                }
                else
                {
                    // Empty text or the resource-defined placeholder gives an empty result, and
                    // that result is cached too.
                    if (string.IsNullOrEmpty(aValue) || aValue == TextResources.Get(19534))
                    {
                        aResult = "";
                    }
                    else
                    {
                        List<string> items = new List<string>();
                        // A pipe takes precedence over a semicolon: "a|b;c" splits only on '|',
                        // giving ["a","b;c"]. Text with neither separator is kept as it is, not
                        // wrapped in JSON.
                        if (aValue.Contains('|'))
                        {
                            items = aValue.Split(new char[1]
                            {
                '|'
                            }).ToList();
                        }
                        else if (aValue.Contains(';'))
                        {
                            items = aValue.Split(new char[1]
                            {
                ';'
                            }).ToList();
                        }
                        else
                        {
                            aResult = aValue;
                        }
                        // items is empty only when neither separator was found, so every split is
                        // serialized. Pieces are neither trimmed nor dropped when empty, so "a||b"
                        // gives ["a","","b"].
                        if (items != null && items.Count > 0)
                        {
                            aResult = MyJson.SerializeObject(items, "");
                        }
                    }
                    mListCache[aValue] = aResult;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Counts the entries of a JSON string array like the ones TryParseStringList builds. A
        /// null or empty array gives 0, and so does any exception during deserialization, which is
        /// also logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetListCount(string aJson)
        {
            int count = 0;
            try
            {
                List<string> items = MyJson.Deserialize<List<string>>(aJson);
                if (items != null && items.Count > 0)
                {
                    count = items.Count;
                }
            }
            catch (Exception ex)
            {
                count = 0;
                LogHelper.Log.Error(TextResources.Get(19544), ex);
            }
            return count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryParsePause(string aValue, out Prilarix.Editor.SogouSEM.Common.EPause aResult)
        {
            // Defaults to enable. Only an exact match with the pause keyword gives pause; any
            // other text, including null, stays enable.
            aResult = Prilarix.Editor.SogouSEM.Common.EPause.enable;
            try
            {
                if (aValue == TextResources.Get(19382))
                {
                    aResult = Prilarix.Editor.SogouSEM.Common.EPause.enable;
                }
                else if (aValue == TextResources.Get(19390))
                {
                    aResult = Prilarix.Editor.SogouSEM.Common.EPause.pause;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryParseJoinUnion(string aValue, out Prilarix.Editor.SogouSEM.Common.EJoinUnion aResult)
        {
            // Defaults to notJoin. Only an exact match with the join keyword gives join.
            aResult = Prilarix.Editor.SogouSEM.Common.EJoinUnion.notJoin;
            try
            {
                if (aValue == TextResources.Get(19762))
                {
                    aResult = Prilarix.Editor.SogouSEM.Common.EJoinUnion.join;
                }
                else if (aValue == TextResources.Get(19770))
                {
                    aResult = Prilarix.Editor.SogouSEM.Common.EJoinUnion.notJoin;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryParseRatio(string aValue, out double aResult)
        {
            // The keyword and unreadable text both end as 0.0, because 0.0 is the fallback passed
            // to MyConvert.
            aResult = 0.0;
            try
            {
                if (aValue == TextResources.Get(19398))
                {
                    aResult = 0.0;
                }
                else
                {
                    aResult = Prilarix.Common.MyConvert.ToDouble(aValue, 0.0);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryParseDoubleFormat(string aValue, out double aResult)
        {
            aResult = Prilarix.Common.MyConvert.ToDoubleFormat(aValue, TextResources.Get(19412));
            return true;
        }

        /// <summary>
        /// Region type 2 is the default; it goes with code lists and empty results. Type 1 goes
        /// with a fixed resource string, for empty text and two keywords. Type 0 returns the
        /// caller's own account region for three keywords. A code list is returned as a sorted,
        /// de-duplicated JSON array of codes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryParseRegion(string aValue, long aAccountId, string aAccountRegion, out string aResult, out int aRegionType)
        {
            aResult = "";
            aRegionType = 2;
            try
            {
                // The cache key is the raw cell text alone, so the type-0 result, which is the
                // caller's own aAccountRegion, is not cached.
                if (mRegionCache.ContainsKey(aValue))
                {
                    aResult = mRegionCache[aValue];
                    aRegionType = mRegionTypeCache[aValue];
                    return true;
                }
                if (aValue == TextResources.Get(15698))
                {
                    aResult = "";
                    mRegionCache[aValue] = aResult;
                    mRegionTypeCache[aValue] = aRegionType;
                    return true;
                }
                if (string.IsNullOrEmpty(aValue) || TextResources.Get(19780).Equals(aValue) || TextResources.Get(15712).Equals(aValue))
                {
                    aRegionType = 1;
                    aResult = TextResources.Get(15724);
                    mRegionCache[aValue] = aResult;
                    mRegionTypeCache[aValue] = aRegionType;
                    return true;
                }
                if (aValue == TextResources.Get(16150) || aValue == TextResources.Get(16166) || aValue == TextResources.Get(16186))
                {
                    aRegionType = 0;
                    aResult = aAccountRegion;
                    return true;
                }
                List<long> regionCodes = new List<long>();
                List<string> provinces = new List<string>();
                List<string> countries = new List<string>();
                string[] parts = aValue.Split(new char[1]
                {
        ';'
                });
                if (parts == null || parts.Length == 0)
                {
                    aResult = "";
                    mRegionCache[aValue] = aResult;
                    mRegionTypeCache[aValue] = aRegionType;
                    return true;
                }
                // A part containing the opening marker is read as a province group between the
                // opening and closing markers. Any other part is taken as a country name. start is
                // one past the marker's position, so the opening marker is treated as one
                // character long.
                foreach (string part in parts)
                {
                    if (part.Contains(TextResources.Get(16232)))
                    {
                        int start = part.IndexOf(TextResources.Get(16232)) + 1;
                        int end = part.IndexOf(TextResources.Get(16238));
                        // When the inner marker appears exactly twice, one exact whole-part value
                        // maps straight to a single province name. Otherwise the inner text is
                        // split on ';', and only the first name equal to that marker is replaced
                        // with the same province name. All other groups split on '|'.
                        if (CountOf(part, TextResources.Get(16244)) == 2)
                        {
                            if (part == TextResources.Get(16252))
                            {
                                provinces.Add(TextResources.Get(19792));
                            }
                            else
                            {
                                string[] names = part.Substring(start, end - start).Split(new char[1]
                                {
                    ';'
                                }, StringSplitOptions.RemoveEmptyEntries);
                                provinces.AddRange(names);
                                int index = provinces.FindIndex((string item) => item == TextResources.Get(16244));
                                if (index != -1)
                                {
                                    provinces[index] = TextResources.Get(19792);
                                }
                            }
                        }
                        else
                        {
                            string[] names = part.Substring(start, end - start).Split(new char[1]
                            {
                    '|'
                            }, StringSplitOptions.RemoveEmptyEntries);
                            provinces.AddRange(names);
                        }
                    }
                    else
                    {
                        countries.Add(part);
                    }
                }
                // Countries are coded before provinces. Names RegionManager maps to 0 are skipped
                // rather than failing the parse.
                foreach (string country in countries)
                {
                    int code = RegionManager.ToCode(EPlatform.Xiaolu, ERegionLevel.country, country);
                    if (code != 0)
                    {
                        regionCodes.Add(code);
                    }
                }
                foreach (string province in provinces)
                {
                    int code = RegionManager.ToCode(EPlatform.Xiaolu, ERegionLevel.province, province);
                    if (code != 0)
                    {
                        regionCodes.Add(code);
                    }
                }
                // If no name resolved, the result is empty with type 2, the same as the early
                // empty-split return.
                if (regionCodes.Count == 0)
                {
                    aResult = "";
                    mRegionCache[aValue] = aResult;
                    mRegionTypeCache[aValue] = aRegionType;
                    return true;
                }
                // De-duplicating and sorting make the JSON independent of input order and repeats.
                // For example, names coded 20, 10, 20 serialize as [10,20].
                regionCodes = regionCodes.Distinct().ToList();
                regionCodes.Sort();
                aResult = MyJson.SerializeObject(regionCodes, "");
                mRegionCache[aValue] = aResult;
                mRegionTypeCache[aValue] = aRegionType;
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Turns a schedule cell into a JSON array of seven PlanSchedule entries, Week 1 to 7, each
        /// holding 24 hour flags in which 1 marks an active hour. Empty text and several keywords
        /// map to fixed resource strings instead. A null value throws at the cache lookup, so the
        /// method returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryParseSchedule(string aValue, out string aResult)
        {
            aResult = "";
            try
            {
                if (mScheduleCache.ContainsKey(aValue))
                {
                    aResult = mScheduleCache[aValue];
                }
                else
                {
                    if (aValue.Equals("") || aValue.Equals(TextResources.Get(16268)) || aValue.Equals(TextResources.Get(16280)) || aValue.Equals(TextResources.Get(16292)))
                    {
                        aResult = TextResources.Get(54);
                    }
                    else if (aValue.Equals(TextResources.Get(16300)))
                    {
                        aResult = TextResources.Get(16314);
                    }
                    else if (aValue.Equals(TextResources.Get(17272)))
                    {
                        aResult = TextResources.Get(17356);
                    }
                    else if (aValue.Equals(TextResources.Get(18314)))
                    {
                        aResult = TextResources.Get(18350);
                    }
                    else
                    {
                        // All seven days are filled with zeros first, so days missing from the
                        // cell still appear in the output, fully off.
                        Dictionary<int, PlanSchedule> weekSchedules = new Dictionary<int, PlanSchedule>();
                        for (int day = 0; day < 7; day++)
                        {
                            PlanSchedule schedule = new PlanSchedule();
                            schedule.Hour = new int[24];
                            for (int hour = 0; hour < schedule.Hour.Length; hour++)
                            {
                                schedule.Hour[hour] = 0;
                            }
                            schedule.Week = day + 1;
                            weekSchedules[schedule.Week] = schedule;
                        }
                        // Days are split on the week separator, and each day's remainder is split
                        // on the hour separator.
                        string[] dayItems = aValue.Split(new char[1]
                        {
                mScheduleSplitCharWeek
                        }, StringSplitOptions.RemoveEmptyEntries);
                        for (int index = 0; index < dayItems.Length; index++)
                        {
                            // Each day entry must carry its day name as the single character at
                            // index 2, with its hour list starting at index 3. A shorter entry
                            // throws and fails the whole cell. An unknown day name leaves
                            // daySchedule null, so that entry's ranges are read but not applied.
                            string dayName = dayItems[index].Substring(2, 1);
                            PlanSchedule daySchedule = null;
                            if (dayName == TextResources.Get(19308))
                            {
                                daySchedule = weekSchedules[1];
                            }
                            else if (dayName == TextResources.Get(19314))
                            {
                                daySchedule = weekSchedules[2];
                            }
                            else if (dayName == TextResources.Get(19320))
                            {
                                daySchedule = weekSchedules[3];
                            }
                            else if (dayName == TextResources.Get(19326))
                            {
                                daySchedule = weekSchedules[4];
                            }
                            else if (dayName == TextResources.Get(19332))
                            {
                                daySchedule = weekSchedules[5];
                            }
                            else if (dayName == TextResources.Get(19338))
                            {
                                daySchedule = weekSchedules[6];
                            }
                            else if (dayName == TextResources.Get(19344))
                            {
                                daySchedule = weekSchedules[7];
                            }
                            string[] hourItems = dayItems[index].Substring(3).Split(new char[1]
                            {
                    mScheduleSplitCharHour
                            }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string hourItem in hourItems)
                            {
                                IEnumerable<string> ranges = hourItem.Split(new char[1]
                                {
                        ','
                                });
                                foreach (string range in ranges)
                                {
                                    string[] bounds = range.Split(new char[1]
                                    {
                            '-'
                                    });
                                    // A range is start-end with the end excluded, so "8-12" sets
                                    // hours 8, 9, 10 and 11. A range without '-' throws on
                                    // bounds[1], and an end above 24 throws on the array index;
                                    // both are caught and fail the cell. Unreadable bounds become
                                    // 0, and a start at or above the end sets nothing.
                                    int start = Prilarix.Common.MyConvert.ToInt(bounds[0], 0);
                                    int end = Prilarix.Common.MyConvert.ToInt(bounds[1], 0);
                                    if (daySchedule != null)
                                    {
                                        for (int hour = start; hour < end; hour++)
                                        {
                                            daySchedule.Hour[hour] = 1;
                                        }
                                    }
                                }
                            }
                        }
                        List<PlanSchedule> schedules = new List<PlanSchedule>();
                        if (weekSchedules.Count > 0)
                        {
                            schedules = weekSchedules.Values.ToList();
                        }
                        if (schedules.Count > 0)
                        {
                            // Sorting by Week puts the JSON in day order 1 to 7, whatever order
                            // the dictionary enumerates in.
                            schedules.Sort((PlanSchedule left, PlanSchedule right) => left.Week.CompareTo(right.Week));
                            aResult = MyJson.SerializeObject(schedules, "");
                        }
                        else
                        {
                            aResult = "";
                        }
                    }
                    // Keyword results and parsed results are cached alike. A failed parse is never
                    // cached, because the exception skips this line.
                    mScheduleCache[aValue] = aResult;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Counts non-overlapping occurrences from the length that Replace removes. For example,
        /// "a,b,c" with "," loses 2 characters, and 2 / 1 = 2. Absent text gives 0. An empty aValue
        /// makes Replace throw, which is logged and also gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CountOf(string aText, string aValue)
        {
            try
            {
                if (aText.Contains(aValue))
                {
                    string rest = aText.Replace(aValue, "");
                    return (aText.Length - rest.Length) / aValue.Length;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(TextResources.Get(19350), ex);
            }
            return 0;
        }

        /// <summary>
        /// Removes every occurrence of a resource-defined substring, then converts what remains.
        /// Unreadable text becomes 0. Null text throws at Contains, which is logged, and the method
        /// returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryParseLong(string aValue, out long aResult)
        {
            aResult = 0L;
            try
            {
                if (aValue.Contains(TextResources.Get(19802)))
                {
                    aValue = aValue.Replace(TextResources.Get(19802), "");
                }
                aResult = Prilarix.Common.MyConvert.ToLong(aValue, 0L);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(TextResources.Get(19808), ex);
                return false;
            }
        }
    }
}
