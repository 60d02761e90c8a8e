/*
 * Turns one row of raw text fields into typed values, each read by column index from Values. Every
 * conversion reads through TotValue, which takes the raw field from ToValueOriginal (an index
 * outside the row gives an empty string) and replaces the Constant.NULLatSKU marker with an empty
 * string. Numeric conversions pass MyConvert a fallback of 0. ToSchedule builds seven daily
 * PlanSchedule entries from a text in which '|' separates days, ';' separates a day abbreviation
 * from its hour ranges, and '-' separates a range's bounds. GetMatchType finds the match type
 * whose djDesc equals the field text.
 */
using System;
using System.Drawing.Design;
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.QH360.Api.APICommon;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 360适配器数据文件结构
    /// </summary>
    public class BasicAdapterFileQH360<T> : Model.BasicAdapterFile<T>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="values">值</param>
        /// <param name="index">序列</param>
        public BasicAdapterFileQH360(string[] values, T index)
            : base(values, index)
        {
            
        }
        /// <summary>
        /// 转成数字 时间
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override DateTime ToDateTime(int index)
        {
            // Reads through TotValue, so the null marker reaches MyConvert.ToDateTime as an empty
            // string.
            return MyConvert.ToDateTime(TotValue(index));
        }

        /// <summary>
        /// 设备id
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected int? ToDevice(int index)
        {
            var val = TotValue(index);
            
            // Gives 1 only when the text is exactly "PC" or "pc"; "全部", empty text and any other
            // spelling such as "Pc" give 0.
            return val == null || val == "全部" || (val != "PC" && val != "pc") ? 0 : 1;

        }

        /// <summary>
        /// 是否精准
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected int? ToIsPrecise(int index)
        {
            var val = TotValue(index);
            // Gives 0 only when the text is exactly "1"; "否", empty text and every other value
            // give 1.
            return (val == null || val == "否" || val != "1") ? 1 : 0;
        }

        /// <summary>
        /// 搜索意图是否定向
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected bool? ToSearchIntention(int index)
        {
            var val = TotValue(index);
            // Gives true only for the exact text "否"; any other value, empty included, gives
            // false, so the nullable result is never null.
            if (val != null)
            {
                if (val == "否")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 匹配方式
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        internal int? GetMatchType(int index)
        {
            var matchType = TotValue(index);
            if (string.IsNullOrEmpty(matchType)) return null;
            // The text must equal djDesc exactly; empty text or no matching entry gives null
            // rather than a default type.
            var c = MatchTypeManager.AllMatchTypes.Find(x => x.djDesc == matchType);
            if(c == null) return null;
            return c.type;
        }

        /// <summary>
        /// 原样返回
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override string ToValueOriginal(int index)
        {
            // The bounds check lets a short row yield an empty string for a missing column instead
            // of throwing.
            if (index < 0 || index >= Values.Length)
                return string.Empty;
            return Values[index];
        }
        /// <summary>
        /// 转成到字符串
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override string TotValue(int index)
        {
            var val = ToValueOriginal(index);
            // The marker is turned into an empty string so that callers handle it the same way as
            // a blank field.
            if (val.Equals(Constant.NULLatSKU))
                return string.Empty;
            return val;
        }
        /// <summary>
        /// 转成数组
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override string[] ToArray(int index)
        {
            return ToArray(index, ",");
        }
        /// <summary>
        /// 转成数组
        /// </summary>
        /// <param name="index"></param>
        /// <param name="split"></param>
        /// <returns></returns>
        protected string[] ToArray(int index, string split)
        {
            // RemoveEmptyEntries drops blank pieces, so "1,,2," gives ["1","2"] and an empty field
            // gives an empty array.
            return TotValue(index).Split(new string[] { split }, StringSplitOptions.RemoveEmptyEntries);
        }
        /// <summary>
        /// 转成整型
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override int ToInt(int index)
        {
            return MyConvert.ToInt(TotValue(index), 0);
        }
        /// <summary>
        /// 转成整型数组
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override int[] ToIntArray(int index)
        {
            // Each piece is converted separately with 0 as the fallback, and the result keeps the
            // same length and order as the split pieces.
            var vals = ToArray(index);
            var ints = new int[vals.Length];
            for (int j = 0; j < vals.Length; j++)
            {
                ints[j] = MyConvert.ToInt(vals[j], 0);
            }
            return ints;
        }
        /// <summary>
        /// 转成布尔
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override bool ToBool(int index)
        {
            // Only the exact text "是" is true; anything else, including empty text, is false.
            if (TotValue(index) == "是")
                return true;
            return false;
        }
        /// <summary>
        /// 转成长整型
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override long ToLong(int index)
        {
            return MyConvert.ToLong(TotValue(index), 0L);
        }

        /// <summary>
        /// 转double
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override double ToDouble(int index)
        {
            return MyConvert.ToDouble(TotValue(index), 0);
        }
        /// <summary>
        /// 转成时间计划
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override PlanSchedule[] ToSchedule(int index)
        {
            var val = TotValue(index);
            // Empty text, Constant.Text_Full or the null marker gives an empty array instead of
            // seven entries.
            if (string.IsNullOrEmpty(val) || val.Equals(Constant.Text_Full) || val.Equals(Constant.NULLatSKU))
                return new PlanSchedule[0];
            // All seven days start with Week 1 to 7 and every hour set to 0, so a day the text
            // leaves out stays fully off.
            PlanSchedule[] schedules = new PlanSchedule[7];
            //初始化为0
            for (int i = 0; i < schedules.Length; i++)
            {
                schedules[i] = new PlanSchedule { Week = i + 1 };
                for (int j = 0; j < schedules[i].Hour.Length; j++)
                {
                    schedules[i].Hour[j] = 0;
                }
            }
            var dayAny = val.Split('|');
            if (dayAny.Length > 0)
            {
                foreach (string s in dayAny)
                {
                    var item = ParseDayString(s);
                    // A parsed day replaces the whole entry at Week-1. A failed parse or a Week
                    // outside 1 to 7 is skipped, and a later duplicate of a day overwrites an
                    // earlier one.
                    if (item != null && item.Week >= 1 && item.Week <= schedules.Length)
                        schedules[item.Week - 1] = item;
                }
            }
            return schedules;
        }

        /// <summary>
        /// 为每日设置时间计划
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static PlanSchedule ParseDayString(string value)
        {
            try
            {
                // For example, "<Sunday abbreviation>;8-12;14-18" gives Week 1 with hours 8 to 12
                // and 14 to 18 set to 1.
                string[] cs = value.Split(';');
                // A day with no hour range after its abbreviation returns null, so that day keeps
                // its all-zero default.
                if (cs.Length < 2)
                {
                    return null;
                }
                PlanSchedule item = new PlanSchedule();
                // Sunday maps to 1 and Saturday to 7. An abbreviation that matches no case leaves
                // Week at the PlanSchedule default, and the caller's range check then decides
                // whether the day is used.
                switch (cs[0])
                {
                    case Constant.Text_SundayAbbr:
                        item.Week = 1;
                        break;
                    case Constant.Text_MondayAbbr:
                        item.Week = 2;
                        break;
                    case Constant.Text_TuesdayAbbr:
                        item.Week = 3;
                        break;
                    case Constant.Text_WednesdayAbbr:
                        item.Week = 4;
                        break;
                    case Constant.Text_ThursdayAbbr:
                        item.Week = 5;
                        break;
                    case Constant.Text_FridayAbbr:
                        item.Week = 6;
                        break;
                    case Constant.Text_SaturdayAbbr:
                        item.Week = 7;
                        break;
                }
                //这里的cs 第0个是星期，1-n是时间段
                for (int i = 1; i < cs.Length; i++)
                {
                    // Ranges are inclusive: "9-11" sets hours 9, 10 and 11. A piece with no '-', a
                    // non-numeric bound or an hour beyond the Hour array throws, and the catch
                    // below handles it.
                    var time = cs[i].Split('-');
                    var start = int.Parse(time[0]);
                    var endt = int.Parse(time[1]);
                    for (int k = start; k <= endt; k++)
                    {
                        item.Hour[k] = 1;
                    }
                }
                return item;
            }
            catch (Exception ex)
            {
                // Any parse failure is logged and gives null, so one malformed day is dropped
                // without discarding the other days.
                LogHelper.Log.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 转成目标地域ID
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override int[] ToRegionTarget(int index)
        {
            // The cleaned text is handed to BasicAdapter.ToRegionTargetCode, so the null marker
            // arrives there as an empty string.
            return BasicAdapter.ToRegionTargetCode(TotValue(index));
        }
    }

}
