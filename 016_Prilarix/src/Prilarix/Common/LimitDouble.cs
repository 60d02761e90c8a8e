/*
 * Checks whether a number lies in an optional inclusive range. Every Check overload converts its
 * input to double and ends in Check(double), which compares it with Min and Max; a null bound
 * means no limit on that side.
 */
using Newtonsoft.Json;
using System;

namespace Prilarix.Common
{
    /// <summary>
    /// 限值浮点数
    /// </summary>
    public class LimitDouble : ILimit
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public LimitDouble(double? min = null, double? max = null, bool isNull = false)
        {
            Min = min;
            Max = max;
            IsNull = isNull;
        }
        /// <summary>
        /// 类型
        /// </summary>
        public LimitType Type { get { return LimitType.Double; } }
        /// <summary>
        /// 是否可以为空值
        /// </summary>
        public bool IsNull { get; set; }
        /// <summary>
        /// 最小值
        /// </summary>
        public double? Min { get; set; }
        /// <summary>
        /// 最大值
        /// </summary>
        public double? Max { get; set; }
        /// <summary>
        /// 验证值
        /// </summary>
        public LimitState Check(object value)
        {
            // A null reference returns NullValue at once; IsNull is not consulted here.
            if (value == null) return LimitState.NullValue;
            // Only a boxed double matches, so a boxed int or decimal gives TypeError even though
            // the typed overloads accept those types.
            if (value is double v)
            {
                return Check(v);
            }
            return LimitState.TypeError;
        }
        /// <summary>
        /// 验证值
        /// </summary>
        public LimitState Check(short value)
        {
            return Check((double)value);
        }
        /// <summary>
        /// 验证值
        /// </summary>
        public LimitState Check(int value)
        {
            return Check((double)value);
        }
        /// <summary>
        /// 验证值
        /// </summary>
        public LimitState Check(long value)
        {
            // Longs beyond 2^53 are rounded by this conversion, so a value just past a bound can
            // compare equal to it.
            return Check((double)value);
        }
        /// <summary>
        /// 验证值
        /// </summary>
        public LimitState Check(double value)
        {
            // Bounds are inclusive. With Min 0 and Max 10, both 0 and 10 succeed, -0.5 gives
            // NumberMin and 10.5 gives NumberMax.
            if (Min != null && value < Min) return LimitState.NumberMin;
            if (Max != null && value > Max) return LimitState.NumberMax;
            return LimitState.Succcess;
        }
        /// <summary>
        /// 验证值
        /// </summary>
        public LimitState Check(string value)
        {
            // Parsing follows the current culture, and text that does not parse gives TypeError
            // rather than a range result.
            if (double.TryParse(value, out var result))
            {
                return Check(result);
            }
            return LimitState.TypeError;
        }
    }
}
