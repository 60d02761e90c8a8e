/*
 * Converts text cells from an imported CSV row into typed values and JSON strings for search-ad
 * records: dates, prices, match types, device platforms, pause state, keyword lists, region
 * targets, weekly schedules and URL lists. Each converter reads one cell's text and writes its
 * result to an out parameter. Every bool converter returns false only after it has caught and
 * logged an exception. Several converters keep results in per-instance concurrent dictionaries
 * keyed by the input text, so a value repeated across rows is parsed once and the instance can be
 * shared by parallel row workers. The region converter can also compare its result with the
 * account's stored region target.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using QuaveNor;
using QuaveNor.Model;
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    public partial class CsvImportHelperVelsalix
    {
        #region csv匯入 解析
        /// <summary>
        /// 输出目录字符分割符
        /// </summary>
        protected readonly char mSplitChar;

        /// <summary>
        /// The separator set here is the one the region, schedule and URL converters split on. It
        /// equals '|', so splitting on both '|' and mSplitChar cuts on the same character.
        /// </summary>
        public CsvImportHelperVelsalix()
        {
            mSplitChar = '|';
        }

        /// <summary>
        /// Maps raw keyword-list text to the result of ConvertStringToJsonArray, which may be a
        /// JSON array, the raw text or "".
        /// </summary>
        ConcurrentDictionary<string, string> mCache_StringToStringJsonArray = new ConcurrentDictionary<string, string>();

        #region 解析 地域
        /// <summary>
        /// Holds region JSON (or "" or a literal) keyed by the cell text, or by the text plus "\0"
        /// plus the account id when an id is given.
        /// </summary>
        ConcurrentDictionary<string, string> mCache_String_DeviceRegionJsonArray = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Companion to the region JSON cache under the same keys: 2 by default, 1 for the "other"
        /// forms, 0 for nationwide. Both are written together, so a hit in one implies the other
        /// has the key.
        /// </summary>
        ConcurrentDictionary<string, int> mCache_String_nRegionType = new ConcurrentDictionary<string, int>();
        #endregion

        #region 解析 定時
        /// <summary>
        /// Maps raw schedule text to the serialized weekly PlanSchedule list or "".
        /// </summary>
        ConcurrentDictionary<string, string> mCache_StringToPlanScheduleJsonArray = new ConcurrentDictionary<string, string>();
        #endregion
        /// <summary>
        /// Maps raw URL-cell text to a JSON string array or "".
        /// </summary>
        ConcurrentDictionary<string, string> mCache_StringToStringArrayJsonArray = new ConcurrentDictionary<string, string>();

        #region 解析 关键词
        ConcurrentDictionary<string, int> mCache_MatchType = new ConcurrentDictionary<string, int>();
        #endregion

        #region 解析 端口设备
        /// <summary>
        /// Maps device text to the flag combination computed in ConvertOSType.
        /// </summary>
        ConcurrentDictionary<string, EAdPlatformOS> mCache_StringToOS = new ConcurrentDictionary<string, EAdPlatformOS>();
        #endregion


        /// <summary>
        /// The result comes only from the ToDateTime extension, and the method reports success in
        /// every case, so the return value cannot signal a bad date.
        /// </summary>
        internal bool ConvertDateTime(string e, out DateTime i)
        {
            i = DateTime.Now;
            i = e.ToDateTime();
            return true;
        }

        internal bool ConvertDecimal(string e, out double i)
        {
            i = e.ToDouble(0);
            return true;
        }

        /// <summary>
        /// Empty text, text starting with "--", or text that reads as 0 all give price 0 with the
        /// Dynamic type. Anything else is Custom. For example, "1.50" gives 1.5 Custom and "--"
        /// gives 0 Dynamic.
        /// </summary>
        internal bool VerifyPrice(string value, out double price, out QuaveNor.SEM.EPriceType type)
        {
            const string nDynamicErr = "--";
            if (string.IsNullOrEmpty(value) || value.StartsWith(nDynamicErr))
            {
                price = 0;
                type = QuaveNor.SEM.EPriceType.Dynamic;
            }
            else
            {
                price = value.ToDouble(0);
                type = QuaveNor.SEM.EPriceType.Custom;
                if (price == 0)
                {
                    type = QuaveNor.SEM.EPriceType.Dynamic;
                }
            }
            return true;
        }

        /// <summary>
        /// The text is first mapped to a code by MatchTypeManager.GetXiaoluCode. An unrecognised
        /// value (-1) falls back to 1 without further mapping, and any other code is translated
        /// through CsvImportHelper.ConvertMatchType.
        /// </summary>
        internal bool ConvertKeyMatchType(string e, out int i)
        {
            i = 1;
            try
            {
                i = QuaveNor.MatchTypeManager.GetXiaoluCode(e);
                if (i == -1)
                {
                    i = 1;
                    return true;
                }
                i = CsvImportHelper.ConvertMatchType(i);

                return true;
            }
            catch (Exception ex)
            {
                LoggerSem.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Builds a bit set from substrings of the text: 安卓 adds 1, 苹果 adds 2 and 其他 adds 4. For
        /// example, "安卓,苹果" gives 3 and "苹果,其他" gives 6. Text containing none of them gives 0. A
        /// null input makes the dictionary lookup throw, which is logged and returns false.
        /// </summary>
        internal bool ConvertOSType(string e, out EAdPlatformOS i)
        {
            i = EAdPlatformOS.IOS_Android_Other;
            try
            {
                EAdPlatformOS code = EAdPlatformOS.IOS_Android_Other;
                if (mCache_StringToOS.ContainsKey(e))
                {
                    code = mCache_StringToOS[e];
                }
                else
                {
                    int nCode = 0;
                    if (e.Contains("安卓"))//安卓||安卓tab
                    {
                        nCode += 1;
                    }
                    if (e.Contains("苹果"))
                    {
                        nCode += 2;
                    }
                    if (e.Contains("其他"))
                    {
                        nCode += 4;
                    }
                    code = (EAdPlatformOS)nCode;
                    // The result is cached per exact text, so later rows with the same cell skip
                    // the substring checks.
                    mCache_StringToOS[e] = code;
                }
                i = code;
                return true;
            }
            catch (Exception ex)
            {
                LoggerSem.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// "关闭" yields "". Otherwise the text is split on '|' if it has one, else on ';'. Text with
        /// neither separator is returned unchanged, not as JSON. For example, "a|b;c" gives
        /// ["a","b;c"] because '|' wins, and "a;b" gives ["a","b"].
        /// </summary>
        internal bool ConvertStringToJsonArray(string e, out string i)
        {
            i = "";
            try
            {
                if (mCache_StringToStringJsonArray.ContainsKey(e))
                {
                    i = mCache_StringToStringJsonArray[e];
                }
                else
                {
                    if (e == "关闭")//可能没有否定关键词
                    {
                        i = "";
                    }
                    else
                    {
                        List<string> kws = new List<string>();
                        if (e.Contains('|'))
                        {
                            kws = e.Split('|').ToList();
                        }
                        else if (e.Contains(';'))
                        {
                            kws = e.Split(';').ToList();
                        }
                        else
                        {
                            i = e;
                        }
                        if (kws.Count > 0)
                        {
                            i = MyJson.SerializeObject(kws);
                        }
                    }
                    mCache_StringToStringJsonArray[e] = i;
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerSem.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Counts entries in a JSON string array such as the one ConvertStringToJsonArray produces.
        /// An empty or null list, or any exception during deserialization, yields 0.
        /// </summary>
        internal int GetWordCount(string e)
        {
            int count = 0;
            try
            {
                List<string> names = MyJson.Deserialize<List<string>>(e);
                if (names != null && names.Count > 0)
                {
                    count = names.Count;
                }
            }
            catch (Exception ex)
            {
                count = 0;
                LoggerSem.Error("CsvImportHelper.GetWordCount", ex);
            }
            return count;
        }


        /// <summary>
        /// Only "无效" switches to pause. "有效", any other text and null all leave the default enable,
        /// and the method still returns true.
        /// </summary>
        internal bool ConvertPause(string e, out EPause i)
        {
            i = EPause.enable;
            try
            {
                switch (e)
                {
                    //有效与无效为 UI 直出的
                    case "有效":
                        i = EPause.enable;
                        break;
                    case "无效":
                        i = EPause.pause;
                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerSem.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Matching is case-insensitive because the text is lower-cased first. For example, "iOS"
        /// maps to IOS. Any unlisted text falls back to IOS_Android_Other, and null throws on
        /// ToLower, which is logged and returns false.
        /// </summary>
        internal bool ConvertOS(string e, out EAdPlatformOS i)
        {
            i = EAdPlatformOS.IOS_Android_Other;
            try
            {
                //可能是接口返回的字符串
                var lower = e.ToLower();
                switch (lower)
                {
                    case "ios":
                        i = EAdPlatformOS.IOS;
                        break;
                    case "android":
                        i = EAdPlatformOS.Android;
                        break;
                    case "others":
                        i = EAdPlatformOS.Other;
                        break;
                    case "ios和android":
                        i = EAdPlatformOS.IOS_Android;
                        break;
                    case "ios,其它":
                        i = EAdPlatformOS.IOS_Other;
                        break;
                    case "android,其它":
                        i = EAdPlatformOS.Android_Other;
                        break;
                    default:
                        i = EAdPlatformOS.IOS_Android_Other;
                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerSem.Error(ex);
                return false;
            }
        }

        internal bool ConvertOSType4(string e, out double i)
        {
            i = 0;
            try
            {
                if (e == "--")
                {
                    i = 0;
                }
                else
                {
                    i = e.ToDouble(0);
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerSem.Error(ex);
                return false;
            }
        }

        internal bool ConvertOSPrice(string e, out double i)
        {
            i = e.ToDoubleFormat("0.00");
            return true;
        }

        /// <summary>
        /// nRegionType stays 2 unless one of the literal cases below changes it. Including the id
        /// in the key keeps account-specific comparisons apart from id-free results for the same
        /// text.
        /// </summary>
        internal bool Convert2JsonArray_RegionType(string e, long id, string regiont, out string i, out int nRegionType)
        {
            i = "";
            nRegionType = 2;
            try
            {
                //|1|2|5|
                string cacheKey = id == 0 ? e : e + "\0" + id;
                if (mCache_String_DeviceRegionJsonArray.ContainsKey(cacheKey))
                {
                    i = mCache_String_DeviceRegionJsonArray[cacheKey];
                    nRegionType = mCache_String_nRegionType[cacheKey];
                    return true;
                }

                // "全部" means no region restriction, so the result is "" with type 2, stored under
                // the raw text.
                if (e == "全部")
                {
                    i = "";
                    mCache_String_DeviceRegionJsonArray[e] = i;
                    mCache_String_nRegionType[e] = nRegionType;
                    return true;
                }

                // Both forms produce the literal "其他" with type 1 rather than a code list.
                if (e == "其他" || e == "全部,覆盖参数值")
                {
                    nRegionType = 1;
                    i = "其他";
                    mCache_String_DeviceRegionJsonArray[e] = i;
                    mCache_String_nRegionType[e] = nRegionType;
                    return true;
                }

                // The nationwide marker returns the caller-supplied regiont text unchanged, with
                // type 0.
                if (e == "全国:")
                {
                    nRegionType = 0;
                    i = regiont;
                    mCache_String_DeviceRegionJsonArray[e] = i;
                    mCache_String_nRegionType[e] = nRegionType;
                    return true;
                }

                // Cells look like "|北京|广东-广州|". RemoveEmptyEntries drops the blanks produced by
                // the leading and trailing separators.
                string[] ss = e.Split(new char[] { mSplitChar }, StringSplitOptions.RemoveEmptyEntries);
                if (ss == null || ss.Length == 0)
                {
                    i = "";
                    mCache_String_DeviceRegionJsonArray[e] = i;
                    mCache_String_nRegionType[e] = nRegionType;
                    return true;
                }

                List<long> nn = new List<long>();
                foreach (string s in ss)
                {
                    string[] r = s.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    string name1 = "";
                    string name2 = "";
                    if (r.Length == 0)
                    {
                        continue;
                    }
                    // A lone name is looked up as a province. For "a-b", only the city part b is
                    // looked up and the province part is ignored. Names with no code (0) are
                    // dropped.
                    if (r.Length == 1)
                    {
                        name1 = r[0];
                        if (string.IsNullOrEmpty(name1))
                        {
                            continue;
                        }
                        int n = SDK.RegionManager.ToCode(Prilarix.Common.EPlatform.Velsalix2, ERegionLevel.Province, name1);
                        if (n != 0)
                        {
                            nn.Add(n);
                        }
                    }
                    if (r.Length > 1)
                    {
                        name2 = r[1];
                        if (!string.IsNullOrEmpty(name2))
                        {
                            int n = SDK.RegionManager.ToCode(Prilarix.Common.EPlatform.Velsalix2, ERegionLevel.City, name2);
                            if (n != 0)
                            {
                                nn.Add(n);
                            }
                        }
                    }
                }

                // Text that resolves to no codes at all is treated like "全部": the result is ""
                // with type 2.
                if (nn.Count == 0)
                {
                    i = "";
                    mCache_String_DeviceRegionJsonArray[e] = i;
                    mCache_String_nRegionType[e] = nRegionType;
                    return true;
                }

                // Deduplicating and sorting makes equal sets produce identical JSON, whatever
                // order or repetition the cell used.
                nn = nn.Distinct().ToList();
                nn.Sort();
                i = MyJson.SerializeObject(nn);

                if (id == 0)
                {
                    i = MyJson.SerializeObject(nn);
                    mCache_String_DeviceRegionJsonArray[e] = i;
                    mCache_String_nRegionType[e] = nRegionType;
                    return true;
                }

                List<long> ll = new List<long>();
                // Only reached for a nonzero id. Its result is cached under the text together
                // with the id, so each account keeps its own outcome.
                object fi = Bll.BAccount.GetAccount(id, Prilarix.Data.V3.Sem.Account.RegionTarget);
                if (fi == null)
                {
                    i = MyJson.SerializeObject(nn);
                    mCache_String_DeviceRegionJsonArray[cacheKey] = i;
                    mCache_String_nRegionType[cacheKey] = nRegionType;
                    return true;
                }

                // If the account's list has the same length and every one of its codes is in nn,
                // the imported regions match the account target, so the result is "" instead of an
                // explicit list. Otherwise the sorted JSON from nn is kept.
                ll = MyJson.Deserialize<List<long>>(fi);
                if (ll.Count == nn.Count)
                {
                    IEnumerable<long> ee = ll.Except(nn);
                    if (ee == null || ee.Count() == 0)
                    {
                        i = "";
                        mCache_String_DeviceRegionJsonArray[cacheKey] = i;
                        mCache_String_nRegionType[cacheKey] = nRegionType;
                        return true;
                    }
                }

                mCache_String_DeviceRegionJsonArray[cacheKey] = i;
                mCache_String_nRegionType[cacheKey] = nRegionType;
                return true;
            }
            catch (Exception ex)
            {
                LoggerSem.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Schedule entries look like "周三9-20" separated by ';' or '|'. Several entries for one
        /// weekday merge into the same PlanSchedule, and each covers the hours from begin up to but
        /// not including finish.
        /// </summary>
        internal bool Convert2JsonArray_Plan(string e, out string i)
        {
            i = "";
            try
            {
                //|定投1-9-20|
                if (mCache_StringToPlanScheduleJsonArray.ContainsKey(e))
                {
                    i = mCache_StringToPlanScheduleJsonArray[e];
                    return true;
                }

                // This exact text maps to "" and is cached without being parsed.
                if (e == "2-6-12|2-21-23")
                {
                    i = "";
                    mCache_StringToPlanScheduleJsonArray[e] = i;
                    return true;
                }
                // Both listed texts mean "all week", so the result is a fixed JSON array for weeks
                // 1 to 7 with all 24 hour slots set to 1.
                if (e == "HW周一,周二,周三,周四,周五,周六,周日2-6-12|2-21-23" || e == "不限")
                {
                    i = "[{\"Week\":1,\"Hour\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1]},{\"Week\":2,\"Hour\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1]},{\"Week\":3,\"Hour\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1]},{\"Week\":4,\"Hour\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1]},{\"Week\":5,\"Hour\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1]},{\"Week\":6,\"Hour\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1]},{\"Week\":7,\"Hour\":[1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1]}]";
                    mCache_StringToPlanScheduleJsonArray[e] = i;
                    return true;
                }

                Dictionary<int, PlanSchedule> dict = new Dictionary<int, PlanSchedule>();
                string[] aa = e.Split(new char[] { ';', mSplitChar }, StringSplitOptions.RemoveEmptyEntries);
                for (int k = 0; k < aa.Length; k++)
                {
                    // Each entry is read by position: the character at index 1 is the weekday and
                    // everything from index 2 is "begin-finish". For "周三9-20" this gives weekday 3
                    // and hours 9 to 19. An entry shorter than three characters, or one without a
                    // '-', throws and the whole call returns false.
                    string week = aa[k].Substring(1, 1);
                    string[] ss = aa[k].Substring(2).Split('-');
                    int nBegin = MyConvert.ToInt(ss[0]);
                    int nFinish = MyConvert.ToInt(ss[1]);
                    int nWeek = 1;
                    // A weekday character outside 一 to 日 leaves nWeek at 1, so such an entry is
                    // merged into Monday.
                    switch (week)
                    {
                        case "一":
                            nWeek = 1;
                            break;
                        case "二":
                            nWeek = 2;
                            break;
                        case "三":
                            nWeek = 3;
                            break;
                        case "四":
                            nWeek = 4;
                            break;
                        case "五":
                            nWeek = 5;
                            break;
                        case "六":
                            nWeek = 6;
                            break;
                        case "日":
                            nWeek = 7;
                            break;
                    }
                    PlanSchedule m = new PlanSchedule();
                    if (dict.ContainsKey(nWeek))
                    {
                        m = dict[nWeek];
                    }
                    else
                    {
                        m.Week = nWeek;
                        dict[nWeek] = m;
                    }
                    if (m != null)
                    {
                        // Hour slots are set, never cleared, so overlapping ranges for the same
                        // day simply union. For example, "周一1-3;周一2-5" marks hours 1 to 4.
                        for (int j = nBegin; j < nFinish; j++)
                        {
                            m.Hour[j] = 1;
                        }
                    }
                }
                List<PlanSchedule> ps = new List<PlanSchedule>();
                if (dict.Count > 0)
                {
                    ps = dict.Values.ToList();
                }
                if (ps.Count > 0)
                {
                    // Days are sorted so the JSON lists weeks in ascending order whatever order
                    // the cell used. A cell that yields no entries caches "".
                    ps.Sort((x, y) => { return x.Week.CompareTo(y.Week); });
                    i = MyJson.SerializeObject(ps);
                }
                else
                {
                    i = "";
                }

                mCache_StringToPlanScheduleJsonArray[e] = i;
                return true;
            }
            catch (Exception ex)
            {
                LoggerSem.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Splits on '|', dropping empty pieces, and serializes the pieces as a JSON string array.
        /// For example, "|a|b|" gives ["a","b"], while "|" or "" gives "".
        /// </summary>
        internal bool Convert2JsonArray_Url(string e, out string i)
        {
            i = "";
            try
            {
                if (mCache_StringToStringArrayJsonArray.ContainsKey(e))
                {
                    i = mCache_StringToStringArrayJsonArray[e];
                    return true;
                }

                string[] lines = e.Split(new char[] { '|', mSplitChar }, StringSplitOptions.RemoveEmptyEntries);
                if (lines == null || lines.Length == 0)
                {
                    i = "";
                    mCache_StringToStringArrayJsonArray[e] = i;
                    return true;
                }
                i = MyJson.SerializeObject(lines);

                mCache_StringToStringArrayJsonArray[e] = i;
                return true;
            }
            catch (Exception ex)
            {
                LoggerSem.Error(ex);
                return false;
            }
        }

        #endregion
    }
}
