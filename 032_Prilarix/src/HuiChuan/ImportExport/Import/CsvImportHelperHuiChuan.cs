/*
 * Converts text cells from an imported CSV of ad campaign settings into the values the import
 * stores: dates, numbers, enum members matched by their descriptions, and JSON strings for lists,
 * region codes and weekly schedules. Each Try method takes the raw cell text and writes its result
 * to an out parameter. Most of them return false only when an exception is caught and logged,
 * while the description matchers return false when no enum member matches. The list, region,
 * schedule, array and platform parsers cache their results per input string in per-instance
 * concurrent dictionaries, so one instance reused over many rows parses each distinct cell value
 * once. CountListItems reads back the JSON list form that TryNormalizeList produces.
 */
using CsvHelper;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Model;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using AppLogger = Diagnostics.AppLogger;
using EKeywordmatchType = Prilarix.HuiChuan.Common.EKeywordmatchType;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    using StringLookup = StringResources.StringLookup;
    /// <summary>
    /// An instance owns its caches, and the shown code never clears them, so cached results last as
    /// long as the instance does. ConcurrentDictionary lets rows be parsed from several threads
    /// without extra locking.
    /// </summary>
    public class CsvImportHelperHuiChuan
    {
        /// <summary>
        /// Separator between items in multi-value cells. The constructor sets it to '|', and
        /// TryNormalizeList, TryParseRegionCodes, TryParseSchedule and TryParseStringArray split on
        /// it.
        /// </summary>
        protected readonly char mSplitChar;
        /// <summary>
        /// 解析结果缓存：性别定向
        /// </summary>
        private ConcurrentDictionary<string, string> resultGenderCache;
        /// <summary>
        /// 解析结果缓存：地域定向
        /// </summary>
        private ConcurrentDictionary<string, string> resultRegionCache;
        /// <summary>
        /// 地域定向总数
        /// </summary>
        private ConcurrentDictionary<string, int> totalRegionCache;
        /// <summary>
        /// 解析结果缓存：时间定向
        /// </summary>
        private ConcurrentDictionary<string, string> resultTimesCache;
        /// <summary>
        /// 解析结果缓存：列表
        /// </summary>
        private ConcurrentDictionary<string, string> resultArrayCache;
        private ConcurrentDictionary<string, int> totalTimesCache;

        /// <summary>
        /// 操作系统
        /// </summary>
        private ConcurrentDictionary<string, EAdPlatformOS> resultAdPlatformOSCache;

        internal bool TryParseDateTime(string a, out DateTime b)
        {
            // A cell equal to lookup text 27406 is not parsed itself; it maps to a fixed date
            // parsed from lookup text 4756.
            if (StringLookup.GetMessage(27406).Equals(a))
            {
                b = MyConvert.ToDateTime(StringLookup.GetMessage(4756));
                return true;
            }
            b = DateTime.Now;
            // This overwrites the DateTime.Now placeholder. Both paths return true, so the caller
            // gets whatever MyConvert.ToDateTime yields, even for text that does not parse.
            b = MyConvert.ToDateTime(a);
            return true;
        }

        internal bool TryParseDouble(string a, out double b)
        {
            b = MyConvert.ToDouble(a, 0);
            return true;
        }

        internal bool TryParseKeywordMatchType(string a, out int b)
        {
            // The result starts at 1, so a cell that matches no description still yields 1 with a
            // true result. False comes only from an exception.
            b = 1;
            try
            {
                Array array = Enum.GetValues(typeof(EKeywordmatchType));
                foreach (EKeywordmatchType item in array)
                {
                    // The cell is compared with each member's description text, so a match must be
                    // exact, including case and whitespace.
                    if (item.ToDesc().Equals(a))
                    {
                        b = (int)item;
                        return true;
                    }
                }
                return true;
            }
            catch (Exception e1)
            {
                AppLogger.Logger.Error(e1);
                return false;
            }
        }
        /// <summary>
        /// 操作系统 IOS/Android/Other
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        internal bool TryParsePlatformCode(string a, out EAdPlatformOS b)
        {
            b = EAdPlatformOS.IOS_Android_Other;

            try
            {
                EAdPlatformOS c = EAdPlatformOS.IOS_Android_Other;
                // Results are cached by the raw cell text, so a repeated value skips the three
                // substring checks.
                if (resultAdPlatformOSCache.ContainsKey(a))
                {
                    c = resultAdPlatformOSCache[a];
                }
                else
                {
                    // Builds a bit mask: lookup text 27428 adds 1, 27438 adds 2 and 692 adds 4. A
                    // cell containing the first and third gives 5 before the cast, and a cell
                    // containing none gives 0. Because Contains is used, the tokens may appear in
                    // any order and with any separators.
                    int n = 0;

                    if (a.Contains(StringLookup.GetMessage(27428)))
                    {
                        n++;
                    }
                    if (a.Contains(StringLookup.GetMessage(27438)))
                    {
                        n += 2;
                    }
                    if (a.Contains(StringLookup.GetMessage(692)))
                    {
                        n += 4;
                    }

                    // The sum is cast directly, so the result depends on the enum's numeric values
                    // lining up with these bits.
                    c = (EAdPlatformOS)n;
                    resultAdPlatformOSCache[a] = c;
                }
                b = c;
                return true;
            }
            catch (Exception e1)
            {
                AppLogger.Logger.Error(e1);
                return false;
            }
        }

        internal bool TryNormalizeList(string a, out string b)
        {
            // Despite its name, resultGenderCache is filled by this method, keyed by the raw text.
            // A null cell throws in ContainsKey, is logged, and gives false.
            b = "";
            try
            {
                if (resultGenderCache.ContainsKey(a))
                {
                    b = resultGenderCache[a];
                    return true;
                }

                // Lookup text 5706 normalizes to an empty string, and that empty result is cached
                // like any other.
                if (a == StringLookup.GetMessage(5706))
                {
                    b = "";
                }
                else
                {
                    List<string> list = new List<string>();
                    // mSplitChar takes priority over ';', so "a|b;c" gives the list ["a", "b;c"].
                    // With neither separator the text is returned unchanged, not as JSON: "x"
                    // gives "x", while "x|y" gives ["x","y"] serialized.
                    if (a.Contains(mSplitChar))
                    {
                        list = a.Split(mSplitChar).ToList();
                    }
                    else if (a.Contains(';'))
                    {
                        list = a.Split(';').ToList();
                    }
                    else
                    {
                        b = a;
                    }
                    if (list.Count > 0)
                    {
                        b = MyJson.SerializeObject(list);
                    }
                }
                // Every path that throws no exception reaches this line, so each distinct input is
                // normalized only once per instance.
                resultGenderCache[a] = b;
                return true;

            }
            catch (Exception e1)
            {
                AppLogger.Logger.Error(e1);
                return false;
            }
        }

        /// <summary>
        /// Returns the item count of a JSON string array, such as TryNormalizeList's output. Null,
        /// empty or unparseable input gives 0, and a parse failure is also logged. A plain,
        /// non-JSON string from TryNormalizeList takes that failure path.
        /// </summary>
        internal int CountListItems(string a)
        {
            int b = 0;
            try
            {
                List<string> c = MyJson.Deserialize<List<string>>(a);
                if (c != null && c.Count > 0)
                {
                    b = c.Count;
                }
            }
            catch (Exception e)
            {
                b = 0;
                AppLogger.Logger.Error("MyJson.Deserialize<List<string>>(a)", e);
            }
            return b;
        }

        internal bool TryParsePause(string a, out EPause b)
        {
            // Only the two literal labels are recognized. Any other text, including an empty cell,
            // leaves enable and still returns true.
            b = EPause.enable;
            try
            {
                switch (a)
                {
                    case "启用计划":
                        b = EPause.enable;
                        break;
                    case "暂停计划":
                        b = EPause.pause;
                        break;
                    default:
                        break;
                }
                return true;
            }
            catch (Exception e1)
            {
                AppLogger.Logger.Error(e1);
                return false;
            }
        }

        /// <summary>
        /// Creates every cache before any parser runs. Each parser reads its cache first, so
        /// instances must come through this constructor.
        /// </summary>
        public CsvImportHelperHuiChuan()
        {
            mSplitChar = '|';
            resultGenderCache = new ConcurrentDictionary<string, string>();
            resultRegionCache = new ConcurrentDictionary<string, string>();
            totalRegionCache = new ConcurrentDictionary<string, int>();
            resultTimesCache = new ConcurrentDictionary<string, string>();
            resultArrayCache = new ConcurrentDictionary<string, string>();
            totalTimesCache = new ConcurrentDictionary<string, int>();

            resultAdPlatformOSCache = new ConcurrentDictionary<string, EAdPlatformOS>();
        }

        internal bool TryParsePlatformName(string a, out EAdPlatformOS b)
        {
            b = EAdPlatformOS.IOS_Android_Other;

            try
            {
                // Lower-casing makes "IOS/Android" match "ios/android", but spacing around the
                // slash must match exactly. Unlisted text keeps IOS_Android_Other, and a null cell
                // throws inside the try and returns false.
                switch (a.ToLower())
                {
                    case "ios":
                        b = EAdPlatformOS.IOS;
                        break;
                    case "android":
                        b = EAdPlatformOS.Android;
                        break;
                    case "other":
                        b = EAdPlatformOS.Other;
                        break;
                    case "ios/android":
                        b = EAdPlatformOS.IOS_Android;
                        break;
                    case "ios/other":
                        b = EAdPlatformOS.IOS_Other;
                        break;
                    case "android/other":
                        b = EAdPlatformOS.Android_Other;
                        break;
                    case "ios/android/other":
                        b = EAdPlatformOS.IOS_Android_Other;
                        break;
                    default:
                        break;
                }

                return true;
            }
            catch (Exception e1)
            {
                AppLogger.Logger.Error(e1);
                return false;
            }
        }

        /// <summary>
        /// Returns -1 when the cell equals lookup text 27618 or 26010, and the parsed number
        /// otherwise.
        /// </summary>
        internal bool TryParseNumberOrDefault(string a, out double b)
        {
            b = -1;
            try
            {
                if (a == StringLookup.GetMessage(27618) ||
                a.Equals(StringLookup.GetMessage(26010)))
                {
                    b = -1;
                }
                else
                {
                    b = MyConvert.ToDouble(a, 0);
                }
                return true;
            }
            catch (Exception e1)
            {
                AppLogger.Logger.Error(e1);
                return false;
            }
        }

        internal bool TryParseNumberOrNegative(string a, out double b)
        {
            b = -1;
            try
            {
                if (a == StringLookup.GetMessage(26010))
                {
                    b = -1;
                }
                else
                {
                    b = MyConvert.ToDouble(a, 0);
                }
                return true;
            }
            catch (Exception e1)
            {
                AppLogger.Logger.Error(e1);
                return false;
            }
        }

        internal bool TryParseFormattedDouble(string a, out double b)
        {
            b = MyConvert.ToDoubleFormat(a, StringLookup.GetMessage(4728));
            return true;
        }

        /// <summary>
        /// 地域定向 解析存json
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        internal bool TryParseRegionCodes(string a, long us, out string b, out int n)
        {
            b = "";
            // n is 2 on every path, including cache hits, because totalRegionCache only ever
            // receives this value.
            n = 2;
            try
            {
                // The JSON text and the count are stored under the same key, so a hit in
                // resultRegionCache implies a matching entry in totalRegionCache.
                if (resultRegionCache.ContainsKey(a))
                {
                    b = resultRegionCache[a];
                    n = totalRegionCache[a];
                    return true;
                }
                // Three fixed labels skip the code lookup: 27632 gives an empty result, 26234 and
                // 27646 both give lookup text 27658, and 27668 gives 27684.
                if (a == StringLookup.GetMessage(27632))
                {
                    b = "";
                    resultRegionCache[a] = b;
                    totalRegionCache[a] = n;
                    return true;
                }
                else if (a == StringLookup.GetMessage(26234) || a == StringLookup.GetMessage(27646))
                {
                    b = StringLookup.GetMessage(27658);
                    resultRegionCache[a] = b;
                    totalRegionCache[a] = n;
                    return true;
                }
                else if (a == StringLookup.GetMessage(27668))
                {
                    b = StringLookup.GetMessage(27684);
                    resultRegionCache[a] = b;
                    totalRegionCache[a] = n;
                    return true;
                }
                // RemoveEmptyEntries makes "A||B" yield two items, while a cell of only separators
                // yields none and an empty result.
                string[] arrayTimeStr = a.Split(new char[] { mSplitChar }, StringSplitOptions.RemoveEmptyEntries);
                if (arrayTimeStr == null || arrayTimeStr.Length == 0)
                {
                    b = "";
                    resultRegionCache[a] = b;
                    totalRegionCache[a] = n;
                    return true;
                }
                List<long> lsResult = new List<long>();


                foreach (var item in arrayTimeStr)
                {
                    // Each item is read as "start" or "start-end". A single part is looked up at
                    // the HuiChuanStart level; with two or more parts only the second is looked
                    // up, at HuiChuanEnd, and the first is not converted. For "A|B-C" the list
                    // gets the code of A at start level and of C at end level.
                    string[] arrayTime = item.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    string s = "";
                    string e = "";
                    if (arrayTime.Length == 0)
                    {
                        continue;
                    }
                    if (arrayTime.Length == 1)
                    {
                        s = arrayTime[0];
                        if (string.IsNullOrEmpty(s))
                            continue;
                        var sCode = RegionManager.ToCode(EPlatform.HuiChuan, ERegionLevel.HuiChuanStart, s);
                        // A code of 0 from RegionManager.ToCode counts as unknown and is dropped.
                        if (sCode != 0)
                        {
                            lsResult.Add(sCode);
                        }
                    }
                    if (arrayTime.Length > 1)
                    {
                        e = arrayTime[1];
                        if (!string.IsNullOrEmpty(e))
                        {
                            var eCode = RegionManager.ToCode(EPlatform.HuiChuan, ERegionLevel.HuiChuanEnd, e);
                            if (eCode != 0)
                            {
                                lsResult.Add(eCode);
                            }
                        }
                    }
                }
                // If every item was dropped, an empty string is cached rather than "[]".
                if (lsResult.Count == 0)
                {
                    b = "";
                    resultRegionCache[a] = b;
                    totalRegionCache[a] = n;
                    return true;
                }

                // Duplicates are removed and the codes sorted ascending, so the same regions in
                // any order give the same JSON text; for example [30,10,10] becomes [10,30].
                lsResult = lsResult.Distinct().ToList();
                lsResult.Sort();
                b = MyJson.SerializeObject(lsResult);
                if (us == 0)
                {
                    b = MyJson.SerializeObject(lsResult);
                    resultRegionCache[a] = b;
                    totalRegionCache[a] = n;
                    return true;

                }
                b = MyJson.SerializeObject(lsResult);
                resultRegionCache[a] = b;
                totalRegionCache[a] = n;
                return true;
            }
            catch (Exception e1)
            {
                AppLogger.Logger.Error(e1);
                return false;
            }
        }

        internal bool TryParseSchedule(string a, out string b)
        {
            b = "";
            try
            {
                if (resultTimesCache.ContainsKey(a))
                {
                    b = resultTimesCache[a];
                    return true;
                }
                // Fixed labels bypass parsing: 26130 gives an empty result; 27694, a lone ";" or
                // any text containing "(00-24时)" give lookup text 27706; the literal
                // ";09-11;12-13;14-17;19-22" and lookup text 29360 both give 28674; 29368 gives
                // 29386.
                if (a == StringLookup.GetMessage(26130))
                {
                    b = "";
                }
                else if (a == StringLookup.GetMessage(27694) || a == ";" || a.Contains("(00-24时)"))
                {
                    b = StringLookup.GetMessage(27706);
                }
                else if (a == ";09-11;12-13;14-17;19-22")
                {
                    b = StringLookup.GetMessage(28674);
                }
                else if (a == StringLookup.GetMessage(29360))
                {
                    b = StringLookup.GetMessage(28674);
                }
                else if (a.Equals(StringLookup.GetMessage(29368)))
                {
                    b = StringLookup.GetMessage(29386);
                }
                else
                {
                    Dictionary<int, PlanSchedule> lsResult = new Dictionary<int, PlanSchedule>();
                    // Entries may be separated by ';' or mSplitChar, and empty entries are
                    // discarded.
                    string[] arrayParts = a.Split(new char[] { ';', mSplitChar }, StringSplitOptions.RemoveEmptyEntries);


                    for (int i = 0; i < arrayParts.Length; i++)
                    {

                        // Each entry needs at least three characters. The third is taken as the
                        // weekday, everything after it as the hour range, and the first two are
                        // skipped unread. Shorter entries are logged with their index and skipped.
                        if (arrayParts[i].Length <= 2)
                        {
                            AppLogger.Logger.Error(StringLookup.GetMessage(29714) + i.ToString() + StringLookup.GetMessage(29746));
                            continue;
                        }
                        string week = arrayParts[i].Substring(2, 1);
                        string timearea = arrayParts[i].Substring(3);
                        // Empty pieces are kept here, so "09-" still has two parts and reaches the
                        // conversion. An entry with fewer than two parts is logged and skipped.
                        string[] times = timearea.Split(new char[] { '-' });
                        if (times.Length < 2)
                        {
                            AppLogger.Logger.Error("无效时间段:" + timearea + StringLookup.GetMessage(29798));
                            continue;
                        }

                        // For an entry whose third character is "三" and whose remainder is
                        // "09-11", startTime is 9, endTime is 11 and weekIndex is 3.
                        int startTime = MyConvert.ToInt(times[0]);
                        int endTime = MyConvert.ToInt(times[1]);

                        int weekIndex = 1;

                        // "一" to "六" map to 1–6 and "日" maps to 7. Any other character keeps the
                        // initial 1, so its hours are merged into day 1.
                        switch (week)
                        {
                            case "一":
                                weekIndex = 1;
                                break;
                            case "二":
                                weekIndex = 2;
                                break;
                            case "三":
                                weekIndex = 3;
                                break;
                            case "四":
                                weekIndex = 4;
                                break;
                            case "五":
                                weekIndex = 5;
                                break;
                            case "六":
                                weekIndex = 6;
                                break;
                            case "日":
                                weekIndex = 7;
                                break;
                            default:
                                break;
                        }
                        PlanSchedule item = new PlanSchedule();
                        // Several entries for the same day merge into one PlanSchedule, so "09-11"
                        // and "14-17" on day 3 set hours 9, 10, 14, 15 and 16.
                        if (lsResult.ContainsKey(weekIndex))
                        {
                            item = lsResult[weekIndex];
                        }
                        else
                        {
                            item.Week = weekIndex;
                            lsResult[weekIndex] = item;
                        }




                        if (item != null)
                        {
                            // The end hour is exclusive: hours from startTime to endTime minus one
                            // are set to 1. A range whose end is not above its start sets nothing.
                            for (int j = startTime; j < endTime; j++)
                            {
                                item.Hour[j] = 1;
                            }
                        }

                    }
                    // Adds an empty PlanSchedule for every weekday with no entry. Since keys are
                    // limited to 1–7, the serialized list always has exactly seven entries.
                    for (int i = 1; i < 8; i++)
                    {
                        if (!lsResult.ContainsKey(i))
                        {
                            lsResult[i] = new PlanSchedule { Week = i };
                        }
                    }


                    List<PlanSchedule> lsFinally = new List<PlanSchedule>();
                    if (lsResult.Count > 0)
                    {
                        lsFinally = lsResult.Values.ToList();
                    }

                    if (lsFinally.Count > 0)
                    {
                        // Sorting by Week orders the days 1 to 7, whatever order they had in the
                        // cell.
                        lsFinally.Sort((x, y) => { return x.Week.CompareTo(y.Week); });
                        b = MyJson.SerializeObject(lsFinally);
                    }
                    else
                    {
                        b = "";
                    }
                }

                // Every result, including the fixed-label ones and the empty string, is cached
                // under the raw text.
                resultTimesCache[a] = b;
                return true;

            }
            catch (Exception e1)
            {
                AppLogger.Logger.Error(e1);
                return false;
            }
        }

        internal bool TryParseStringArray(string a, out string b)
        {
            b = "";
            try
            {
                if (resultArrayCache.ContainsKey(a))
                {
                    b = resultArrayCache[a];
                    return true;
                }
                else
                {
                    // With the constructor shown, both separators are the same character, so this
                    // splits on '|' only. "a||b" gives ["a","b"], and text with no items gives an
                    // empty string rather than "[]".
                    string[] arrayParts = a.Split(new char[] { '|', mSplitChar }, StringSplitOptions.RemoveEmptyEntries);

                    if (arrayParts != null && arrayParts.Length != 0)
                    {
                        b = MyJson.SerializeObject(arrayParts);
                    }
                    else
                    {
                        b = "";
                    }
                }
                resultArrayCache[a] = b;
                return true;
            }
            catch (Exception e1)
            {
                AppLogger.Logger.Error(e1);
                return false;

            }
        }

        /// <summary>
        /// 定向对象
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        internal bool TryParseOptTarget(string a, out EOptTarget b)
        {
            // Unlike the parsers above, the description matchers have no try block, so an
            // exception from ToDesc reaches the caller. When nothing matches, they return false
            // and keep the initial default.
            b = EOptTarget.CustomPlacement;
            Array array = Enum.GetValues(typeof(EOptTarget));
            foreach (EOptTarget item in array)
            {
                if (item.ToDesc().Equals(a))
                {
                    b = item;
                    return true;

                }
            }
            return false;
        }

        /// <summary>
        /// 投放位置
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        internal bool TryParseDelivery(string a, out EDelivery b)
        {
            // Matches like TryParseOptTarget, keeping FeedsListPage when no description matches.
            b = EDelivery.FeedsListPage;
            Array array = Enum.GetValues(typeof(EDelivery));
            foreach (EDelivery item in array)
            {
                if (item.ToDesc().Equals(a))
                {
                    b = item;
                    return true;

                }
            }
            return false;
        }

        internal bool TryParseChargeType(string a, out EChargeType b)
        {
            // Keeps CPM and returns false when the cell matches no description.
            b = EChargeType.CPM;
            Array array = Enum.GetValues(typeof(EChargeType));
            foreach (EChargeType item in array)
            {
                if (item.ToDesc().Equals(a))
                {
                    b = item;
                    return true;

                }
            }
            return false;
        }

        internal bool TryParseDeliveryMode(string a, out EDeliveryMode b)
        {
            // Keeps Smart and returns false when nothing matches.
            b = EDeliveryMode.Smart;
            Array array = Enum.GetValues(typeof(EDeliveryMode));
            foreach (EDeliveryMode item in array)
            {
                if (item.ToDesc().Equals(a))
                {
                    b = item;
                    return true;

                }
            }
            return false;
        }

        /// <summary>
        /// Uses the feed SDK's EShowMode, not the one in Prilarix.HuiChuan.Common. Returns false
        /// with Preferred when nothing matches.
        /// </summary>
        internal bool TryParseFeedShowMode(string a, out QuaveNor.Feed.Lanmenia.EShowMode b)
        {
            b = QuaveNor.Feed.Lanmenia.EShowMode.Preferred;
            // Enumerates the feed SDK's enum, so the descriptions compared come from that type's
            // members.
            Array array = Enum.GetValues(typeof(QuaveNor.Feed.Lanmenia.EShowMode));
            foreach (QuaveNor.Feed.Lanmenia.EShowMode item in array)
            {
                if (item.ToDesc().Equals(a))
                {
                    b = item;
                    return true;

                }
            }
            return false;
        }

        internal bool TryParseShowMode(string a, out Prilarix.HuiChuan.Common.EShowMode b)
        {
            // Works like TryParseFeedShowMode but for the EShowMode in Prilarix.HuiChuan.Common,
            // keeping its Preferred member when nothing matches.
            b = Prilarix.HuiChuan.Common.EShowMode.Preferred;
            Array array = Enum.GetValues(typeof(Prilarix.HuiChuan.Common.EShowMode));
            foreach (Prilarix.HuiChuan.Common.EShowMode item in array)
            {
                if (item.ToDesc().Equals(a))
                {
                    b = item;
                    return true;

                }
            }
            return false;
        }

        internal bool TryParseObjectiveType(string a, out EObjectiveType b)
        {
            // Keeps DELIVERY when no description matches, and the final return is true in that
            // case too, so the result does not tell a match from the fallback.
            b = EObjectiveType.DELIVERY;
            Array array = Enum.GetValues(typeof(EObjectiveType));
            foreach (EObjectiveType item in array)
            {
                if (item.ToDesc().Equals(a))
                {
                    b = item;
                    return true;

                }
            }
            return true;
        }
    }
}
