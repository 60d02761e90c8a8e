/*
 * Converts Sogou CSV cell text into the values the import stores: numbers, status and device
 * enums, match-type codes, JSON URL lists, region-code lists and weekly hour schedules. Each
 * converter writes its result to an out parameter and returns false only when an exception is
 * caught and logged, so callers can tell a failed cell from a defaulted one. The region, schedule
 * and image-URL converters cache results in concurrent dictionaries keyed on the raw cell text, so
 * a repeated value is parsed once per helper instance. ReplaceRegions maps names to codes through
 * RegionManager using Baidu region data, and reg_x counts substring occurrences for it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.V4;
using QuaveNor.Model;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using EPlatform = Prilarix.Common.EPlatform;


namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
    public class CsvImportHelperSogou
    {
        /// <summary>
        /// Separators used only by ReplaceSchedule2, which splits the schedule text on both
        /// characters at once.
        /// </summary>
        protected readonly char mScheduleSplitCharWeek = '|';
        protected readonly char mScheduleSplitCharHour = ';';

        #region "-- 转换数据统一方法，转换出错，直接修改变量为默认值 --"

        /// <summary>
        /// Cache for ReplaceIdeaUrlList, keyed on the raw cell text, including results for "-" and
        /// empty input.
        /// </summary>
        private ConcurrentDictionary<string, string> _idea_url_list_dict = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Always returns true; a value that cannot be converted becomes whatever
        /// MyConvert.ToDateTime yields.
        /// </summary>
        internal bool ToDateTime(string v, out DateTime i)
        {
            i = MyConvert.ToDateTime(v);
            return true;
        }

        internal bool ToDouble(string v, out double i)
        {
            i = MyConvert.ToDouble(v, 0);
            return true;
        }

        /// <summary>
        /// Null, empty, or text with the given prefix all become 0; anything else goes through
        /// MyConvert with 0 as the fallback. Always returns true.
        /// </summary>
        internal bool StrToDouble(string v, out double i)
        {
            if (string.IsNullOrEmpty(v) || v.StartsWith("<unreadable-prefix>"))
            {
                i = 0;
            }
            else
            {
                i = MyConvert.ToDouble(v, 0);
            }
            return true;
        }

        internal bool ReplaceMatchType(string v, out int i)
        {
            // Every code other than 1 collapses to 4, so the output is always 1 or 4; if
            // GetEllanixCode throws, i stays 4 and the method returns false.
            i = 4;
            try
            {
                i = MatchTypeManager.GetEllanixCode(v);
                if (i != 1)
                {
                    i = 4;
                }
                return true;
            }
            catch (Exception ex)
            {
                ImportExportCommon.SOHUOG_FileLogger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// sohuog 图片url转为xiaolu要求的格式
        /// </summary>
        /// <param name="v"></param>
        /// <param name="doJoinListJson"></param>
        /// <returns></returns>
        internal bool ReplaceIdeaUrlList(string v, out string doJoinListJson)
        {
            doJoinListJson = "";
            try
            {

                // A null v makes ContainsKey throw ArgumentNullException, which the catch turns
                // into a false return.
                if (_idea_url_list_dict.ContainsKey(v))
                {
                    doJoinListJson = _idea_url_list_dict[v];
                }
                else
                {

                    if (string.IsNullOrEmpty(v) || v == "-")
                    {
                        doJoinListJson = "";
                    }
                    else
                    {
                        // Sorting before serializing makes the output independent of URL order, so
                        // "b.jpg|a.jpg" and "a.jpg|b.jpg" give the same JSON list, in the order
                        // a.jpg, b.jpg.
                        List<string> urlList = v.Split(new char[] { '|' }).ToList();

                        if (urlList.Count > 0)
                        {
                            urlList.Sort();
                            doJoinListJson = MyJson.SerializeObject(urlList, "");
                        }
                        else
                        {
                            doJoinListJson = "";
                        }
                    }
                    _idea_url_list_dict[v] = doJoinListJson;
                }

                return true;
            }
            catch (Exception ex)
            {
                ImportExportCommon.SOHUOG_FileLogger.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// 将竖线分割的列表（或json列表），统计个数
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        internal int SohuogToCount(string v)
        {
            int rs = 0;
            try
            {
                // A null v throws here, and the catch returns 0.
                if (v.Equals("-"))
                {
                    return rs;
                }
                List<string> SohuogUrlList = new List<string>();
                // Input starting with '[' and without a '|' is parsed as a JSON list. A single
                // bare URL is split like a list and counted as 1.
                if (!string.IsNullOrEmpty(v) && (v.Contains("|") || !v.TrimStart().StartsWith("[")))
                {
                    SohuogUrlList = v.ToString().Split(new char[] { '|' }).ToList<string>();
                }
                else
                {
                    // Empty input also takes this JSON branch.
                    SohuogUrlList = MyJson.Deserialize<List<string>>(v);
                }

                if (SohuogUrlList != null && SohuogUrlList.Count > 0)
                {
                    // Example: "a|b|c" splits into three entries and returns 3.
                    rs = SohuogUrlList.Count;
                }
            }
            catch (Exception ex)
            {
                rs = 0;
                ImportExportCommon.SOHUOG_FileLogger.Error("CsvImportHelperSohuog.SohuogToCount", ex);
            }
            return rs;
        }

        internal bool ReplaceStatus(string v, out EPause i)
        {
            i = EPause.enable;
            try
            {
                // Any text other than these two keeps the default, enable.
                switch (v)
                {
                    case "启用":
                        i = EPause.enable;
                        break;
                    case "暂停":
                        i = EPause.pause;
                        break;
                }


                return true;
            }
            catch (Exception ex)
            {
                ImportExportCommon.SOHUOG_FileLogger.Error(ex);
                return false;
            }
        }


        internal bool SohuogCurrencyToDouble(string v, out double save)
        {
            save = 0;
            try
            {
                // "-" marks an empty currency cell; other text falls back to 0 when MyConvert
                // cannot parse it.
                if (v == "-")
                {
                    save = 0;
                }
                else
                {
                    save = MyConvert.ToDouble(v, 0);
                }
                return true;
            }
            catch (Exception ex)
            {
                ImportExportCommon.SOHUOG_FileLogger.Error(ex);
                return false;
            }
        }

        internal bool ToFirstDouble(string v, out double save)
        {
            save = MyConvert.ToDoubleFormat(v, "-");
            return true;
        }


        #region ReplaceRegions
        /// <summary>
        /// Caches for ReplaceRegions keyed on the raw cell text: one holds the JSON code list and
        /// the other holds the level. Both are written together on every successful path.
        /// </summary>
        private ConcurrentDictionary<string, string> mReplaceRegionsDic = new ConcurrentDictionary<string, string>();
        private ConcurrentDictionary<string, int> mLevelDic = new ConcurrentDictionary<string, int>();
        /// <summary>
        /// 中文地域名称转地域编码
        /// </summary>
        /// <param name="v"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        internal bool ReplaceRegions(string v, long accountid, out string i, out int level)
        {
            i = "";
            // Level stays 2 for every input that reaches the name-lookup path below; only the
            // nationwide and all-region words set 1 or 0.
            level = 2;
            try
            {
                if (mReplaceRegionsDic.ContainsKey(v))
                {
                    i = mReplaceRegionsDic[v];
                    level = mLevelDic[v];
                    return true;
                }
                if (v == "-")
                {
                    i = "";
                    mReplaceRegionsDic[v] = i;
                    mLevelDic[v] = level;
                    return true;
                }
                // The nationwide word matches with or without trailing spaces. A null v throws
                // earlier, on the ContainsKey call.
                if (string.IsNullOrEmpty(v) || v.TrimEnd() == "全国")
                {
                    i = "100000";
                    level = 1;
                    mReplaceRegionsDic[v] = i;
                    mLevelDic[v] = level;
                    return true;
                }
                if (v == "全部地域" || v == "全部设备" || v == "全网")
                {
                    i = "1048576";
                    level = 0;
                    mReplaceRegionsDic[v] = i;
                    mLevelDic[v] = level;
                    return true;
                }
                var list = new List<long>();

                var drList = new List<string>();
                var cityList = new List<string>();

                //正则表达式
                string pattern = "(省|市|区|县|自治区|特别行政区|自治州|地区|省境内关外)";
                // The alternation tries the listed suffixes left to right at each position, so
                // "自治区" matches as a whole, because no single-character suffix starts with "自".
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(pattern);

                //分割
                foreach (System.Text.RegularExpressions.Match m in reg.Matches(v))
                {
                    // Each match is one suffix word from the pattern, so it is added to drList and
                    // looked up like any other name.
                    string ms = m.Value;
                    if (!ms.Contains(","))
                    {
                        drList.Add(ms);
                        continue;
                    }

                    int startIndex = ms.IndexOf(",") + 1;
                    int endIndex = ms.IndexOf("省");

                    if (reg_x(ms, "省") != 2)
                    {
                        var split = ms.Substring(startIndex, endIndex - startIndex).Split(new char[] { '|' },
                                                                                           System.StringSplitOptions.
                                                                                               RemoveEmptyEntries);
                        cityList.AddRange(split);
                        continue;
                    }
                    if (ms == ",省")
                    {
                        cityList.Add("省");
                        continue;
                    }

                    var proList = ms.Substring(startIndex, endIndex - startIndex).Split(new char[] { '|' },
                                                                                        System.StringSplitOptions.
                                                                                            RemoveEmptyEntries);

                    cityList.AddRange(proList);

                    var index = cityList.FindIndex(x => x == "省");
                    if (index != -1)
                    {
                        cityList[index] = "省";
                    }
                }
                // Example: "北京市,上海市" becomes "北京,上海" after the suffixes are removed, then splits
                // into "北京" and "上海", which join the suffix words already in drList.
                string[] locationTempArr = System.Text.RegularExpressions.Regex.Replace(v, pattern, "").Split(new char[] { ';', ',', '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (locationTempArr != null && locationTempArr.Length > 0)
                {
                    drList.AddRange(locationTempArr);
                }
                foreach (string locationArr in drList)
                {
                    // Each name is tried first as a region and then as a city; names that match
                    // neither are dropped without an error.
                    int regionCode = QuaveNor.RegionManager.ToCode(EPlatform.Baidu, ERegionLevel.Region, locationArr);
                    if (regionCode != 0)
                    {
                        list.Add(regionCode);

                    }
                    else
                    {
                        regionCode = QuaveNor.RegionManager.ToCode(EPlatform.Baidu, ERegionLevel.City, locationArr);
                        if (regionCode != 0)
                        {
                            list.Add(regionCode);

                        }
                    }
                }


                foreach (string locationArr in cityList)
                {
                    int cityStr = QuaveNor.RegionManager.ToCode(EPlatform.Baidu, ERegionLevel.City, locationArr);
                    if (cityStr != 0)
                    {
                        list.Add(cityStr);
                    }
                }


                // When no name resolves, an empty string is cached and returned, not an empty JSON
                // list.
                if (list.Count == 0)
                {
                    i = "";
                    mReplaceRegionsDic[v] = i;
                    mLevelDic[v] = level;
                    return true;
                }
                // Removing duplicates and sorting make the cached JSON the same for inputs that
                // list the same places in a different order.
                list = list.Distinct().ToList();
                list.Sort();
                i = MyJson.SerializeObject(list, "");
                mLevelDic[v] = level;
                mReplaceRegionsDic[v] = i;
                return true;

            }
            catch (Exception ex)
            {
                ImportExportCommon.SOHUOG_FileLogger.Error(ex);
                return false;
            }
        }
        #endregion


        private ConcurrentDictionary<string, string> mReplaceScheduleDic2 = new ConcurrentDictionary<string, string>();

        internal bool ReplaceSchedule2(string v, out string i)
        {
            i = "";
            try
            {
                if (mReplaceScheduleDic2.ContainsKey(v))
                {
                    i = mReplaceScheduleDic2[v];
                }
                else
                {
                    // These inputs map to the fixed marker "@" instead of a parsed schedule.
                    if (v.Equals("") || v == "全天" || v == "<unreadable-1>" || v == "<unreadable-2>" || v == "<unreadable-3>")
                    {
                        i = "@";
                    }
                    else if (v == "时间不限")
                    {
                        i = "7-7;0:1|1:1|2:1|3:1|4:1|5:1|6:1|7:1|8:1|9:1|10:1|11:1|12:1|13:1|14:1|15:1|16:1|17:1|18:1|19:1|20:1|21:1|22:1|23:1";
                    }
                    else if (v == "周一至周日10:30-21:30" || v == "周一至周日10:30-21:00")
                    {
                        i = "星|周一至周日;10-11,11:30-12,12:30-13,13:30-14,14:30-15,15:30-16,16:30-17,17:30-18,18:30-19,19:30-20,20:30-21,21:30-22";
                    }
                    else if (v == "<unreadable-4>" || v == "<unreadable-5>")
                    {
                        i = "<unreadable-6>";
                    }
                    else
                    {
                        // Pre-fills all seven weekdays with 24 zero hours, so the serialized
                        // schedule always has seven entries, sorted by Week from 1 to 7.
                        var weekMap = new Dictionary<int, PlanSchedule>();

                        for (int k = 0; k < 7; k++)
                        {
                            var plan = new PlanSchedule();
                            plan.Hour = new int[24];

                            for (int j = 0; j < plan.Hour.Length; j++)
                            {
                                plan.Hour[j] = 0;
                            }

                            plan.Week = k + 1;
                            weekMap[plan.Week] = plan;
                        }

                        string[] s = v.Split(new char[] { mScheduleSplitCharHour, mScheduleSplitCharWeek }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i1 = 0; i1 < s.Length; i1++)
                        {
                            // The weekday character is read at index 2 of each piece, so "星期三9-11"
                            // selects Wednesday. A piece shorter than three characters throws, and
                            // the method returns false.
                            string weekTxt = s[i1].Substring(2, 1);
                            PlanSchedule planScheduleVM = null;
                            switch (weekTxt)
                            {
                                case "一":
                                    planScheduleVM = weekMap[1];
                                    break;
                                case "二":
                                    planScheduleVM = weekMap[2];
                                    break;
                                case "三":
                                    planScheduleVM = weekMap[3];
                                    break;
                                case "四":
                                    planScheduleVM = weekMap[4];
                                    break;
                                case "五":
                                    planScheduleVM = weekMap[5];
                                    break;
                                case "六":
                                    planScheduleVM = weekMap[6];
                                    break;
                                case "日":
                                    planScheduleVM = weekMap[7];
                                    break;
                            }
                            // Everything after the weekday is a comma list of start-end hour
                            // ranges. The end hour is exclusive, so "9-11" sets Hour[9] and
                            // Hour[10] to 1.
                            foreach (var timeStr in s[i1].Substring(2 + 1).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                var s2 = timeStr.Split(new[] { '-' });

                                int start = MyConvert.ToInt(s2[0], 0);
                                int end = MyConvert.ToInt(s2[1], 0);

                                // An unrecognised weekday character leaves planScheduleVM null, so
                                // that piece's ranges are ignored.
                                if (planScheduleVM != null)
                                {
                                    // An hour outside 0 to 24 causes an out-of-range index, which
                                    // the catch turns into a false return; a range without '-'
                                    // fails the same way at s2[1].
                                    for (int k1 = start; k1 < end; k1++)
                                    {
                                        planScheduleVM.Hour[k1] = 1;
                                    }
                                }
                            }
                        }

                        List<PlanSchedule> list = new List<PlanSchedule>();
                        if (weekMap.Count > 0)
                        {
                            list = weekMap.Values.ToList();
                        }
                        if (list.Count > 0)
                        {
                            list.Sort((x, y) => x.Week.CompareTo(y.Week));

                            i = MyJson.SerializeObject(list, "");
                        }
                        else
                        {
                            i = "";
                        }


                    }
                    // Only parsed or constant results reach the cache; an input that threw is
                    // parsed again on the next call.
                    mReplaceScheduleDic2[v] = i;
                }

                return true;
            }
            catch (Exception ex)
            {
                ImportExportCommon.SOHUOG_FileLogger.Error(ex);
                return false;
            }
        }



        internal bool ReplaceMobileConnectType(string v, out EBidPrefer i)
        {
            i = EBidPrefer.Mobile;
            try
            {
                // Only "手机" yields Mobile; "PC" and every other value, including empty, yield PC.
                switch (v)
                {
                    case "PC":
                        i = EBidPrefer.PC;
                        break;
                    case "手机":
                        i = EBidPrefer.Mobile;
                        break;
                    default:
                        i = EBidPrefer.PC;
                        break;

                }

                return true;
            }
            catch (Exception ex)
            {
                ImportExportCommon.SOHUOG_FileLogger.Error(ex);
                return false;
            }
        }




        internal bool ReplaceToYuanForString(string v, out long i)
        {
            i = 0;
            try
            {
                // Strips the full-width yuan sign before parsing, so "￥120" gives 120. Text that
                // MyConvert cannot parse gives 0, and a null v throws and returns false.
                if (v.Contains("￥"))
                {
                    v = v.Replace("￥", "");
                }
                i = MyConvert.ToLong(v, 0);
                return true;
            }
            catch (Exception ex)
            {
                ImportExportCommon.SOHUOG_FileLogger.Error("CsvImportHelperSohuog.ReplaceToYuanForString", ex);
                return false;
            }
        }
        #endregion


        /// <summary>
        /// 正则表达式匹配次数
        /// </summary>
        /// <param name="v"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        private static int reg_x(string v, string x)
        {
            try
            {
                // Counts non-overlapping occurrences from the length lost on removal. Example:
                // "省a省" with x "省" goes from length 3 to 1, giving (3 - 1) / 1 = 2.
                if (v.Contains(x))
                {
                    //去除x 统计x出现次数
                    string a = v.Replace(x, "");

                    return (v.Length - a.Length) / (x.Length);
                }
            }
            catch (Exception er)
            {
                // An empty x passes Contains but makes Replace throw, so it is logged and the
                // method returns 0.
                ImportExportCommon.SOHUOG_FileLogger.Error("CsvImportHelperSohuog.reg_x", er);
            }
            return 0;
        }

    }
}
