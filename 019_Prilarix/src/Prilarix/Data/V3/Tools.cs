/*
 * Numbers dates from a fixed start date, rewrites SQL templates, and builds suffixed names for
 * derived columns. GetDate builds an MDate whose year and month count from beginDate's year and
 * whose week is derived from the day number that DateTimeHelper supplies. FormatTemplate and
 * ParseTemplate share one scan over {name} placeholders. Text outside braces is copied and each
 * placeholder is replaced. A placeholder followed by '(' is quoted and makes the whole result
 * bracketed.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 帮助
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// 项目起始日期
        /// </summary>
        private static readonly DateTime beginDate = new DateTime(2020, 1, 1);

        /// <summary>
        /// 获取距项目起始年份的总月份
        /// </summary>
        /// <param name="date"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int Getmo_now(DateTime date, int year)
        {
            // Months are counted so that January of beginDate's year is 1; a March date with year
            // 1 gives 12 * 1 + 3 = 15.
            return (12 * year) + date.Month;
        }

        /// <summary>
        /// 获取指定天数是第几周
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetWeek(int day)
        {
            // Integer division numbers weeks from 1: days below 6 give 1, day 6 gives 7 / 7 + 1 =
            // 2, day 13 gives 3, and each later week spans seven days.
            return (day + 1) / 7 + 1;
        }

        /// <summary>
        /// 获取日期的成员的个数
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("使用Jw.Common DateTimeHelper中的方法")]
        public static int GetYear(DateTime date)
        {
            // Only calendar years are compared, so any date in the year after beginDate's gives 1,
            // and an earlier year gives a negative number.
            return date.Year - beginDate.Year;
        }

        /// <summary>
        /// 获取日期是第几月
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("使用Jw.Common DateTimeHelper中的方法")]
        public static int GetMonth(DateTime date)
        {
            return DateTimeHelper.GetMonth(date);
        }

        /// <summary>
        /// 获取日期是第几周
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("使用Jw.Common DateTimeHelper中的方法")]
        public static int GetWeek(DateTime date)
        {
            return GetWeek(DateTimeHelper.GetDay(date));
        }

        /// <summary>
        /// 获取日期是第几天
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("使用Jw.Common DateTimeHelper中的方法")]
        public static int GetDay(DateTime date)
        {
            return DateTimeHelper.GetDay(date);
        }

        /// <summary>
        /// 获取指定天数的日期
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("使用Jw.Common DateTimeHelper中的方法")]
        public static DateTime GetDateTimeByDay(int day)
        {
            return DateTimeHelper.GetDateTimeByDay(day);
        }

        /// <summary>
        /// 获取MDate实例
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MDate GetDate(DateTime date)
        {
            MDate mDate = new MDate();
            // 年是自正式使用后开始计算，
            mDate.Year = date.Year - beginDate.Year;
            // Month relies on Year being set first, as Getmo_now adds twelve per elapsed year.
            mDate.Month = Getmo_now(date, mDate.Year);
            mDate.Day = Prilarix.Common.DateTimeHelper.GetDay(date);
            // Week is derived from Day, so Day must be assigned before this line.
            mDate.Week = GetWeek(mDate.Day);

            return mDate;
        }

        /// <summary>
        /// 格式化SQL字符串,把SQL字段用中括号 {}标识
        /// 格式化以后返回被标识的字段名作为需要获取MySQL数据库参数名
        /// 此方法用于解决mysql数据库存储过程参数和数据表字段相同不识别的问题
        /// </summary>
        /// <param name="sql"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatTemplate(string sql, Dictionary<string, string> dic)
        {
            string res = string.Empty;
            bool getfe = false;
            int index;
            // Each pass either moves the text before the next '{' into res, leaving sql starting
            // with '{', or consumes one {name} placeholder. For example, "a={x} b" with x mapped
            // to y yields "a=y b", and a name missing from dic is written as it stands. dic must
            // not be null, since TryGetValue is called on it.
            while ((index = sql.IndexOf('{')) > -1)
            {
                if (index > 0)//不是以{开头
                {
                    res += sql.Substring(0, index);
                    sql = sql.Remove(0, index);
                }
                else if (index == 0)
                {
                    int end = sql.IndexOf('}');
                    if (end > -1)
                    {
                        string str2 = sql.Substring(1, end - 1);
                        if (dic.TryGetValue(str2, out var temp))
                        {
                            str2 = temp;
                        }
                        // A '}' at the very end of sql has no following character, so it is
                        // handled as a plain placeholder in the else branch.
                        if (sql.Length - 1 > end)
                        {
                            string nextc = sql.Substring(end + 1, 1);
                            // For "{F}(1)", res gets F in single quotes and the '(' is removed
                            // with the brace. The rest, 1), is copied at the end, giving ['F'1)].
                            if (nextc == "(") //函数， 如: Get_xxx(5, AstId)
                            {
                                getfe = true;
                                res += '\'' + str2 + '\'';
                                sql = sql.Remove(0, end + 2); // 移除 }(
                            }
                            else
                            {
                                res += str2;//根据内容实际情况再确认是否需要单引号
                                sql = sql.Remove(0, end + 1);
                            }
                        }
                        else
                        {
                            res += str2;//根据内容实际情况再确认是否需要单引号
                            sql = sql.Remove(0, end + 1);
                        }
                    }
                    else
                    {
                        // A '{' with no '}' after it ends the scan, and the remaining text, brace
                        // included, is appended unchanged below.
                        break;
                    }
                }
            }
            res += sql;
            // One function placeholder anywhere is enough to bracket the whole result.
            if (getfe)
            {
                return "[" + res + "]";
            }
            return res;
        }

        /// <summary>
        /// 格式化SQL字符串,把SQL字段用中括号 {}标识
        /// 格式化以后返回被标识的字段名作为需要获取MySQL数据库参数名
        /// 此方法用于解决mysql数据库存储过程参数和数据表字段相同不识别的问题
        /// <para>返回两个值的数组，数组的0位置表示mysql数据库的，1的位置表示sqlserver数据库的</para>
        /// </summary>
        /// <param name="sql"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string[] ParseTemplate(string sql)
        {
            string name = string.Empty;
            string name2 = string.Empty;
            bool isFun = false;
            int index;
            // This is the same scan as FormatTemplate without a dictionary, building name and
            // name2 side by side; they receive identical text except at function placeholders.
            while ((index = sql.IndexOf('{')) > -1)
            {
                if (index > 0)//不是以{开头
                {
                    name += sql.Substring(0, index);
                    name2 += sql.Substring(0, index);
                    sql = sql.Remove(0, index);
                }
                else if (index == 0)
                {
                    int end = sql.IndexOf('}');
                    if (end > -1)
                    {
                        string str2 = sql.Substring(1, end - 1);
                        if (sql.Length - 1 > end)
                        {
                            string nextc = sql.Substring(end + 1, 1);
                            if (nextc == "(") //函数， 如: Get_xxx(5, AstId)
                            {
                                isFun = true;
                                // A function placeholder adds its quoted name to name only. name2
                                // skips it, so "{F}(1)" gives name 'F'1) and name2 1).
                                name += '\'' + str2 + '\'';
                                sql = sql.Remove(0, end + 2); // 移除 }(
                            }
                            else
                            {
                                name += str2;//根据内容实际情况再确认是否需要单引号
                                name2 += str2;
                                sql = sql.Remove(0, end + 1);
                            }
                        }
                        else
                        {
                            name += str2;//根据内容实际情况再确认是否需要单引号
                            name2 += str2;
                            sql = sql.Remove(0, end + 1);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            name += sql;
            name2 += sql;
            if (isFun)
            {
                // Both strings are bracketed when any placeholder was a function; "x={a}" with no
                // function gives x=a twice.
                return new string[] { "[" + name + "]", "[" + name2 + "]" };
            }
            return new string[] { name, name2 };
        }

        /// <summary>
        /// 获取带有 Last 后缀的名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ColumnLast(string name)
        {
            // Appends three underscores and the suffix, so Cost becomes Cost___Last; ColumnDiff
            // and ColumnRate below follow the same pattern.
            return name + "___Last";
        }

        /// <summary>
        /// 获取带有 Diff 后缀的名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ColumnDiff(string name)
        {
            return name + "___Diff";
        }

        /// <summary>
        /// 获取带有 Rate 后缀的名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ColumnRate(string name)
        {
            return name + "___Rate";
        }

    }
}
