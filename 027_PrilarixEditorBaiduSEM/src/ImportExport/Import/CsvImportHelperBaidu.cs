/*
 * Converts text cells from an imported sheet into the numbers, enums and serialized strings the
 * importer stores: bids, statuses, keyword lists, region code lists and weekly hour schedules.
 * Most parsers write their value to an out parameter and report success through the return value.
 * Those with a catch log the exception and return false, while parsers without one, such as the
 * date and double conversions, let exceptions reach the caller. Keyword, region and schedule
 * parsing use per-instance concurrent caches keyed by the raw cell text, so a repeated cell is
 * parsed once and a failing one is never cached. Sorting before serialization makes the same set
 * of keywords or region codes give the same text.
 */
using CsvHelper;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;
using Prilarix.Editor.BaiduSEM.Common;
using log4net;
using SysCollections = System.Collections;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
    /// <summary>
    /// 导入Excel数据，用于将Csv内容格式化成SDK可以识别的格式
    /// </summary>
    public class CsvImportHelperBaidu
    {
        /// <summary>
        /// The logger is looked up by this class's own type through reflection, so entries from
        /// every parser here are logged under this class.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #region "映射规则"         
        protected readonly char mScheduleSplitCharWeek = '|';
        /// <summary>
        /// Separates day entries in a schedule cell such as 1|;2|7-8 in TryParsePlanSchedule.
        /// </summary>
        protected readonly char mScheduleSplitCharHour = ';';
        /// <summary>
        /// Separator that TryParseKewords splits keyword cells on.
        /// </summary>
        protected readonly char mSplitChar = '|';
        /// <summary>
        /// 解析代码缓存
        /// </summary>
        private ConcurrentDictionary<string, string> segementKewordsDC = new ConcurrentDictionary<string, string>();
        private ConcurrentDictionary<string, int> macthCodeDC = new ConcurrentDictionary<string, int>();
        /// <summary>
        /// Cache from raw region text to the result TryParseRegion produced; it is keyed only by
        /// text, so the planId passed with the text plays no part in a hit.
        /// </summary>
        private ConcurrentDictionary<string, string> excludeRegionDC = new ConcurrentDictionary<string, string>();
        private ConcurrentDictionary<string, int> regionParser = new ConcurrentDictionary<string, int>();
        /// <summary>
        /// Cache from raw schedule text to TryParsePlanSchedule's serialized result; as instance
        /// fields, these caches last as long as this helper object.
        /// </summary>
        private ConcurrentDictionary<string, string> planScheduleDC = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// 日期解析
        /// </summary>
        /// <param name="value"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        internal bool TryParseDate(string value, out DateTime date)
        {
            // The DateTime.Now value is overwritten at once; the method returns true whatever the
            // text, and anything MyConvert.ToDateTime throws reaches the caller since there is no
            // catch.
            date = DateTime.Now;
            date = MyConvert.ToDateTime(value);
            return true;
        }

        /// <summary>
        /// 小数解析
        /// </summary>
        /// <param name="value"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        internal bool TryParseDouble(string value, out double date)
        {
            date = MyConvert.ToDouble(value);
            return true;
        }

        /// <summary>
        /// 小数解析，空值不转换
        /// </summary>
        /// <param name="value"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        internal bool TryParseDoubleNULL(string value, out double date)
        {
            // A prefix test is used here, so any text beginning with 请填写 gives 0, whereas
            // TryParseKewords compares the whole text.
            if (string.IsNullOrEmpty(value) || value.StartsWith("请填写"))
            {
                date = 0;
            }
            else
            {
                date = MyConvert.ToDouble(value);
            }
            return true;
        }

        /// <summary>
        /// Int32解析
        /// </summary>
        /// <param name="value"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        internal bool TryParseInt32(string value, out int date)
        {
            // 4 is the value left in date whenever the lookup fails, both when it reports -1 and
            // when it throws before assigning.
            date = 4;
            try
            {
                date = MatchTypeManager.GetXiaoluCode(value);
                if (date == -1)
                {
                    date = 4;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 过滤关键词,对重复词进行过滤 返回过滤后的集合
        /// </summary>
        internal bool TryParseKewords(string value, out string date)
        {
            date = "";
            try
            {
                // ContainsKey throws for a null key, so a null cell ends in the catch and returns
                // false; empty text and 请填写 are cached like any other value, as an empty string.
                if (segementKewordsDC.ContainsKey(value))
                {
                    date = segementKewordsDC[value];
                }
                else
                {
                    if (string.IsNullOrEmpty(value) || value == "请填写")
                    {
                        date = "";
                    }
                    else
                    {
                        // Example: b|a|c splits into b, a, c and is sorted to a, b, c before
                        // serialization, so cells listing the same keywords in another order
                        // produce the same cached text.
                        List<string> keyWords = value.Split(mSplitChar).ToList();
                        if (keyWords.Count > 0)
                        {
                            keyWords.Sort();
                            date = keyWords.SerializeObject("");
                        }
                        else
                        {
                            date = "";
                        }
                    }
                    // Stored under the raw text so the next identical cell skips splitting and
                    // serialization.
                    segementKewordsDC[value] = date;
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }                      
        }
        /// <summary>
        /// Counts keywords in a cell, returning 0 for 请填写, for a null or empty list and for any
        /// exception, which is logged.
        /// </summary>
        internal int GetKewordCount(string value)
        {
            int date = 0;
            try
            {
                // A null value throws here, and the catch turns it into 0.
                if (value.Equals("请填写"))
                {
                    return date;
                }
                List<string> keyWordList = new List<string>();
                // Text holding a full-width comma is treated as raw '|'-separated keywords, so
                // 鲜花，快递|礼品 gives 2. Any other text goes to Deserialize as a List<string>, the same
                // type TryParseKewords serializes, and a throw there also yields 0.
                if (!string.IsNullOrEmpty(value) && value.Contains("，"))
                {
                    keyWordList = value.ToString().Split('|').ToList();
                }
                else
                {
                    keyWordList = value.Deserialize<List<string>>();
                }
                if (keyWordList != null && keyWordList.Count > 0)
                {
                    date = keyWordList.Count;
                }
            }
            catch (Exception ex)
            {
                date = 0;
                Log.Error("解析关键词数量出错", ex);
            }                      

            return date;
        }

        /// <summary>
        /// 计划状态解析
        /// </summary>
        /// <param name="value"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        internal bool TryParseCampaignStatus(string value, out EPause date)
        {
            date = EPause.enable;
            try
            {
                // Only the two exact texts change the default; any other text, including empty,
                // keeps enable and still returns true.
                switch (value)
                {
                    case "开启":
                        date = EPause.enable;
                        break;
                    case "暂停":
                        date = EPause.pause;
                        break;
                    default:
                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// NegativeAdGroup 组状态解析
        /// </summary>
        /// <param name="value"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        internal bool TryParseNegativeGroupStatus(string value, out ESegmentrecommendstatus date)
        {
            date = ESegmentrecommendstatus.open;
            try
            {
                // Text other than 开启 or 关闭 keeps open and still counts as success.
                switch (value)
                {
                    case "开启":
                        date = ESegmentrecommendstatus.open;
                        break;
                    case "关闭":
                        date = ESegmentrecommendstatus.close;
                        break;
                    default:
                        break;
                }               
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        ///  获取创意类型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        internal EAdtype GetAdType(string value, out EAdtype date)
        {
            //创意类型
            date = EAdtype.Ordinary;
            try
            {
                // The result is both written to date and returned; only Mobiapp yields
                // Directional, and every other text, or an exception, gives Ordinary.
                switch (value)
                {
                    case "推广链接":
                        date = EAdtype.Ordinary;
                        break;
                    case "Mobiapp":
                        date = EAdtype.Directional;
                        break;
                    default:
                        break;
                }                
                return date;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return EAdtype.Ordinary;
            }
        }

        /// <summary>
        /// 出价解析
        /// </summary>
        /// <param name="value"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        internal bool TryParsePrice(string value, out double date)
        {
            date = 0;
            try
            {
                // 日预算不限 maps to 0 without calling MyConvert; a conversion exception is logged and
                // returns false with date still 0.
                if (value == "日预算不限")
                {
                    date = 0;
                }
                else
                {
                    date = MyConvert.ToDouble(value);
                }                
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Base Price解析  出价格式化，如1.235->1.24
        /// </summary>
        /// <param name="value"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        internal bool TryParsePriceFormat(string value, out double date)
        {
            date = MyConvert.ToDoubleFormat(value,"2f");
            return true;
        }

        /// <summary>
        /// 出价偏好api
        /// </summary>
        /// <param name="value"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        internal bool TryParseBidPrefer(string value, out EBidPrefer date)
        {
            // Mobile is only the starting value: the default branch sets PC, so only the exact
            // text 移动出价优先 yields Mobile, and empty or unknown text gives PC.
            date = EBidPrefer.Mobile;
            try
            {
                switch (value)
                {
                    case "电脑出价优先":
                        date = EBidPrefer.PC;
                        break;
                    case "移动出价优先":
                        date = EBidPrefer.Mobile;
                        break;
                    default:
                        date = EBidPrefer.PC;
                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 类型替换 key 关键词
        /// </summary>
        /// <param name="value"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        internal bool TryParseMatchType(string value, out double date)
        {
            // Converts the text as a plain number, with no mapping and no catch.
            date = MyConvert.ToDouble(value);
            return true;
        }

        /// <summary>
        /// 区域解析
        /// </summary>
        /// <param name="value"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        internal bool TryParseRegion(string value,long planId ,out string date,out int isNeedUpdateRegion)
        {
            date = "";
            // The flag ends as 1 for empty or 请点击选择 text, whether computed or cached, as 0 for the
            // two 地域设置 texts, and as 2 in every other successful case.
            isNeedUpdateRegion = 2;
            try
            {
                // On a cache hit only the flag is recomputed; a null value makes ContainsKey
                // throw, so it returns false.
                if (excludeRegionDC.ContainsKey(value))
                {
                    date = excludeRegionDC[value];
                    if (string.IsNullOrEmpty(value) || value == "请点击选择")
                    {
                        isNeedUpdateRegion = 1;
                    }
                    return true;
                }
                if (value == "全国")
                {
                    date = "";
                    excludeRegionDC[value] = date;
                    return true;
                }
                if (string.IsNullOrEmpty(value) || value == "请点击选择")
                {
                    // Empty or 请点击选择 text is given RegionCode.CN_SHAN_XI directly instead of a
                    // serialized code list, and that is what gets cached.
                    date = RegionCode.CN_SHAN_XI;
                    isNeedUpdateRegion = 1;
                    excludeRegionDC[value] = date;
                    return true;
                }
                // These two texts return empty with flag 0 and are not cached, so every call takes
                // this branch again.
                if (value == "地域设置，省市区(县)" || value == "地域设置，推荐省市区(县)")
                {
                    date = "";
                    isNeedUpdateRegion = 0;
                    return true;
                }
                List<long> regBaiduCodeList = new List<long>();
                List<String> includeRegList = new List<string>();
                //存放未解析的地域信息
                List<string> leftReginList = new List<string>();
                // The greedy [\s\S]* runs to the end of the text, so there is at most one match,
                // from the first 不包含 to the end. Example: 北京,上海;不包含河北|山西, matches 不包含河北|山西, .
                string excludeRegionPattern = "不包含[\\s\\S]*";
                Regex reg = new Regex(excludeRegionPattern);

                var matches = reg.Matches(value);
                foreach (var item in matches)
                {
                    string id = item.ToString();
                    if (!id.Contains("包含"))
                    {
                        leftReginList.Add(id);
                    }
                    else
                    {
                        // start is IndexOf("包含") + 2, the first character after "包含". A match
                        // without ',' gives end = -1, Substring throws, and the whole value
                        // returns false.
                        int start = id.IndexOf("包含") + 2;
                        int end = id.IndexOf(",");

                        // Text between 包含 and the first comma is split on '|', giving 河北 and 山西
                        // for the example. The two-不 branch takes the same substring, except for
                        // the exact text 不包含,不包含, which adds the entry 不.
                        if (GetCountingString(id, "不") != 2)
                        {
                            string[] arry = id.Substring(start, end - start).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            includeRegList.AddRange(arry);
                        }
                        else
                        {
                            if (id == "不包含,不包含")
                            {
                                includeRegList.Add("不");
                            }
                            else
                            {
                                string[] arry = id.Substring(start, end - start).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                                includeRegList.AddRange(arry);
                                int index = includeRegList.FindIndex(f => f == "不");
                                if (index != -1)
                                {
                                    includeRegList[index] = "不";
                                }
                            }
                        }
                    }
                }

                // Removing the match leaves what came before it; the example leaves 北京,上海; which
                // splits on ';', ',' and '|' into 北京 and 上海.
                string[] leftArr = Regex.Replace(value, excludeRegionPattern, "").Split(new char[] { ';', ',', '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (leftArr != null && leftArr.Length > 0)
                {
                    leftReginList.AddRange(leftArr);
                }

                //排除地区转换
                foreach (var region in leftReginList)
                {
                    int code = 0;                   
                    // Each entry is tried as a city first and then as a province; a code of 0
                    // counts as no match, and the entry is dropped.
                    code = RegionManager.ToCode(Prilarix.Common.EPlatform.Baidu, ERegionLevel.city, region);
                    if (code != 0)
                    {
                        regBaiduCodeList.Add(code);
                        continue;
                    }
                    code = RegionManager.ToCode(Prilarix.Common.EPlatform.Baidu, ERegionLevel.province, region);
                    if (code != 0)
                    {
                        regBaiduCodeList.Add(code);
                    }
                }
                //包含地区转换
                foreach (var region in includeRegList)
                {
                    // Entries taken after 不包含 are looked up at province level only, and their
                    // codes join the same list as the others.
                    int code = RegionManager.ToCode(Prilarix.Common.EPlatform.Baidu, ERegionLevel.province, region);
                    if (code != 0)
                    {
                        regBaiduCodeList.Add(code);
                    }
                }

                // When no entry resolved, the result is empty text, and it is cached.
                if (regBaiduCodeList.Count == 0)
                {
                    date = "";
                    excludeRegionDC[value] = date;
                    return true;
                }

                //排重处理
                regBaiduCodeList = regBaiduCodeList.Distinct().ToList();
                // Deduplicated and sorted so equal sets give equal text: codes 5, 2, 5 become 2,
                // 5.
                regBaiduCodeList.Sort();

                //区域排序
                date = regBaiduCodeList.SerializeObject("");


                // Both paths cache and return the same serialized list, so planId does not change
                // the result.
                if (planId == 0)
                {
                    date = regBaiduCodeList.SerializeObject("");
                    excludeRegionDC[value] = date;
                    return true;
                }                

                excludeRegionDC[value] = date;
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from Substring, the lookups or serialization end here; the value is
                // not cached, so the same text is parsed again next time.
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Turns a schedule cell into a serialized list of seven PlanSchedule entries, weeks 1 to
        /// 7, each with 24 hour flags, and caches the result per raw text.
        /// </summary>
        internal bool TryParsePlanSchedule(string value, out string date)
        {
            date = "";
            try
            {
                //判断是否缓存
                if (planScheduleDC.ContainsKey(value))
                {
                    date = planScheduleDC[value];
                    return true;
                }

                // Empty text and these exact texts map to
                // JSONHelper.DefaultJawPlanScheduleNotParse instead of a parsed schedule; a null
                // value has already thrown at ContainsKey.
                if (string.IsNullOrEmpty(value) || value == "默认" || value == "暂时与原账户保持一致" || "推广计划处理实效，操作失败，请刷新数据后重试(client:634|server:612|step:4)" == value)
                {
                    date = JSONHelper.DefaultJawPlanScheduleNotParse;
                }
                else if (value == "7|全天;")
                {
                    // This exact text maps to an empty string, not to a schedule with its hours
                    // filled in.
                    date = "";
                }
                else
                {
                    //默认的时间日程
                    Dictionary<int, PlanSchedule> defaultDictPlanSchedule = new Dictionary<int, PlanSchedule>();
                    for (int i = 0; i < 7; i++)
                    {
                        //创建对象
                        PlanSchedule plan = new PlanSchedule();
                        plan.Hour = new int[24];
                        for (int j = 0; j < plan.Hour.Length; j++)
                        {
                            plan.Hour[j] = 0;//0是不投放时间以小时为单位
                        }
                        // Week runs from 1 to 7 and is the dictionary key that the weekday switch
                        // below looks up.
                        plan.Week = i + 1;//1 表示周一至周日
                        defaultDictPlanSchedule[plan.Week] = plan;
                    }

                    //1|;2|7-8,10-12;3|1-7;4|9-10,15-16;7|1-24
                    string[] arrDayPlan = value.Split(new char[] { mScheduleSplitCharHour }, StringSplitOptions.RemoveEmptyEntries);

                    // Each entry is expected to look like "1|" or "2|7-8,10-12": the weekday digit
                    // is read at position 0 and the hour ranges from position 2. Entries of
                    // another shape leave ppw null, and their ranges are parsed but never applied.
                    for (int daCount = 0; daCount < arrDayPlan.Length; daCount++)
                    {
                        string strWeekDay = arrDayPlan[daCount].Substring(0, 1);//周一到周七
                        PlanSchedule ppw = null;
                        switch (strWeekDay)
                        {
                            case "1":
                                ppw = defaultDictPlanSchedule[1];
                                break;
                            case "2":
                                ppw = defaultDictPlanSchedule[2];
                                break;
                            case "3":
                                ppw = defaultDictPlanSchedule[3];
                                break;
                            case "4":
                                ppw = defaultDictPlanSchedule[4];
                                break;
                            case "5":
                                ppw = defaultDictPlanSchedule[5];
                                break;
                            case "6":
                                ppw = defaultDictPlanSchedule[6];
                                break;
                            case "7":
                                ppw = defaultDictPlanSchedule[7];
                                break;
                        }

                        // Hour ranges start at position 2, after the digit and the '|'; an entry
                        // shorter than two characters throws here, and the whole value returns
                        // false.
                        string[] arrWeek = arrDayPlan[daCount].Substring(2).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string weekDai in arrWeek)
                        {
                            // A range without '-' throws on weekDayTime[1], which fails the whole
                            // value.
                            string[] weekDayTime = weekDai.Split(new char[] { '-' });
                            int dayStart = MyConvert.ToInt(weekDayTime[0], 0);
                            int dayEnd = MyConvert.ToInt(weekDayTime[1], 0);
                            if (ppw != null)
                            {
                                // The end is exclusive: 7-8 sets only Hour[7], 10-12 sets Hour[10]
                                // and Hour[11], and 1-24 sets Hour[1] through Hour[23]. An end
                                // above 24 indexes past the array and fails the whole value.
                                for (int k = dayStart; k < dayEnd; k++)
                                {
                                    ppw.Hour[k] = 1;
                                }
                            }
                        }
                    }

                    List<PlanSchedule> tempPlanScheduleList = new List<PlanSchedule>();
                    if (defaultDictPlanSchedule.Count > 0)
                    {
                        tempPlanScheduleList = defaultDictPlanSchedule.Values.ToList();
                    }

                    if (tempPlanScheduleList.Count > 0)
                    {
                        // Sorted by Week so the serialized text always lists the days in the same
                        // order.
                        tempPlanScheduleList.Sort((x, y) => x.Week.CompareTo(y.Week));
                        date = tempPlanScheduleList.SerializeObject("");
                    }
                    else
                    {
                        date = "";
                    }
                }
                // Reached only after a successful parse, so failing text is never cached.
                planScheduleDC[value] = date;
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        } 

        /// <summary>
        /// 字符出现次数
        /// </summary>
        /// <param name="stringA"></param>
        /// <param name="stringB"></param>
        /// <returns></returns>
        private static int GetCountingString(string stringA, string stringB)
        {
            try
            {
                // A null stringA throws at Contains, and the catch returns 0; an empty stringB
                // passes Contains but makes Replace throw, which is also logged and gives 0.
                if (stringA.Contains(stringB))
                {
                    string oDeleteStr = stringA.Replace(stringB, "");
                    // Counts non-overlapping occurrences from how much the text shrinks when they
                    // are removed: 不包含,不包含 with 不 loses 2 characters, and 2 / 1 = 2.
                    return (stringA.Length - oDeleteStr.Length) / stringB.Length;
                }
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
            return 0;
        }
    }
    #endregion
}
