/*
 * Converts the text cells of an imported CSV row into the enum values, numbers and JSON strings
 * the import works with, one Try method per kind of cell. Each method takes the raw cell text and
 * writes an out value with a default already set. Some methods report false when nothing matches,
 * while others fall back to the default and still return true; wrapped methods log a caught
 * exception and return false. Domain, OS, region, schedule and string-list parsing memoize results
 * in per-instance concurrent dictionaries keyed by the raw text, and nothing here clears them, so
 * entries last as long as the helper. GetDomainCount reads the JSON list that TryParseDomainJson
 * produces for multi-domain cells; the other methods do not depend on each other or on call order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Model;
using QuaveNor.SEM;
using Prilarix.Editor.SogouSEM.Common;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    public partial class CsvImportHelperHuiChuan
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(CsvImportHelperHuiChuan));

        /// <summary>
        /// Separator for multi-value cells; TryParseRegion, TryParseSchedule and TryParseStringList
        /// split on it, and TryParseSchedule also splits on ';'.
        /// </summary>
        protected readonly char mSplitChar = '|';

        /// <summary>
        /// Memoizes TryParseDomainJson results keyed by the raw domain cell, including the empty
        /// result for the empty-value constant.
        /// </summary>
        ConcurrentDictionary<string, string> cacheChangeJson = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// This and the next dictionary are written together by TryParseRegion under the same key,
        /// one holding the region JSON and the other the region type; a hit in this one is read
        /// back from the other, so the two must stay in step.
        /// </summary>
        ConcurrentDictionary<string, string> cacheAreaCodeject = new ConcurrentDictionary<string, string>();
        ConcurrentDictionary<string, int> cacheChargeCodeject = new ConcurrentDictionary<string, int>();

        /// <summary>
        /// Memoizes TryParseSchedule output keyed by the raw schedule text; a parse that throws
        /// leaves no entry because the exception skips the write.
        /// </summary>
        ConcurrentDictionary<string, string> cacheScheduleDict = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Holds TryParseStringList results keyed by the raw list text.
        /// </summary>
        ConcurrentDictionary<string, string> cacheAreaCode = new ConcurrentDictionary<string, string>();
        ConcurrentDictionary<string, int> cacheAreaCodeRid = new ConcurrentDictionary<string, int>();

        /// <summary>
        /// TryParseOsType results keyed by the raw OS text.
        /// </summary>
        ConcurrentDictionary<string, Common.EAdPlatformOS> cacheOS = new ConcurrentDictionary<string, Common.EAdPlatformOS>();

        /// <summary>
        /// Always returns true: the empty-value constant maps to the Constant.MinDateTimeTime date
        /// and any other text goes through MyConvert.ToDateTime. There is no catch here, so
        /// anything that conversion throws reaches the caller.
        /// </summary>
        internal bool TryParseDate(string scheduleString, out DateTime time)
        {
            if (Constant.VStr_Empty.Equals(scheduleString))
            {
                time = MyConvert.ToDateTime(Constant.MinDateTimeTime);
                return true;
            }
            time = DateTime.Now;
            time = MyConvert.ToDateTime(scheduleString);
            return true;
        }

        internal bool TryParseMoney(string moneyString, out double cms)
        {
                cms = MyConvert.ToDouble(moneyString, 0);
                return true;
        }

        internal bool TryParseMatchType(string n_matchType, out int MatchType)
        {
            // Starts at 1 so an unknown lookup, or one that throws, leaves that code.
            MatchType = 1;
            try
            {
                // The literal 广泛匹配 is rewritten to 模糊匹配 first, so both spellings resolve to the
                // same MatchTypeManager entry.
                if (n_matchType == "广泛匹配")
                {
                    n_matchType = "模糊匹配";
                }
                MatchType = MatchTypeManager.GetXiaoluCode(n_matchType);
                // -1 means the lookup found no entry; the method then falls back to 1 and still
                // reports success, skipping ConvertMatchType.
                if (MatchType == -1)
                {
                    MatchType = 1;
                    return true;
                }
                MatchType = CsvImportHelper.ConvertMatchType(MatchType);
                return true;
            }
            catch (System.Exception ex)
            {
                // If ConvertMatchType throws, MatchType keeps the code from GetXiaoluCode; if the
                // lookup itself throws, it stays 1.
                Log.Error(ex);
                return false;
            }
        }


        /// <summary>
        /// Builds a flag value by substring: IOS adds 1, 安卓 adds 2, 其他 adds 4, and the sum is cast
        /// to EAdPlatformOS. For example "IOS/安卓" gives 3, and text with none of the three gives 0.
        /// Matching is case-sensitive, so "ios" adds nothing here, unlike TryParseAdPlatform, which
        /// lowercases first.
        /// </summary>
        internal bool TryParseOsType(string os_type, out EAdPlatformOS adPlatformOS)
        {
            adPlatformOS = EAdPlatformOS.IOS_Android_Other;
            try
            {
                EAdPlatformOS osType = EAdPlatformOS.IOS_Android_Other;
                // A null os_type makes ContainsKey throw ArgumentNullException, which the catch
                // turns into false.
                if (cacheOS.ContainsKey(os_type))
                {
                    osType = cacheOS[os_type];
                    adPlatformOS = osType;
                }
                else
                {
                    int result = 0;
                    if (os_type.Contains("IOS"))
                    {
                        result = result + 1;
                    }
                    if (os_type.Contains("安卓"))
                    {
                        result = result + 2;
                    }
                    if (os_type.Contains("其他"))
                    {
                        result = result + 4;
                    }
                    osType = (EAdPlatformOS)result;
                    // Every computed value is cached, including 0, so later rows with the same
                    // text reuse it.
                    cacheOS[os_type] = osType;
                    adPlatformOS = osType;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Turns a multi-domain cell into a JSON array of strings. '|' wins over ';': "a.com|b.com"
        /// becomes ["a.com","b.com"], and a cell containing both is split only on '|', leaving ';'
        /// inside the items. Empty parts are kept, so "a||b" gives three items. A single domain
        /// with neither separator is returned as the bare string, not as JSON.
        /// </summary>
        internal bool TryParseDomainJson(string domainStr, out string jsonDomain)
        {
            jsonDomain = "";
            try
            {
                if (cacheChangeJson.ContainsKey(domainStr))
                {
                    jsonDomain = cacheChangeJson[domainStr];
                }
                else
                {
                    if (domainStr == Constant.VStr_Empty)
                    {
                        jsonDomain = "";
                    }
                    else
                    {
                        List<string> item = new List<string>();
                        if (domainStr.Contains('|'))
                        {
                            item = domainStr.Split('|').ToList<string>();
                        }
                        else if (domainStr.Contains(';'))
                        {
                            item = domainStr.Split(';').ToList<string>();
                        }
                        else
                        {
                            jsonDomain = domainStr;
                        }

                        // item stays empty only on the single-domain path, which keeps the bare
                        // string from being overwritten.
                        if (item.Count > 0)
                        {
                            jsonDomain = MyJson.SerializeObject(item);
                        }
                    }
                    // Cached for every branch, including the empty and single-domain results.
                    cacheChangeJson[domainStr] = jsonDomain;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Counts the entries of a JSON string array such as TryParseDomainJson's multi-domain
        /// output. A null or empty list gives 0; if deserialization throws, the error is logged and
        /// 0 is returned.
        /// </summary>
        internal int GetDomainCount(string jsonDomain)
        {
            int r = 0;
            try
            {
                List<string> item = MyJson.Deserialize<List<string>>(jsonDomain);
                if (item != null && item.Count > 0)
                {
                    r = item.Count;
                }
            }
            catch (System.Exception ex)
            {
                r = 0;
                Log.Error(Constant._VStr_get2TopLevelDomains, ex);
            }
            return r;
        }

        /// <summary>
        /// Only the exact strings 启用 and 暂停 are recognised; anything else, including null, leaves
        /// enable.
        /// </summary>
        internal bool TryParsePause(string pauseType, out EPause pause)
        {
            pause = EPause.enable;
            try
            {
                if (pauseType == "启用")
                {
                    pause = EPause.enable;
                }
                else if (pauseType == "暂停")
                {
                    pause = EPause.pause;

                }
                return true;
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Exact match on the lowercased text against single platforms and slash-joined
        /// combinations, so "IOS/安卓" matches the ios/安卓 case. Combinations in another order or with
        /// spaces fall to the default IOS_Android_Other. A null input throws in ToLower and is
        /// reported as false.
        /// </summary>
        internal bool TryParseAdPlatform(string ads_platform, out EAdPlatformOS adPlatformType)
        {
            adPlatformType = EAdPlatformOS.IOS_Android_Other;
            try
            {
                switch (ads_platform.ToLower())
                {
                    case "ios":
                        adPlatformType = EAdPlatformOS.IOS;
                        break;
                    case "安卓":
                        adPlatformType = EAdPlatformOS.Android;
                        break;
                    case "其他":
                        adPlatformType = EAdPlatformOS.Other;
                        break;
                    case "ios/安卓":
                        adPlatformType = EAdPlatformOS.IOS_Android;
                        break;
                    case "ios/其他":
                        adPlatformType = EAdPlatformOS.IOS_Other;
                        break;
                    case "安卓/其他":
                        adPlatformType = EAdPlatformOS.Android_Other;
                        break;
                    case "ios/安卓/其他":
                        adPlatformType = EAdPlatformOS.IOS_Android_Other;
                        break;
                    default:
                        break;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        internal bool TryParseCmsModifiers(string n_cmsModifiers, out double cmsModifiers)
        {
            cmsModifiers = 0;
            try
            {
                if (n_cmsModifiers == "无" || n_cmsModifiers.Equals("----"))
                {
                    cmsModifiers = 0;
                }
                else
                {
                    cmsModifiers = MyConvert.ToDouble(n_cmsModifiers, 0);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        internal bool TryParseMobileModifiers(string n_mobileModifiers, out double mobileModifiers)
        {
            mobileModifiers = -1;
            try
            {
                if (n_mobileModifiers == "----")
                {
                    mobileModifiers = -1;
                }
                else
                {
                    mobileModifiers = MyConvert.ToDouble(n_mobileModifiers, 0);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        internal bool TryParseClickPrice(string adClickPrice, out double adClickPricex1000)
        {
            adClickPricex1000 = MyConvert.ToDoubleFormat(adClickPrice, "{0:F2}");
            return true;
        }

        /// <summary>
        /// Region text becomes a JSON list of region codes plus a region type: 2 for nationwide or
        /// an explicit list, 1 for a region package, 0 for a customised region. Only type 2
        /// results are cached, keyed by regionStr alone; the package and customised cases are not
        /// cached and always take the caller's areaCode.
        /// </summary>
        internal bool TryParseRegion(string regionStr, long AdPlatform, string areaCode, out string regionJson, out int regionType)
        {
            regionJson = "";
            regionType = 2;
            try
            {
                // The cache is checked before the keyword cases, but those cases never write to
                // it, so package and customised text always reach their branches and return the
                // current areaCode.
                if (cacheAreaCodeject.ContainsKey(regionStr))
                {
                    regionJson = cacheAreaCodeject[regionStr];
                    regionType = cacheChargeCodeject[regionStr];
                    return true;
                }
                // Nationwide is stored as an empty JSON string with type 2.
                if (regionStr == "全国")
                {
                    regionJson = "";
                    cacheAreaCodeject[regionStr] = regionJson;
                    cacheChargeCodeject[regionStr] = regionType;
                    return true;
                }
                if (regionStr == "地区包" || regionStr == "地区定向包")
                {
                    regionType = 1;
                    regionJson = areaCode;
                    return true;
                }
                if (regionStr == "定制化地区" || regionStr == "地区定制化")
                {
                    regionType = 0;
                    regionJson = areaCode;
                    return true;
                }
                // Entries are '|'-separated; each entry is either a province name or a province
                // and city joined by '-'.
                string[] multPropities = regionStr.Split(new char[] { mSplitChar }, StringSplitOptions.RemoveEmptyEntries);
                if (multPropities == null || multPropities.Length == 0)
                {
                    regionJson = "";
                    cacheAreaCodeject[regionStr] = regionJson;
                    cacheChargeCodeject[regionStr] = regionType;
                    return true;
                }
                List<long> lst = new List<long>();
                foreach (string n in multPropities)
                {
                    // For "Province-City", segs has two items: only the city segment is looked up,
                    // at City level, and the province part adds no code. A lone segment is looked
                    // up at Province level. Segments beyond the second are ignored, and a lookup
                    // result of 0 is treated as not found and skipped.
                    string[] segs = n.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    string currentName = "";
                    string name = "";
                    if (segs.Length == 0)
                    {
                        continue;
                    }
                    else
                    {
                        if (segs.Length == 1)
                        {
                            currentName = segs[0];
                            if (string.IsNullOrEmpty(currentName))
                            {
                                continue;
                            }
                            int cc = RegionManager.ToCode(EPlatform.Huichuan, ERegionLevel.Province, currentName);
                            if (cc != 0)
                            {
                                lst.Add(cc);
                            }
                        }
                        if (segs.Length > 1)
                        {
                            name = segs[1];
                            if (!string.IsNullOrEmpty(name))
                            {
                                int cc = RegionManager.ToCode(EPlatform.Huichuan, ERegionLevel.City, name);
                                if (cc != 0)
                                {
                                    lst.Add(cc);
                                }
                            }
                        }
                    }
                }
                // When no names are recognised, the result is cached as empty JSON with type 2,
                // the same as nationwide.
                if (lst.Count == 0)
                {
                    regionJson = "";
                    cacheAreaCodeject[regionStr] = regionJson;
                    cacheChargeCodeject[regionStr] = regionType;
                    return true;
                }
                // Deduplication followed by an ascending sort makes the JSON independent of entry
                // order and repeats, so "A|B|A" and "B|A" serialize alike when they map to the
                // same codes.
                lst = lst.Distinct().ToList();
                lst.Sort();
                regionJson = MyJson.SerializeObject(lst);
                if (AdPlatform == 0)
                {
                    regionJson = MyJson.SerializeObject(lst);
                    cacheAreaCodeject[regionStr] = regionJson;
                    cacheChargeCodeject[regionStr] = regionType;
                    return true;
                }
                regionJson = MyJson.SerializeObject(lst);
                cacheAreaCodeject[regionStr] = regionJson;
                cacheChargeCodeject[regionStr] = regionType;
                return true;
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }


        /// <summary>
        /// Schedule text becomes a JSON array of PlanSchedule objects, one per weekday 1 to 7,
        /// sorted by Week. Several whole-string constants map straight to fixed JSON constants
        /// before any parsing.
        /// </summary>
        internal bool TryParseSchedule(string timeString, out string json)
        {
            json = "";
            try
            {
                if (cacheScheduleDict.ContainsKey(timeString))
                {
                    json = cacheScheduleDict[timeString];
                }
                else
                {
                    if (timeString == Constant.VStr_Empty)
                    {
                        json = "";
                    }
                    else if (timeString == Constant.VStr_1111111111111111111111111111111111111111111111111111111 || timeString == Constant.VStr_全天设为展现 || timeString.Contains(Constant.VStr_z4y2J5f6xede__ictvYW))
                    {
                        json = Constant.___;
                    }
                    else if (timeString == Constant.VStr_moBile时间_MornUnconfigged)
                    {
                        json = Constant.VStr_eNQod2NkJkqKIQIODcTo2wXA82QbS;
                    }
                    else if (timeString == Constant.VStr_moBile时间_MornUnconfigged_)
                    {
                        json = Constant.VStr_eNQod2NkJkqKIQIODcTo2wXA82QbS;
                    }
                    else
                    {
                        Dictionary<int, PlanSchedule> d = new Dictionary<int, PlanSchedule>();
                        // Day entries are split on ';' or '|'. In each entry, the character at
                        // index 2 names the weekday, and everything from index 3 on is a comma
                        // list of start-end hours.
                        string[] ts = timeString.Split(new char[] { ';', mSplitChar }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < ts.Length; i++)
                        {
                            // Entries of two characters or fewer have no weekday character, so
                            // they are logged and skipped.
                            if (ts[i].Length <= 2)
                            {
                                Log.Error("1--" + i.ToString() + Constant._VStr__1111111111_);
                                continue;
                            }
                            string w = ts[i].Substring(2, 1);
                            string[] hs = ts[i].Substring(3).Split(',');
                            PlanSchedule m = new PlanSchedule();
                            foreach (string h in hs)
                            {
                                // A range excludes its end: "9-12" sets Hour[9], Hour[10] and
                                // Hour[11]. A range with no '-' makes hourTime[1] throw, which
                                // ends the whole parse as false without caching. Non-numeric
                                // bounds become 0, so "x-3" marks hours 0 to 2.
                                string[] hourTime = h.Split('-');
                                int s = MyConvert.ToInt(hourTime[0], 0);
                                int e = MyConvert.ToInt(hourTime[1], 0);
                                if (m != null)
                                {
                                    for (int j = s; j < e; j++)
                                    {
                                        m.Hour[j] = 1;
                                    }
                                }
                            }
                            // A weekday character matching none of the seven constants falls back
                            // to 1.
                            int wInt = 1;
                            switch (w)
                            {
                                case Constant.VStr__No1:
                                    wInt = 1;
                                    break;
                                case Constant.VStr__No2:
                                    wInt = 2;
                                    break;
                                case Constant.VStr__No3:
                                    wInt = 3;
                                    break;
                                case Constant.VStr__No4:
                                    wInt = 4;
                                    break;
                                case Constant.VStr__No5:
                                    wInt = 5;
                                    break;
                                case Constant.VStr__No6:
                                    wInt = 6;
                                    break;
                                case Constant.VStr__No7:
                                    wInt = 7;
                                    break;
                                default:
                                    break;
                            }
                            if (d.ContainsKey(wInt))
                            {
                                m = d[wInt];
                            }
                            else
                            {
                                m.Week = wInt;
                                d[wInt] = m;
                            }
                        }

                        // Days absent from the text get a new PlanSchedule with only Week set, so
                        // the output always has exactly seven entries.
                        for (int i = 1; i < 8; i++)
                        {
                            if (!d.ContainsKey(i))
                            {
                                var m = new PlanSchedule();
                                m.Week = i;
                                d[i] = m;
                            }
                        }

                        List<PlanSchedule> li = new List<PlanSchedule>();
                        if (d.Count > 0)
                        {
                            li = d.Values.ToList();
                        }
                        if (li.Count > 0)
                        {
                            li.Sort((x, y) => x.Week.CompareTo(y.Week));
                            json = MyJson.SerializeObject(li);
                        }
                        else
                        {
                            json = "";
                        }
                    }
                    // Written for every branch, so repeated text, including the fixed-constant
                    // cases, is parsed once per instance.
                    cacheScheduleDict[timeString] = json;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Splits on '|' (mSplitChar is the same character), drops empty pieces and serializes the
        /// rest as a JSON string array: "a||b|" gives ["a","b"], and text with no non-empty piece
        /// gives "". Null input fails in ContainsKey and returns false.
        /// </summary>
        internal bool TryParseStringList(string myString, out string jsonList)
        {
            jsonList = "";
            try
            {
                if (cacheAreaCode.ContainsKey(myString))
                {
                    jsonList = cacheAreaCode[myString];
                }
                else
                {
                    string[] arr = myString.Split(new char[] { '|', mSplitChar }, StringSplitOptions.RemoveEmptyEntries);
                    if (arr != null && arr.Length > 0)
                    {
                        jsonList = MyJson.SerializeObject(arr);
                    }
                    else
                    {
                        jsonList = "";
                    }
                    cacheAreaCode[myString] = jsonList;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
                return false;
            }

        }


        /// <summary>
        /// Scans the enum's values in Enum.GetValues order and returns the first whose ToDesc()
        /// text equals p exactly. With no match, the out value stays Url and the method returns
        /// false.
        /// </summary>
        internal bool TryParseOptTarget(string p, out EOptTarget v)
        {
            v = EOptTarget.Url;
            foreach (object item in Enum.GetValues(typeof(EOptTarget)))
            {
                if (((EOptTarget)item).ToDesc().Equals(p))
                {
                    v = (EOptTarget)item;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The same description scan as TryParseOptTarget, defaulting to auto and returning false
        /// when nothing matches.
        /// </summary>
        internal bool TryParseDelivery(string p, out EDelivery v)
        {
            v = EDelivery.auto;
            foreach (object item in Enum.GetValues(typeof(EDelivery)))
            {
                if (((EDelivery)item).ToDesc().Equals(p))
                {
                    v = (EDelivery)item;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The same description scan, defaulting to EChargeType.s and returning false when nothing
        /// matches.
        /// </summary>
        internal bool TryParseChargeType(string p, out EChargeType v)
        {
            v = EChargeType.s;
            foreach (object item in Enum.GetValues(typeof(EChargeType)))
            {
                if (((EChargeType)item).ToDesc().Equals(p))
                {
                    v = (EChargeType)item;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The same description scan, defaulting to Wide and returning false when nothing matches.
        /// </summary>
        internal bool TryParseDeliveryMode(string p, out EDeliveryMode v)
        {
            v = EDeliveryMode.Wide;
            foreach (object item in Enum.GetValues(typeof(EDeliveryMode)))
            {
                if (((EDeliveryMode)item).ToDesc().Equals(p))
                {
                    v = (EDeliveryMode)item;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The same description scan, defaulting to Smart and returning false when nothing matches.
        /// </summary>
        internal bool TryParseShowMode(string p, out EShowMode v)
        {
            v = EShowMode.Smart;
            foreach (object item in Enum.GetValues(typeof(EShowMode)))
            {
                if (((EShowMode)item).ToDesc().Equals(p))
                {
                    v = (EShowMode)item;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The same description scan, with brand as the starting value.
        /// </summary>
        internal bool TryParseObjectiveType(string p, out EObjectiveType v)
        {
            v = EObjectiveType.brand;
            foreach (object item in Enum.GetValues(typeof(EObjectiveType)))
            {
                if (((EObjectiveType)item).ToDesc().Equals(p))
                {
                    v = (EObjectiveType)item;
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Only 加入 gives join; 退出 and any other text, including null, give notJoin.
        /// </summary>
        internal bool TryParseJoinUnion(string p, out EJoinUnion e)
        {
            e = EJoinUnion.notJoin;
            try
            {
                if (p == "加入")
                {
                    e = EJoinUnion.join;
                }
                else if (p == "退出")
                {
                    e = EJoinUnion.notJoin;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Empty text, or text starting with Constant._VStr_after_show, gives 0 with Manual.
        /// Otherwise the number is parsed with 0 as the fallback; a non-zero price selects
        /// Intelligent and 0 selects Manual. For example, "1.5" gives 1.5 with Intelligent, and
        /// "abc" gives 0 with Manual.
        /// </summary>
        internal bool TryParsePricing(string pricing, out double priceCents, out EPriceType m)
        {
            if (string.IsNullOrEmpty(pricing) || pricing.StartsWith(Constant._VStr_after_show))
            {
                priceCents = 0;
                m = EPriceType.Manual;
            }
            else
            {
                priceCents = MyConvert.ToDouble(pricing, 0);
                m = EPriceType.Intelligent;
                if (priceCents == 0)
                {
                    m = EPriceType.Manual;
                }
            }
            return true;
        }
    }
}
