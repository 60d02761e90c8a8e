/*
 * Converts the text cells of a spreadsheet import into typed values for the editor: dates,
 * numbers, bid prices with the level they apply to, match types, lists, pause flags, budgets,
 * region selections and weekly schedules. Region text becomes a sorted JSON array of region codes
 * plus a device flag, and schedule text becomes a JSON list of seven day records with 24 hourly
 * flags each. The list, region and schedule conversions memoize their result by the raw cell text
 * in per-instance concurrent dictionaries, so a value repeated across many rows is parsed only
 * once. The conversions with a try/catch log any exception to the search engine log and return
 * false with their default result, and those failures are never cached.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Common;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    public partial class CsvImportHelperBaidu
    {
        /// <summary>
        /// Separates day segments in schedule text; set to '|' by the constructor.
        /// </summary>
        protected readonly char mScheduleSplitCharWeek;
        /// <summary>
        /// Separates the hour ranges inside one day segment; set to ';' by the constructor.
        /// </summary>
        protected readonly char mScheduleSplitCharHour;
        protected readonly char mSplitChar;

        #region memory
        /// <summary>
        /// Results of TryConvertList keyed by the raw cell text; entries are never removed, so the
        /// cache lives as long as this helper instance.
        /// </summary>
        private ConcurrentDictionary<string, string> mListCache;
        private ConcurrentDictionary<string, int> mIntCache;

        /// <summary>
        /// Region JSON keyed by the raw cell text. TryConvertRegion writes an entry here and one in
        /// mRegionDeviceCache for the same key on every successful path, and the cache hit reads
        /// both.
        /// </summary>
        private ConcurrentDictionary<string, string> mRegionCache;
        /// <summary>
        /// Device flag that belongs with the mRegionCache entry under the same key.
        /// </summary>
        private ConcurrentDictionary<string, int> mRegionDeviceCache;

        /// <summary>
        /// Serialized schedules from TryConvertSchedule keyed by the raw cell text.
        /// </summary>
        private ConcurrentDictionary<string, string> mScheduleCache;
        #endregion

        /// <summary>
        /// Fixes the separator characters and creates empty caches, so a fresh instance starts with
        /// no memoized conversions.
        /// </summary>
        public CsvImportHelperBaidu()
        {
            mScheduleSplitCharWeek = '|';

            mScheduleSplitCharHour = ';';
            mSplitChar = '|';
            mListCache = new ConcurrentDictionary<string, string>();
            mIntCache = new ConcurrentDictionary<string, int>();
            mRegionCache = new ConcurrentDictionary<string, string>();
            mRegionDeviceCache = new ConcurrentDictionary<string, int>();
            mScheduleCache = new ConcurrentDictionary<string, string>();
        }

        /// <summary>
        /// Returns true for any input, so callers cannot detect a failed parse here; result holds
        /// whatever MyConvert.ToDateTime produced.
        /// </summary>
        internal bool TryConvertDateTime(string value, out DateTime result)
        {
            result = DateTime.Now;
            result = MyConvert.ToDateTime(value);
            return true;
        }

        internal bool TryConvertDouble(string value, out double result)
        {
            result = MyConvert.ToDouble(value, 0);
            return true;
        }

        /// <summary>
        /// Decides whether a price is set on the keyword or left to the ad group. An empty cell, a
        /// cell starting with the Ccl3Y3YFY4(19580) string, or a number that converts to 0 gives 0
        /// with EPriceType.adgroup. For example "1.5" gives 1.5 with EPriceType.keyword. Always
        /// returns true.
        /// </summary>
        internal bool TryConvertPrice(string value, out double result, out EPriceType priceType)
        {
            if (string.IsNullOrEmpty(value) || value.StartsWith(DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19580)))
            {
                result = 0;
                priceType = EPriceType.adgroup;
            }
            else
            {
                result = MyConvert.ToDouble(value, 0);
                priceType = EPriceType.keyword;
                if (result == 0) { priceType = EPriceType.adgroup; }
            }
            return true;
        }

        /// <summary>
        /// Starts from 1 so that every failing path leaves result at 1.
        /// </summary>
        internal bool TryConvertMatchType(string value, out int result)
        {
            result = 1;
            try
            {
                // -1 from GetXiaoluCode means the text was not recognised, and the method reports
                // false while keeping the default of 1.
                result = MatchTypeManager.GetXiaoluCode(value);
                if (result == -1)
                {
                    result = 1;
                    return false;
                }
                // The recognised code is mapped again by CsvImportHelper.ConvertMatchType, and
                // that mapped value is what callers receive.
                result = CsvImportHelper.ConvertMatchType(result);
                return true;
            }
            catch (Exception e)
            {

                LogHelper.SearchEngineLog.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Turns a multi-value cell into a JSON array of strings. A null value makes ContainsKey
        /// throw, which is logged and returns false.
        /// </summary>
        internal bool TryConvertList(string value, out string result)
        {
            result = "";
            try
            {
                if (mListCache.ContainsKey(value))
                {
                    result = mListCache[value];
                }
                else
                {
                    // The Ccl3Y3YFY4(19534) string stands for an empty list and yields "" rather
                    // than a JSON array.
                    if (value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19534))
                    {
                        result = "";
                    }
                    else
                    {
                        List<string> items = new List<string>();
                        // '|' takes precedence over ';', so "a|b;c" gives the two items "a" and
                        // "b;c". Empty entries are kept, so "a||b" gives three items, the middle
                        // one empty.
                        if (value.Contains('|'))
                        {
                            items = value.Split(new char[] { '|' }).ToList();
                        }
                        else if (value.Contains(';'))
                        {
                            items = value.Split(new char[] { ';' }).ToList();
                        }
                        else
                        {
                            // With neither separator the raw text is returned as it is, not
                            // wrapped in a JSON array, because items stays empty.
                            result = value;
                        }
                        if (items.Count > 0)
                        {
                            result = MyJson.SerializeObject(items);
                        }
                    }
                    // Both the empty-list marker and single values are cached too, so every
                    // repeated input skips the parsing.
                    mListCache[value] = result;
                }
                return true;
            }
            catch (Exception e)
            {
                LogHelper.SearchEngineLog.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Counts the items of a JSON string array as produced by TryConvertList. A null result, an
        /// empty array or text that fails to deserialize all give 0; deserialization errors are
        /// logged.
        /// </summary>
        internal int GetListCount(string json)
        {
            int count = 0;
            try
            {
                List<string> items = MyJson.Deserialize<List<string>>(json);
                if (items != null && items.Count > 0)
                {
                    count = items.Count;
                }
            }
            catch (Exception e)
            {
                count = 0;
                LogHelper.SearchEngineLog.Error(DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19544), e);
            }
            return count;
        }

        /// <summary>
        /// Only the Ccl3Y3YFY4(19390) string yields EPause.pause; any other text, including unknown
        /// values, leaves EPause.enable. Always returns true.
        /// </summary>
        internal bool TryConvertPause(string value, out EPause result)
        {
            result = EPause.enable;
            try
            {
                if (value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19382))
                {
                    result = EPause.enable;
                }
                else if (value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19390))
                {
                    result = EPause.pause;
                }
                return true;
            }
            catch (Exception e)
            {

                LogHelper.SearchEngineLog.Error(e);
                return false;
            }
        }

        internal bool TryConvertBudget(string value, out double result)
        {
            result = 0;
            try
            {
                if (value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19586))
                {
                    result = 0;
                }
                else
                {
                    result = MyConvert.ToDouble(value, 0);
                }

                return true;
            }
            catch (Exception e)
            {
                LogHelper.SearchEngineLog.Error(e);
                return false;
            }
        }

        internal bool TryConvertDoubleFormat(string value, out double result)
        {
            result = MyConvert.ToDoubleFormat(value, DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19412));
            return true;
        }

        internal bool TryConvertNumber(string value, out double result)
        {
            result = MyConvert.ToDouble(value, 0);
            return true;
        }

        /// <summary>
        /// Converts region text into a JSON array of region codes and reports a device value: 2 by
        /// default, 1 for an empty cell or the Ccl3Y3YFY4(15712) string, and 0 for the three marker
        /// strings that select defaultRegion. The id parameter is not read in this method.
        /// </summary>
        internal bool TryConvertRegion(string value, long id, string defaultRegion, out string result, out int device)
        {
            result = "";
            device = 2;
            try
            {
                // A cache hit returns the stored pair directly; this relies on both dictionaries
                // having been written for the key.
                if (mRegionCache.ContainsKey(value))
                {
                    result = mRegionCache[value];
                    device = mRegionDeviceCache[value];
                    return true;
                }

                if (value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(15698))
                {
                    result = "";
                    mRegionCache[value] = result;
                    mRegionDeviceCache[value] = device;
                    return true;
                }
                // An empty or null cell is tested here, after the cache and the first marker, and
                // yields the fixed Ccl3Y3YFY4(15724) string with device 1.
                if (string.IsNullOrEmpty(value) || value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(15712))
                {
                    device = 1;
                    result = DaKnaKThzHSKSbtN.Ccl3Y3YFY4(15724);
                    mRegionCache[value] = result;
                    mRegionDeviceCache[value] = device;
                    return true;
                }
                if (value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16150)
                    || value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16166)
                    || value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16186))
                {
                    device = 0;
                    result = defaultRegion;
                    mRegionCache[value] = result;
                    mRegionDeviceCache[value] = device;
                    return true;
                }

                List<int> regionCodes = new List<int>();

                List<string> provinceNames = new List<string>();
                List<string> regionNames = new List<string>();
                // Each match of this pattern is taken out of the text and handled separately. The
                // rest of the text is later split on ';' into plain names.
                string regionRemovePat = DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16198);
                Regex regionRemoveRegex = new Regex(regionRemovePat);
                foreach (Match regionRemovePatMatch in regionRemoveRegex.Matches(value))
                {
                    string matchText = regionRemovePatMatch.Value;
                    // A match without the Ccl3Y3YFY4(16232) delimiter is kept whole as a name that
                    // may be a city or a province.
                    if(!matchText.Contains(DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16232)))
                    {
                        regionNames.Add(matchText);
                        continue;
                    }
                    // The names lie between the first Ccl3Y3YFY4(16232) delimiter and the first
                    // Ccl3Y3YFY4(16238) delimiter. The + 1 assumes the opening delimiter is one
                    // character, and an end before the start makes Substring throw, which returns
                    // false.
                    int startIndex = matchText.IndexOf(DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16232)) + 1;
                    int endIndex = matchText.IndexOf(DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16238));
                    // Names taken from inside the delimiters go to provinceNames, so they are
                    // later looked up only at province level.
                    if (CountOccurrences(matchText, DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16244)) != 2)
                    {
                        string[] regionRemoveArr = matchText.Substring(startIndex, endIndex - startIndex)
                            .Split(new char[] {'|' }, StringSplitOptions.RemoveEmptyEntries);
                        provinceNames.AddRange(regionRemoveArr);
                    }
                    else
                    {
                        // When the match text equals the Ccl3Y3YFY4(16252) string as a whole, only
                        // the Ccl3Y3YFY4(16244) string itself is added as a province name.
                        if (matchText == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16252))
                        {
                            provinceNames.Add(DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16244));
                        }
                        else
                        {
                            string[] regionRemoveArr =matchText.Substring(startIndex, endIndex - startIndex)
                            .Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            provinceNames.AddRange(regionRemoveArr);
                            int regionRemoveIndex = provinceNames.FindIndex(e => e == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16244));
                            if (regionRemoveIndex != -1)
                            {
                                provinceNames[regionRemoveIndex] = DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16244);
                            }
                        }
                    }
                }
                // Removing every pattern match first keeps the names already collected from being
                // added a second time from the remaining text.
                string[] remainingNames = Regex.Replace(value, regionRemovePat, "")
                    .Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (remainingNames != null && remainingNames.Length > 0)
                {
                    regionNames.AddRange(remainingNames);
                }

                // A free name is looked up at city level first and at province level only if that
                // fails. A code of 0 means not found, and such names are dropped without error.
                foreach (string regionName in regionNames)
                {
                    int regionCode = RegionManager.ToCode(EPlatform.Baidu
                        , ERegionLevel.city, regionName);
                    if (regionCode != 0)
                    {
                        regionCodes.Add(regionCode);
                        continue;
                    }
                    regionCode = RegionManager.ToCode(EPlatform.Baidu
                        , ERegionLevel.province, regionName);
                    if (regionCode != 0)
                    {
                        regionCodes.Add(regionCode);
                    }
                }

                foreach (string regionName in provinceNames)
                {
                    int regionCode = RegionManager.ToCode(EPlatform.Baidu
                        , ERegionLevel.province, regionName);
                    if (regionCode != 0)
                    {
                        regionCodes.Add(regionCode);
                    }
                }

                // If no name resolves, the result is "" with the default device 2, and that
                // outcome is cached as well.
                if (regionCodes.Count == 0)
                {
                    result = "";
                    mRegionCache[value] = result;
                    mRegionDeviceCache[value] = device;
                    return true;
                }
                // Duplicates are dropped and the codes are sorted ascending, so the same set of
                // regions always serializes the same way; for example [12, 3, 12] becomes [3, 12].
                regionCodes = regionCodes.Distinct().ToList();
                regionCodes.Sort();
                result = MyJson.SerializeObject(regionCodes);
                mRegionDeviceCache[value] = device;
                mRegionCache[value] = result;
                return true;
            }
            catch (Exception e)
            {
                LogHelper.SearchEngineLog.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Turns schedule text into a JSON list of seven day records, Week 1 to 7, each with 24
        /// hour flags. Four groups of fixed marker strings map straight to stored results, and any
        /// other text is parsed as day segments.
        /// </summary>
        internal bool TryConvertSchedule(string value, out string result)
        {
            result = "";
            try
            {
                if (mScheduleCache.ContainsKey(value))
                {
                    result = mScheduleCache[value];
                }
                else
                {
                    if (value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16300))
                    {
                        result = DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16314);
                    }
                    else if (value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16268)
                        || value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16280)
                        || value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(16292))
                    {
                        result = DaKnaKThzHSKSbtN.Ccl3Y3YFY4(54);
                    }
                    else if (value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19502))
                    {
                        result = DaKnaKThzHSKSbtN.Ccl3Y3YFY4(17356);
                    }
                    else if (value == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19512))
                    {
                        result = DaKnaKThzHSKSbtN.Ccl3Y3YFY4(18350);
                    }
                    else
                    {
                        Dictionary<int, PlanSchedule> scheduleMap = new Dictionary<int, PlanSchedule>();
                        // Every hour of every day starts at 1. Parsed ranges only ever set hours
                        // to 0, so days and hours not mentioned in the text stay at 1.
                        for (int dayIndex = 0; dayIndex < 7; dayIndex++)
                        {
                            PlanSchedule schedule = new PlanSchedule();
                            schedule.Hour = new int[24];
                            for (int hourIndex = 0; hourIndex < schedule.Hour.Length; hourIndex++)
                            {
                                schedule.Hour[hourIndex] = 1;
                            }
                            schedule.Week = dayIndex + 1;
                            scheduleMap[schedule.Week] = schedule;
                        }
                        string[] weekParts = value.Split(new char[] { mScheduleSplitCharWeek }
                        , StringSplitOptions.RemoveEmptyEntries);
                        for (int partIndex = 0; partIndex < weekParts.Length; partIndex++)
                        {
                            // In each segment the character at index 2 names the day and the text
                            // from index 3 holds the hour ranges. A segment shorter than three
                            // characters makes Substring throw, which is logged and returns false.
                            string dayText = weekParts[partIndex].Substring(2, 1);
                            PlanSchedule daySchedule = null;
                            if (dayText == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19308))
                            {
                                daySchedule = scheduleMap[1];
                            }
                            else if (dayText == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19314))
                            {
                                daySchedule = scheduleMap[2];
                            }
                            else if (dayText == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19320))
                            {
                                daySchedule = scheduleMap[3];
                            }
                            else if (dayText == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19326))
                            {
                                daySchedule = scheduleMap[4];
                            }
                            else if (dayText == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19332))
                            {
                                daySchedule = scheduleMap[5];
                            }
                            else if (dayText == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19338))
                            {
                                daySchedule = scheduleMap[6];
                            }
                            else if (dayText == DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19344))
                            {
                                daySchedule = scheduleMap[7];
                            }
                            // Ranges are end-exclusive: a day segment whose text from index 3 is
                            // "8-10;14-16" clears hours 8, 9, 14 and 15. An end hour above 24, or
                            // a range without '-', throws and the whole conversion returns false.
                            string[] hourRanges = weekParts[partIndex].Substring(3)
                            .Split(new char[] { mScheduleSplitCharHour }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string hourRange in hourRanges)
                            {
                                string[] rangeParts = hourRange.Split('-');
                                int startHour = MyConvert.ToInt(rangeParts[0]);
                                int endHour = MyConvert.ToInt(rangeParts[1]);
                                // A day character matching none of the seven markers leaves
                                // daySchedule null, so its ranges are parsed and then ignored.
                                if (daySchedule != null)
                                {
                                    for (int hour = startHour; hour < endHour; hour++)
                                    {
                                        daySchedule.Hour[hour] = 0;
                                    }
                                }
                            }
                        }
                        List<PlanSchedule> schedules = new List<PlanSchedule>();
                        if (scheduleMap.Count > 0)
                        {
                            schedules = scheduleMap.Values.ToList<PlanSchedule>();
                        }
                        if (schedules.Count > 0)
                        {
                            // Sorting by Week keeps Monday-to-Sunday order in the JSON no matter
                            // how the dictionary enumerates its values.
                            schedules.Sort(delegate (PlanSchedule x, PlanSchedule y)
                            {
                                return x.Week.CompareTo(y.Week);
                            });
                            result = MyJson.SerializeObject(schedules);
                        }
                        else
                        {
                            result = "";
                        }
                    }
                    mScheduleCache[value] = result;
                }
                return true;
            }
            catch (Exception e)
            {
                LogHelper.SearchEngineLog.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Counts the non-overlapping occurrences of part by how much shorter the text gets once
        /// they are removed: for "a|b|c" and "|" the length drops from 5 to 3, giving 2. An empty
        /// part makes Replace throw and a null text throws too; both are logged and give 0.
        /// </summary>
        static int CountOccurrences(string text, string part)
        {
            try
            {
                if (text.Contains(part))
                {
                    string remaining = text.Replace(part, "");
                    return (text.Length - remaining.Length) / part.Length;
                }
            }
            catch (Exception e)
            {
                LogHelper.SearchEngineLog.Error(DaKnaKThzHSKSbtN.Ccl3Y3YFY4(19350), e);
            }
            return 0;
        }
    }
}
