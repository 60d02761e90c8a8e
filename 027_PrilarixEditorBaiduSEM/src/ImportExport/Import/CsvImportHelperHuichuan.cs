/*
 * Converts text cells from an imported CSV into the typed values and JSON strings the editor
 * stores: dates, numbers, enum states, match types, keyword lists, region code lists and weekly
 * schedules. Each parser writes its result to an out parameter and, except for ParseAdType and
 * CountCoreWords, returns true on success or logs the exception and returns false. The keyword,
 * region and schedule parsers keep per-instance concurrent caches keyed by the raw cell text, so a
 * repeated cell value is parsed once and later returns the stored string. The parsers are
 * independent of each other and can be called in any order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Common;
using QuaveNor;
using QuaveNor.Model;
using log4net;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
  /// <summary>
  /// CSV导入的数据转换工具类
  /// </summary>
  public class CsvImportHelperHuichuan {
    #region 缓存

    /// <summary>
    /// Maps raw core-word cell text to its sorted JSON list, or to an empty string for blank and
    /// placeholder cells.
    /// </summary>
    private ConcurrentDictionary<string, string> mCoreWordsCache = new ConcurrentDictionary<string, string>();
    private ConcurrentDictionary<string, int> mMatchTypeCache = new ConcurrentDictionary<string, int>();
    /// <summary>
    /// Region caches are keyed by the raw cell text; mRegionCountCache only gets an entry for the
    /// unrestricted case, so other cache hits report the default count.
    /// </summary>
    private ConcurrentDictionary<string, string> mRegionCache = new ConcurrentDictionary<string, string>();
    private ConcurrentDictionary<string, int> mRegionCountCache = new ConcurrentDictionary<string, int>();
    private ConcurrentDictionary<string, string> mScheduleCache = new ConcurrentDictionary<string, string>();

    #endregion


    #region 内部常量

    /// <summary>
    /// Week and hour separators are used together as a single split set in TryParseSchedule, so a
    /// schedule cell is cut on either character.
    /// </summary>
    protected readonly char mScheduleSplitCharWeek = '|';
    protected readonly char mScheduleSplitCharHour = ';';
    protected readonly char mSplitChar = '|';

    #endregion


    #region 方法

    /// <summary>
    /// 日期转换
    /// </summary>
    /// <param name="value"></param>
    /// <param name="result"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
internal bool TryParseDate(string value,out DateTime result)
    {
      result = DateTime.Now;
      // The DateTime.Now default is replaced by whatever MyConvert returns, and the method reports
      // success for every input.
      result = MyConvert.ToDateTime(value);
      return true;
    }


    /// <summary>
    /// double数据转换
    /// </summary>
    /// <param name="value"></param>
    /// <param name="result"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
internal bool TryParseDouble(string value, out double result)
    {
      result = MyConvert.ToDouble(value, 0);
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
internal bool TryParseNonNegativeDouble(string value, out double result)
    {
      // Only a leading minus sign is checked, so "-3" becomes 0 while any other text goes to
      // MyConvert with 0 as its fallback.
      if (string.IsNullOrEmpty(value) || value.StartsWith("-"))
      {
        result = 0;
      }
      else
      {
        result = MyConvert.ToDouble(value, 0);
      }

      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
internal bool TryParseMatchType(string value, out int result)
    {
      result = 4;
      try
      {
        // A code of -1 from MatchTypeManager is treated as unknown and replaced by the default
        // code 4.
        result = MatchTypeManager.GetXiaoluCode(value);
        if (result == -1)
        {
          result = 4;
        }

        return true;
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(UnifyResource.ALI_SEM).Error(ex);
        return false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
internal bool TryParseCoreWords(string value, out string result)
    {
      result = "";
      try
      {
        // ConcurrentDictionary rejects a null key, so a null cell throws here and the method logs
        // it and returns false.
        if (mCoreWordsCache.ContainsKey(value))
        {
          result = mCoreWordsCache[value];
        }
        else
        {
          if (string.IsNullOrEmpty(value) || value == "尚未获取建议创意关键词")
          {
            result = "";
          }
          else
          {
            // Words are sorted so that "b|a" and "a|b" both serialize to ["a","b"], and equal
            // keyword sets give equal JSON.
            var words = value.Split('|').ToList();
            if (words.Count > 0)
            {
              words.Sort();
              result = MyJson.SerializeObject(words);
            }
            else
            {
              result = "";
            }
          }

          // Blank and placeholder results are cached too, so later identical cells skip the checks
          // above.
          mCoreWordsCache[value] = result;
        }

        return true;
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(UnifyResource.ALI_SEM).Error(ex);
        return false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
internal int CountCoreWords(string value)
    {
      var count = 0;
      try
      {
        if (value.Equals("尚未获取建议创意关键词"))
        {
          return count;
        }

        var words = new List<string>();
        // Text with no pipe, including a single plain word, is handed to the JSON deserializer; a
        // parse error lands in the catch and gives 0.
        if (!string.IsNullOrEmpty(value) && value.Contains("|"))
        {
          words = value.ToString().Split('|').ToList();
        }
        else
        {
          words = MyJson.Deserialize<List<string>>(value);
        }

        if (words != null && words.Count > 0)
        {
          count = words.Count;
        }
      }
      catch (Exception ex)
      {
        count = 0;
        LogManager.GetLogger(UnifyResource.ALI_SEM)
          .Error("计划怕敏度评分时，拆分方案核心词数量 ，并且转为对应的json字符串 转换结果错误", ex);
      }

      return count;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
internal bool TryParsePause(string value, out EPause result)
    {
      // Any text other than "暂停" leaves the plan enabled, including blank cells.
      result = EPause.enable;
      try
      {
        switch (value)
        {
          case "开启":
            result = EPause.enable;
            break;
          case "暂停":
            result = EPause.pause;
            break;
        }

        return true;
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(UnifyResource.ALI_SEM).Error(ex);
        return false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
internal bool TryParseSegmentRecommendStatus(string value, out ESegmentrecommendstatus result)
    {
      // Unrecognised text keeps the default open status.
      result = ESegmentrecommendstatus.open;
      try
      {
        switch (value)
        {
          case "开启":
            result = ESegmentrecommendstatus.open;
            break;
          case "关闭":
            result = ESegmentrecommendstatus.close;
            break;
        }

        return true;
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(UnifyResource.ALI_SEM).Error(ex);
        return false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
internal EAdtype ParseAdType(string value, out EAdtype result)
    {
      result = EAdtype.Ordinary;
      try
      {
        switch (value)
        {
          case "普通搜索":
            result = EAdtype.Ordinary;
            break;
          case "定向":
            result = EAdtype.Directional;
            break;
        }

        return result;
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(UnifyResource.ALI_SEM).Error(ex);
        return EAdtype.Ordinary;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
internal bool TryParseDashDouble(string value, out double result)
    {
      result = 0;
      try
      {
        // A lone dash, used for an empty statistic, is mapped to 0 instead of being passed to the
        // converter.
        if (value == "-")
        {
          result = 0;
        }
        else
        {
          result = MyConvert.ToDouble(value, 0);
        }

        return true;
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(UnifyResource.ALI_SEM).Error(ex);
        return false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
internal bool TryParseFormattedDouble(string value, out double result)
    {
      // The pattern is a .NET custom numeric format with at least one integer digit and exactly
      // two decimal places.
      result = MyConvert.ToDoubleFormat(value, "######0.00");
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
internal bool TryParseBidPrefer(string value, out EBidPrefer result)
    {
      result = EBidPrefer.Mobile;
      try
      {
        // The default branch makes PC the result for every value except "移动设备", so the Mobile
        // initial value only survives that case.
        switch (value)
        {
          case "电脑":
            result = EBidPrefer.PC;
            break;
          case "移动设备":
            result = EBidPrefer.Mobile;
            break;
          default:
            result = EBidPrefer.PC;
            break;
        }

        return true;
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(UnifyResource.ALI_SEM).Error(ex);
        return false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
internal bool TryParseBid(string value, out double result)
    {
      result = MyConvert.ToDouble(value, 0);
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
internal bool TryParseRegion(string value, long id,out string result, out int count)
    {
      result = "";
      count = 2;
      try
      {
        //判断是否有缓存
        if (mRegionCache.ContainsKey(value))
        {
          result = mRegionCache[value];
          int cachedCount;
          if (mRegionCountCache.TryGetValue(value, out cachedCount))
          {
            count = cachedCount;
          }
          return true;
        }
        else if (value == "尚未获取地域")
        {
          result = "";
          mRegionCache[value] = result;
          return true;
        }
        else if (string.IsNullOrEmpty(value) || value == "不限")
        {
          // A blank or unrestricted cell becomes the single-code list [87] with a count of 1; both
          // the list and the count are cached.
          result = MyJson.SerializeObject(new List<long>() { 87 });
          count = 1;
          mRegionCountCache[value] = count;
          mRegionCache[value] = result;
          return true;
        }
        else if (value == "其他" || value == "其它")
        {
          // This branch writes nothing to either cache, so these values are re-checked on every
          // call.
          result = "";
          count = 0;
          return true;
        }
        else
        {
          List<long> codes = new List<long>();
          List<string> valueList = new List<string>();
          List<string> CNNamelist = new List<string>();
          // The lazy pattern matches each ASCII parenthesised group separately, for example
          // "(浦东|徐汇)" within "上海(浦东|徐汇);北京".
          string pattern = @"\(.*?\)";
          Regex r = new Regex(pattern);
          foreach (Match match in r.Matches(value))
          {
            string item = match.Value;
            if (!item.Contains("("))
            {
              CNNamelist.Add(item);
            }
            else
            {
              // For "(浦东|徐汇)" the text between the first "(" and the first ")" is "浦东|徐汇", which
              // splits into two names that are later looked up at Level1.
              var index = item.IndexOf("(") + 1;
              var index2 = item.IndexOf(")");
              // CountOccurrences counts full-width "（" characters inside the group; only a count
              // of exactly 2 takes the alternative branches below.
              var st = CountOccurrences(item, "（");
              if (st != 2)
              {
                string[] Needlocarray = item.Substring(index, index2 - index)
                  .Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                valueList.AddRange(Needlocarray);
              }
              else if (item == "（2）")
              {
                valueList.Add("（2）");
              }
              else
              {
                String[] RemoveNeedlocarray = item.Substring(index, index2 - index)
                  .Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                valueList.AddRange(RemoveNeedlocarray);
                int RemoveIndex = valueList.FindIndex(T => T == "（2）");
                if (RemoveIndex != -1)
                {
                  valueList[RemoveIndex] = "（2）";
                }
              }
            }
          }

          //去除所有括号包括的地域，再按分隔符分割
          String[] locarray = (Regex.Replace(value, pattern, "")).Split(
            new char[] { ';', ',', '|' },
            StringSplitOptions.RemoveEmptyEntries);
          if (locarray != null && locarray.Length > 0)
          {
            CNNamelist.AddRange(locarray);
          }

          foreach (String locName in CNNamelist)
          {
            // Names outside parentheses are looked up at Level0 first and, if that gives 0, at
            // Level1; names that match neither level are dropped without an error.
            int resultLevel0Code = 0;
            resultLevel0Code = RegionManager.ToCode(EPlatform.Baidu, ERegionLevel.Level0, locName);
            if (resultLevel0Code != 0)
            {
              codes.Add(resultLevel0Code);
            }
            else
            {
              resultLevel0Code = RegionManager.ToCode(EPlatform.Baidu, ERegionLevel.Level1, locName);
              if (resultLevel0Code != 0)
              {
                codes.Add(resultLevel0Code);
              }
            }
          }

          foreach (var location in valueList)
          {
            // Names taken from inside parentheses are only looked up at Level1.
            int resultLevel1Code = RegionManager.ToCode(EPlatform.Baidu, ERegionLevel.Level1, location);
            if (resultLevel1Code != 0)
            {
              codes.Add(resultLevel1Code);
            }
          }

          // When no name resolves to a code the cell is stored as an empty string, not an empty
          // JSON array.
          if (codes.Count == 0)
          {
            result = "";
            mRegionCache[value] = result;
            return true;
          }

          // Distinct and Sort make the JSON independent of name order and repeats, so "北京;北京" and
          // a single "北京" give the same string.
          codes = codes.Distinct().ToList();
          codes.Sort();
          result = MyJson.SerializeObject(codes);
          // Both branches cache and return the same serialized list, so id does not change the
          // result.
          if (id == 0)
          {
            result = MyJson.SerializeObject(codes);
            mRegionCache[value] = result;
            return true;
          }
          else
          {
            mRegionCache[value] = result;
            return true;
          }
        }
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(UnifyResource.ALI_SEM).Error(ex);
        return false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
internal bool TryParseSchedule(string value, out string result)
    {
      result = "";
      try
      {
        // A null cell throws on the cache lookup and the method returns false after logging.
        if (mScheduleCache.ContainsKey(value))
        {
          result = mScheduleCache[value];
        }
        else
        {
          if (value.Equals("") || value == "尚未获取投放时段" ||  value == "全部时间段" || value == "-" || value == "SCHEDULE_TEXT_ALL")
          {
            result = "|";
          }
          else if (value == "秒全天暂停，周一到周日")
          {
            result = "1-2-3-4-5-6-7";
          }
          else if (value.Equals("不展现") || value == "SCHEDULE_TEXT_NONE")
          {
            result = "0";
          }
          else if (value == "SCHEDULE_TEXT_PRESET_A" || value == "SCHEDULE_TEXT_PRESET_B")
          {
            result = "SCHEDULE_RESULT_PRESET";
          }
          else
          {
            //1 初始化数据
            Dictionary<int, PlanSchedule> planScheduleDic = new Dictionary<int, PlanSchedule>();
            // All seven days start with every hour off, so days missing from the cell serialize as
            // fully off rather than being left out.
            for (int i = 0; i < 7; i++)
            {
              PlanSchedule planSchedule = new PlanSchedule();
              planSchedule.Hour = new int[24];
              for (int j = 0; j < planSchedule.Hour.Length; j++)
              {
                planSchedule.Hour[j] = 0;
              }

              planSchedule.Week = i + 1;
              planScheduleDic[planSchedule.Week] = planSchedule;
            }

            // For "星期一8-12,14-18;星期三9-10" the split yields the modules "星期一8-12,14-18" and
            // "星期三9-10".
            string[] moudels = value.Split(new char[] { mScheduleSplitCharHour, mScheduleSplitCharWeek },
              StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < moudels.Length; i++)
            {
              // The weekday character must be at index 2; in "星期一8-12" that is "一", and a module
              // shorter than three characters throws and makes the method return false.
              string weekStr = moudels[i].Substring(2, 1);
              PlanSchedule planSchedule = null;
              // An unrecognised weekday character leaves planSchedule null, and that module's hour
              // ranges are skipped.
              switch (weekStr)
              {
                case "一": planSchedule = planScheduleDic[1]; break;
                case "二": planSchedule = planScheduleDic[2]; break;
                case "三": planSchedule = planScheduleDic[3]; break;
                case "四": planSchedule = planScheduleDic[4]; break;
                case "五": planSchedule = planScheduleDic[5]; break;
                case "六": planSchedule = planScheduleDic[6]; break;
                case "日": planSchedule = planScheduleDic[7]; break;
              }

              foreach (string subValue in moudels[i].Substring(3).Split(new char[] { ',' },
                StringSplitOptions.RemoveEmptyEntries))
              {
                // Each range is "begin-end" with end exclusive: "8-12" sets hours 8, 9, 10 and 11;
                // a range without '-' or an end above 24 throws and makes the method return false.
                var areaList = subValue.Split('-');
                int begin = MyConvert.ToInt(areaList[0], 0);
                int end = MyConvert.ToInt(areaList[1], 0);
                if (planSchedule != null)
                  for (int hout = begin; hout < end; hout++)
                  {
                    planSchedule.Hour[hout] = 1;
                  }
              }
            }

            List<PlanSchedule> l = new List<PlanSchedule>();
            if (planScheduleDic.Count > 0)
            {
              l = planScheduleDic.Values.ToList();
            }

            if (l.Count > 0)
            {
              // Sorting by Week keeps the serialized order Monday to Sunday.
              l.Sort((x, y) => x.Week.CompareTo(y.Week));
              result = MyJson.SerializeObject(l);
            }
            else
            {
              result = "";
            }
          }

          // Every outcome is cached, including the special markers, so a repeated cell returns the
          // same string without parsing again.
          mScheduleCache[value] = result;
        }

        return true;
      }
      catch (Exception ex)
      {
        LogManager.GetLogger(UnifyResource.ALI_SEM).Error(ex);
        return false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static int CountOccurrences(string str, string toFind)
    {
      try
      {
        if (str.Contains(toFind))
        {
          string rest = str.Replace(toFind, "");
          return (str.Length - rest.Length) / toFind.Length;
        }
      }
      catch (Exception ex)
      {
        // An exception, such as one from a null string, is logged and the method falls through to
        // return 0.
        LogManager.GetLogger(UnifyResource.ALI_SEM).Error("判断筛选地域", ex);
      }

      return 0;
    }
    #endregion
  }
}
