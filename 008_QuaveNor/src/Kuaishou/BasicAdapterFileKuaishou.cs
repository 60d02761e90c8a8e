/*
 * Turns a string array of Kuaishou file fields, held in the base class's Values, into typed
 * values. Every typed reader goes through TotValue, which returns an empty string both for an
 * out-of-range column and for the placeholder "--". As a result, blanks and placeholders fall
 * through to defaults: 0 for numbers, false for booleans and an empty array for lists and
 * schedules. ToMatchType and ToMatchPhraseType together turn a column's match code plus a phrase
 * code into one combined match value.
 */
using System;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Model;

namespace QuaveNor.Kuaishou
{
	public class BasicAdapterFileKuaishou<T> : BasicAdapterFile<T>
	{
		public BasicAdapterFileKuaishou(string[] values, T index)
			: base(values, index) { }

		/// <summary>
		///     显示原始值，不处理
		/// </summary>
		protected override string ToValueOriginal(int index)
		{
			// 数组下标越界
			if(index <= -1 || index >= this.Values.Length)
			{
				// Any index outside the array, including -1, yields an empty string, so callers
				// can read any column without a bounds check.
				return string.Empty;
			}

			// 否则取文件的值
			return this.Values[index];
		}

		/// <summary>
		///     获取值，“--”显示为空
		/// </summary>
		protected override string TotValue(int index)
		{
			string value = ToValueOriginal(index);

			// 如果是“--”，都是显示""
			if(value.Equals("--"))
			{
				return string.Empty;
			}

			return value;
		}

		/// <summary>
		///     显示数组
		/// </summary>
		protected override string[] ToArray(int index)
		{
			// Splits on ';' and drops empty entries, so "1;;2" gives two items and an empty value
			// gives an empty array.
			return this.TotValue(index).Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		///     显示数字
		/// </summary>
		protected override int ToInt(int index)
		{
			// A non-numeric or empty value gives 0.
			return this.ToInt(this.TotValue(index), 0);
		}

		/// <summary>
		///     显示数组
		/// </summary>
		protected override int[] ToIntArray(int len)
		{
			// The argument is a column index despite its name; each item is parsed on its own, so
			// "3;x;5.9" gives [3, 0, 5].
			string[] values = this.ToArray(len);
			var intArry = new int[values.Length];
			for(int i = 0; i < values.Length; i++)
			{
				intArry[i] = this.ToInt(values[i], 0);
			}

			return intArry;
		}

		/// <summary>
		///     显示布尔值
		/// </summary>
		protected override bool ToBool(int index)
		{
			// Only the exact text "是" gives true; anything else, including an empty value, gives
			// false.
			return string.Equals("是", this.TotValue(index), StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		///     显示长整数
		/// </summary>
		protected override long ToLong(int index)
		{
			return ToLong(this.TotValue(index), 0L);
		}

		/// <summary>
		///     显示浮点数
		/// </summary>
		protected override double ToDouble(int index)
		{
			return MyConvert.ToDouble(this.TotValue(index), 0d);
		}

		/// <summary>
		///     显示日期时间
		/// </summary>
		protected override DateTime ToDateTime(int index)
		{
			return MyConvert.ToDateTime(this.TotValue(index));
		}

		/// <summary>
		///     显示时间段，返回7个数组
		/// </summary>
		protected override PlanSchedule[] ToSchedule(int index)
		{
			// 时间段处理返回
			string str = TotValue(index);
			// An empty value returns no days at all rather than seven fully open days.
			if(string.IsNullOrEmpty(str))
			{
				return new PlanSchedule[0];
			}

			// Seven entries with Week 1 to 7; every hour starts at 1 and only the listed ranges
			// are cleared to 0.
			var planSchedule = new PlanSchedule[7];
			// 第一步，全部填充1
			for(int p = 0; p < planSchedule.Length; p++)
			{
				planSchedule[p] = new PlanSchedule();
				planSchedule[p].Week = p + 1;
				for(int h = 0; h < planSchedule[p].Hour.Length; h++)
				{
					planSchedule[p].Hour[h] = 1;
				}
			}

			// 第二步，填充0的值
			string[] sourceScheduleStr = str.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
			foreach(string dayStr in sourceScheduleStr)
			{
				if(string.IsNullOrEmpty(dayStr))
				{
					continue;
				}

				// Each segment must be exactly three comma-separated parts, "week,start,end"; any
				// other shape is skipped.
				string[] days = dayStr.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
				if(days.Length != 3)
				{
					continue;
				}

				int week = int.Parse(days[0]);
				int start = int.Parse(days[1]);
				int end = int.Parse(days[2]);
				int index1 = week - 1;
				// The end hour is exclusive: "2,8,10" sets Hour[8] and Hour[9] of Week 2 to 0. The
				// parts are parsed and used as indexes unchecked, so they must be integers, with
				// week from 1 to 7 and hours inside Hour.
				for(int n = start; n < end; n++)
				{
					planSchedule[index1].Hour[n] = 0;
				}
			}

			return planSchedule;
		}

		/// <summary>
		///     显示地域
		/// </summary>
		protected override int[] ToRegionTarget(int index)
		{
			// 通过键值转换出地域的代码返回
			return RegionManager.ToCodeArray(EPlatform.Kuaishou, this.ToIntArray(index));
		}

		/// <summary>
		/// Looks the column's code up among MatchTypeManager.AllMatchTypes by bdType, and returns
		/// -1 when no entry matches.
		/// </summary>
		protected int ToMatchType(string[] arry, int index, int? phrasetype)
		{
			// 通过当前索引找到z站的matchType
			int matchType = this.ToInt(index);

			// z站的matchType
			MMatchType mMatch = MatchTypeManager.AllMatchTypes.Find(item => item.bdType == matchType);
			if(mMatch == null)
			{
				// 没匹配到
				return -1;
			}

			// 如果是从ToPhrasetypeList进来的方法的话，要计算出扩展直邮匹配方式
			if(phrasetype.HasValue && phrasetype != -1)
			{
				// With a phrase type, the code and phrase type are packed together: code 2 with
				// phrasetype 1 gives 21. Otherwise, the matched entry's own type is returned.
				return matchType * 10 + phrasetype.Value;
			}

			return mMatch.type;
		}

		/// <summary>
		///     关键词短语匹配方式
		/// </summary>
		/// <returns></returns>
		protected int ToMatchPhraseType(string[] arry, int index)
		{
			// Uses -1 instead of 0 for an empty or non-numeric column, which ToMatchType reads as
			// having no phrase type.
			return this.ToInt(this.TotValue(index), -1);
		}

		/// <summary>
		/// 字符串转长整型
		/// </summary>
		/// <param name="value"></param>
		/// <param name="defaultNumber"></param>
		/// <returns></returns>
		private static long ToLong(string value, long defaultNumber = 0)
		{
			double result;
			// Parses as a double and then truncates, so "12.9" gives 12.
			if (!double.TryParse(value, out result))
			{
				return defaultNumber;
			}

			return (long)result;
		}

		/// <summary>
		///     字符串转整型
		/// </summary>
		/// <param name="value"></param>
		/// <param name="defaultNumber"></param>
		/// <returns></returns>
		private int ToInt(string value, int defaultNumber = 0)
		{
			// The cast truncates toward zero, so "-3.5" gives -3 and "7.99" gives 7.
			double result;
			if(!double.TryParse(value, out result))
			{
				return defaultNumber;
			}

			return (int)result;
		}
	}
}
