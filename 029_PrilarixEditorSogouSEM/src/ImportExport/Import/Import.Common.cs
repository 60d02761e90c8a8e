/*
 * Converts imported CSV text into the serialized forms the editor stores. A region description
 * becomes a sorted, de-duplicated JSON list of region codes plus an integer flag, and a weekly
 * schedule description becomes a JSON list of seven day entries with 24 hour flags each. Both
 * converters memoize their result per exact input string in concurrent dictionaries, so a value
 * repeated across rows is parsed once. On any exception they log it and return false without
 * caching. The constructor fixes the separator characters and builds the expected column lists for
 * plan, group, keyword and idea rows.
 */
using CsvHelper;
using CsvHelper.TypeConversion;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using QuaveNor;
using QuaveNor.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    public partial class CsvImportHelperCommon
    {
        /// <summary>
        /// 拼接schedule数据时的分隔符）
        /// </summary>
        protected readonly char mScheduleSplitCharWeek;
        /// <summary>
        /// 拼接schedule数据时的分隔符）
        /// </summary>
        protected readonly char mScheduleSplitCharHour;
        /// <summary>
        /// 多个数据之间级联用的分隔符
        /// </summary>
        protected readonly char mSplitChar;
        /// <summary>
        /// Region result cache keyed by the raw area text; every path that stores a result also
        /// stores the flag under the same key in mRegionCacheError.
        /// </summary>
        ConcurrentDictionary<string, string> mRegionCacheResult = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Flag cached beside each region result: 0 for the branch that returns the caller's
        /// default, 1 for empty or one specific input, and 2 for every other outcome.
        /// </summary>
        ConcurrentDictionary<string, int> mRegionCacheError = new ConcurrentDictionary<string, int>();

        /// <summary>
        /// Schedule cache keyed by the raw schedule text; it holds only results from calls that
        /// completed without an exception.
        /// </summary>
        ConcurrentDictionary<string, string> mScheduleCache = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Expected columns for plan rows. These four lists are filled only in the constructor.
        /// </summary>
        internal List<ImportDataModel> mColumnsPlanBase;
        internal List<ImportDataModel> mColumnsGroup;
        internal List<ImportDataModel> mColumnKeyword;
        internal List<ImportDataModel> mColumnIdea;

        public CsvImportHelperCommon()
        {
            // The week separator and mSplitChar are both '|', and ';' separates hour groups inside
            // one day.
            mScheduleSplitCharWeek = '|';
            mScheduleSplitCharHour = ';';
            mSplitChar = '|';

            mColumnsPlanBase = new List<ImportDataModel>()
            {
                new ImportDataModel(){ Column=PlanEditor.PlanName},
                new ImportDataModel(){ Column=PlanEditor.Budget},
                new ImportDataModel(){ Column=PlanEditor.NegativeWords},
                new ImportDataModel(){ Column=PlanEditor.PriceRatio},
            };

            mColumnsGroup = new List<ImportDataModel>()
            {
                new ImportDataModel(){ Column=GroupEditor.GroupName},
                new ImportDataModel(){ Column=GroupEditor.NegativeWords},
                new ImportDataModel(){ Column=GroupEditor.MaxPrice},
            };

            mColumnKeyword = new List<ImportDataModel>()
            {
                new ImportDataModel(){ Column=KeywordEditor.Keyword},
                new ImportDataModel(){ Column=KeywordEditor.Price},
                new ImportDataModel(){ Column=KeywordEditor.PcDestinationUrl},
                new ImportDataModel(){ Column=KeywordEditor.MobileDestinationUrl},
                new ImportDataModel(){ Column=KeywordEditor.MatchType}
            };

            mColumnIdea = new List<ImportDataModel>()
            {
                new ImportDataModel(){ Column=IdeaEditor.Title},
                new ImportDataModel(){ Column=IdeaEditor.Description1},
                new ImportDataModel(){ Column=IdeaEditor.Description2},
                new ImportDataModel(){ Column=IdeaEditor.PcDestinationUrl},
                new ImportDataModel(){ Column=IdeaEditor.PcDisplayUrl},
                new ImportDataModel(){ Column=IdeaEditor.MobileDestinationUrl},
                new ImportDataModel(){ Column=IdeaEditor.MobileDisplayUrl}
            };
        }

        #region 行政区域,为了提高匹配性能，地区信息只获取到了省级这个记录行
        /// <summary>
        /// 转换地区信息(车贷分期	北京|四川	西安)
        /// </summary>
        /// <param name="areaStr"></param>
        /// <param name="platform"></param>
        /// <param name="areaDefault"></param>
        /// <param name="resultStr"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool ConvertRegionList(string areaStr, EPlatform platform, string areaDefault, out string resultStr,out int nError1)
        {
            // Defaults: when no branch changes it, nError1 stays 2, which is what the cache stores
            // for the generic parse paths.
            resultStr = "";
            nError1 = 2;
            try
            {
                // A null areaStr throws here, before the IsNullOrEmpty test below can see it, so
                // the call ends in the catch branch and returns false.
                if (mRegionCacheResult.ContainsKey(areaStr))
                {
                    resultStr = mRegionCacheResult[areaStr];
                    nError1=  mRegionCacheError[areaStr];
                    return true;
                }

                // One specific input maps to an empty result while keeping flag 2.
                if (areaStr == CsvHelperCommon.String("16412"))
                {
                    resultStr = "";
                    mRegionCacheResult[areaStr] = resultStr;
                    mRegionCacheError[areaStr] = nError1;
                    return true;
                }
                // Empty input, or one other specific value, yields a fixed result with flag 1.
                if (string.IsNullOrEmpty(areaStr) || areaStr == CsvHelperCommon.String("16424"))
                {
                    nError1 = 1;
                    resultStr = CsvHelperCommon.String("16436");
                    mRegionCacheResult[areaStr] = resultStr;
                    mRegionCacheError[areaStr] = nError1;
                    return true;
                }

                // These three inputs return the caller's areaDefault with flag 0. Because the
                // cache key is only areaStr, a later call with a different areaDefault still
                // receives the default stored first.
                if (areaStr == CsvHelperCommon.String("16862") || areaStr == CsvHelperCommon.String("16878") || areaStr == CsvHelperCommon.String("16898"))
                {
                    nError1 = 0;
                    resultStr = areaDefault;
                    mRegionCacheResult[areaStr] = resultStr;
                    mRegionCacheError[areaStr] = nError1;
                    return true;
                }

                // regionCodeList gathers the final codes, subRegionNameList holds names taken from
                // inside pattern matches, and regionGroundList holds plain top-level names.
                List<int> regionCodeList = new List<int>();
                List<string> subRegionNameList = new List<string>();
                List<string> regionGroundList = new List<string>();

                // Text matched by this pattern is handled in the loop below and then removed from
                // areaStr before the remainder is split on ';'.
                string pattern = CsvHelperCommon.String("16910"); // 定义正则表达式
                Regex reg = new Regex(pattern);

                foreach (Match match in reg.Matches(areaStr))
                {
                    string value = match.Value;
                    // A match without the opening marker is treated as a plain region name.
                    if (!value.Contains(CsvHelperCommon.String("16944")))
                    {
                        regionGroundList.Add(value);
                    }
                    else
                    {
                        // The inner text runs from just past the first opening marker up to the
                        // closing marker. If the closing marker is absent, index2 is -1, Substring
                        // throws, and the method returns false.
                        int index = value.IndexOf(CsvHelperCommon.String("16944")) + 1;
                        int index2 = value.IndexOf(CsvHelperCommon.String("16950"));
                        // The count of this substring decides the branch. Any count other than 2
                        // splits the inner text on '|' and keeps every non-empty piece as a name.
                        int nCount = CountSubstring(value, CsvHelperCommon.String("16956"));
                        if (nCount != 2)
                        {
                            string[] tempArray = value.Substring(index, index2 - index).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            subRegionNameList.AddRange(tempArray);
                        }
                        else if(value==CsvHelperCommon.String("16964"))//人群包a|b;
                        {
                            subRegionNameList.Add(CsvHelperCommon.String("16956"));
                        }
                        else
                        {
                            string[] tempArray = value.Substring(index, index2 - index).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            subRegionNameList.AddRange(tempArray);
                            int nIndext = subRegionNameList.FindIndex(o =>o==CsvHelperCommon.String("16956"));

                            if(nIndext!=-1)
                                subRegionNameList[nIndext] = CsvHelperCommon.String("16956");
                        }

                    }
                }

                // Removing every match leaves only the plain names; splitting on ';' with
                // RemoveEmptyEntries drops empty pieces, for example those from trailing
                // separators.
                string[] areaGround = System.Text.RegularExpressions.Regex.Replace(areaStr,pattern,"").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (areaGround != null && areaGround.Length > 0)
                {
                    regionGroundList.AddRange(areaGround);
                }

                // Each plain name is tried at the Quyu level first and then at the Province level.
                // A name that gives code 0 at both levels is dropped without any change to the
                // flag.
                foreach (string item in regionGroundList)
                {
                    int regionCode = RegionManager.ToCode(platform, ERegionLevel.Quyu, item);
                    if (regionCode != 0)
                    {
                        regionCodeList.Add(regionCode);
                    }
                    else
                    {
                        regionCode = RegionManager.ToCode(platform, ERegionLevel.Province, item);
                        if (regionCode != 0)
                        {
                            regionCodeList.Add(regionCode);
                        }
                    }
                }

                List<string> listAreaName = new List<string>();

                // Names from inside matches are looked up only at Province level. Code 0 drops the
                // name, and -1 defers it to the name-containment lookup below instead of adding -1
                // as a code.
                foreach (string item in subRegionNameList)
                {
                    int regionCode = RegionManager.ToCode(platform, ERegionLevel.Province, item);
                    if (regionCode != 0)
                    {
                        if (regionCode == -1)//自定义人群包
                        {
                            listAreaName.Add(item);
                        }
                        else
                        {
                            regionCodeList.Add(regionCode);
                        }
                    }
                }

                if (listAreaName.Count > 0)
                {
                    foreach (var item in listAreaName)
                    {
                        // This lookup always passes EPlatform.Sogou, whatever platform argument
                        // the method received.
                        RegionItem regionItem= RegionManager.GetRegionContainAreaName((int)ERegionLevel.Province, item,EPlatform.Sogou);
                        if (regionItem != null)
                        {
                            regionCodeList.Add(regionItem.Code);
                        }
                    }
                }

                // If nothing resolved, the result is empty, the flag stays 2, and the empty result
                // is cached.
                if (regionCodeList.Count == 0)
                {
                    resultStr = "";

                    mRegionCacheResult[areaStr] = resultStr;
                    mRegionCacheError[areaStr] = nError1;
                    return true;
                }

                // Duplicates are removed before sorting, so the output is order-independent. For
                // example, collected codes 310, 110, 310 become 110, 310 before MyJson serializes
                // them.
                regionCodeList = regionCodeList.Distinct().ToList();//去重
                regionCodeList.Sort();//排序

                resultStr = MyJson.SerializeObject(regionCodeList, "");

                mRegionCacheError[areaStr] = nError1;
                mRegionCacheResult[areaStr] = resultStr;

                return true;
            }
            catch (Exception ex)
            {
                // Nothing is cached on failure, so the same input is parsed again on its next
                // call.
                Log4.DataError(ex);
                return false;
            }
        }
        #endregion

        #region 转换计划day_schdule
        /// <summary>
        /// 计划级数据转换-投放时间
        /// </summary>
        /// <param name="planSchedule"></param>
        /// <param name="resultStr"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool ConvertPlanSchedule(string planSchedule, out string resultStr)
        {
            resultStr = "";
            try
            {
                // A cache hit returns the stored text, including an empty one, without parsing.
                if (mScheduleCache.ContainsKey(planSchedule))
                {
                    resultStr = mScheduleCache[planSchedule];
                    return true;
                }

                // Empty input and three specific values mean no schedule, giving an empty result.
                if (planSchedule.Equals("") || planSchedule.Equals(CsvHelperCommon.String("16996")) || planSchedule.Equals(CsvHelperCommon.String("17008")) || planSchedule.Equals(CsvHelperCommon.String("17020")))
                {
                    resultStr = "";
                }
                else if (planSchedule.Equals(CsvHelperCommon.String("17028")))
                {
                    resultStr = CsvHelperCommon.String("17042");
                }
                else if (planSchedule.Equals(CsvHelperCommon.String("17272")))//default|stop不可识别，改成全天投放
                {
                    resultStr = CsvHelperCommon.String("17356");
                }
                else if (planSchedule.Equals(CsvHelperCommon.String("18314")))//default|stop不可识别，改成全天投放
                {
                    resultStr = CsvHelperCommon.String("18350");
                }
                else
                {
                    Dictionary<int, PlanSchedule> dicPlanSchedule = new Dictionary<int, PlanSchedule>();

                    #region 按周分解
                    // Seven entries are always created, keyed 1 to 7, with all 24 hour flags off.
                    // Days the input never mentions stay fully off in the output.
                    for (int i = 0; i < 7; i++)//默认全不选中
                    {
                        PlanSchedule item = new PlanSchedule();
                        item.Hour = new int[24];

                        for (int k = 0; k < item.Hour.Length; k++)
                        {
                            item.Hour[k] = 0;
                        }
                        item.Week = i + 1;//周一至周日

                        dicPlanSchedule[item.Week] = item;
                    }

                    // Each '|'-separated segment describes one day.
                    string[] weeks = planSchedule.Split(new char[] { mScheduleSplitCharWeek }, StringSplitOptions.RemoveEmptyEntries);
                    for (int w = 0; w < weeks.Length; w++)
                    {
                        // The third character of a segment selects the day by comparison with
                        // seven fixed values. A segment shorter than three characters throws and
                        // fails the call, and an unrecognized character leaves thisWeek null so
                        // that segment's hours are parsed but ignored.
                        string nextWeek = weeks[w].Substring(2, 1);

                        PlanSchedule thisWeek = null;
                        if (nextWeek == CsvHelperCommon.String("19308")) { thisWeek = dicPlanSchedule[1]; }
                        else if (nextWeek == CsvHelperCommon.String("19314")) { thisWeek = dicPlanSchedule[2]; }
                        else if (nextWeek == CsvHelperCommon.String("19320")) { thisWeek = dicPlanSchedule[3]; }
                        else if (nextWeek == CsvHelperCommon.String("19326")) { thisWeek = dicPlanSchedule[4]; }
                        else if (nextWeek == CsvHelperCommon.String("19332")) { thisWeek = dicPlanSchedule[5]; }
                        else if (nextWeek == CsvHelperCommon.String("19338")) { thisWeek = dicPlanSchedule[6]; }
                        else if (nextWeek == CsvHelperCommon.String("19344")) { thisWeek = dicPlanSchedule[7]; }

                        // After the three-character prefix, hour groups are separated by ';',
                        // ranges within a group by ',', and each range is start-end.
                        string[] dayHours = weeks[w].Substring(3).Split(new char[] { mScheduleSplitCharHour }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string item in dayHours)
                        {
                            string[] hour = item.Split(new char[] { ',' });
                            foreach (var h in hour)
                            {
                                string[] hourTime = h.Split(new char[] { '-' });

                                // MyConvert.ToInt is given 0 as its fallback. A range without '-'
                                // makes hourTime[1] out of bounds, which throws and fails the
                                // call.
                                int hStart = MyConvert.ToInt(hourTime[0], 0);
                                int hEnd = MyConvert.ToInt(hourTime[1], 0);

                                if (thisWeek != null)
                                {
                                    // The end hour is exclusive. For example, "8-12" sets hours 8,
                                    // 9, 10 and 11. An end above 24 throws an index error, and a
                                    // start not below the end sets nothing.
                                    for (int i = hStart; i < hEnd; i++)
                                    {
                                        thisWeek.Hour[i] = 1;
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region json序列化
                    // The dictionary always holds seven days here, so the else branch below is not
                    // reached from this path.
                    List<PlanSchedule> list = new List<PlanSchedule>();
                    if (dicPlanSchedule.Count > 0)
                    {
                        list = dicPlanSchedule.Values.ToList();
                    }

                    if (list.Count > 0)
                    {
                        // Sorting by Week fixes Monday-to-Sunday order in the JSON, because
                        // Dictionary enumeration order is not part of its contract.
                        list.Sort((x, y) => x.Week.CompareTo(y.Week));

                        resultStr = MyJson.SerializeObject(list, "");
                    }
                    else
                    {
                        resultStr = "";
                    }
                    #endregion
                }

                // This stores every successfully converted value, including the empty result for
                // the no-schedule inputs.
                mScheduleCache[planSchedule] = resultStr;

                return true;
            }
            catch (Exception ex)
            {
                Log4.DataError(ex);
                return false;
            }
        }
        #endregion

        #region 扩展函数
        /// <summary>
        /// 统计字符串中某子串出现的次数
        /// </summary>
        /// <param name="str"></param>
        /// <param name="substring">需要统计的字串</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static int CountSubstring(string str,string substring)
        {
            // The count comes from how much shorter the string gets when every occurrence is
            // removed, so it counts non-overlapping matches. For example, "a;b;" with ";" goes
            // from length 4 to 2, giving (4 - 2) / 1 = 2. A null str or an empty substring throws
            // inside the try, is logged, and returns 0.
            try
            {
                if (str.Contains(substring))
                {
                    string ReplaceStr = str.Replace(substring, "");
                    return (str.Length - ReplaceStr.Length) / substring.Length;
                }
            }
            catch (Exception e)
            {
                Log4.DataError(CsvHelperCommon.String("19350"), e);
            }
            return 0;
        }
        #endregion
    }
}
