/*
 * Turns loosely typed values into typed values or display text. The short extension methods
 * forward to MyConvert with a fixed or given fallback. FormatTo picks a text layout from a
 * FormatType, and the first ConvertTo picks a target from a ConvertType; each hands the parsing to
 * MyConvert and then lays out dates, numbers, percents or lookup labels. The second ConvertTo
 * takes a runtime Type and works by reflection through ordered checks for null, exact type, enum,
 * generic wrappers such as Nullable, Guid and Version before falling back to Convert.ChangeType.
 * The methods keep no state of their own and can be called in any order.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Common.Extensions;

namespace Prilarix.Common
{
    /// <summary>
    /// 将object类型的数据转换或格式化为指定类型的数据
    /// </summary>
    public static class ValueExtensions
    {
        /// <summary>
        /// 值转长整数，不能转换时返回缺省值
        /// </summary>
        public static long ToLong(this object value, long defaultValue = 0) => MyConvert.ToLong(value, defaultValue);

        /// <summary> The forms 027's Bll writes: x.ToStr() (text, empty for null), x.ToInt64(), s.ToIntMaybe() (null when not a number), an enum's number as text, b.GetValueOrFalse(). </summary>
        public static string ToStr(this object value) => MyConvert.ToString(value);
        /// <summary>
        /// Fixes the fallback at 0, so it gives the same result as ToLong or MyToLong called
        /// without a default.
        /// </summary>
        public static long ToInt64(this object value) => MyConvert.ToLong(value, 0L);
        public static long MyToLong(this object value, long defaultValue = 0) => MyConvert.ToLong(value, defaultValue);
        public static int? ToIntMaybe(this string value) => MyConvert.ToNullableInt(value);
        /// <summary>
        /// Convert.ToInt64 reads an enum's underlying number, so a member declared as 3 yields "3"
        /// rather than its name.
        /// </summary>
        public static string ToStringMaybe(this Enum value) => value == null ? null : Convert.ToInt64(value).ToString();
        /// <summary>
        /// A null bool? counts as false, so only an explicit true returns true.
        /// </summary>
        public static bool GetValueOrFalse(this bool? value) => value ?? false;

        /// <summary>
        /// 将object类型的数据格式化为指定的显示样式
        /// </summary>
        /// <param name="aValue"></param>
        /// <param name="aFormatType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object FormatTo(this object aValue, FormatType aFormatType)
        {
			// Each case returns display text, but the return type is object so callers can treat
			// this like ConvertTo; an unknown format falls to the default and yields an empty string.
			switch (aFormatType)
            {
                case FormatType.None:
                    // Like the date cases, a null value produces empty text.
                    if (aValue == null) return "";
                    return aValue.ToString();
                // In these custom patterns the hyphens are literal, but each colon is written as
                // the current culture's time separator.
                case FormatType.DateTime:
                    {
                        if (aValue == null) return "";
                        return MyConvert.ToDateTime(aValue).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                case FormatType.Date:
                    {
                        if (aValue == null) return "";
                        return MyConvert.ToDateTime(aValue).ToString("yyyy-MM-dd");
                    }
                case FormatType.Time:
                    {
                        if (aValue == null) return "";
                        return MyConvert.ToDateTime(aValue).ToString("HH:mm:ss");
                    }
                // Day2Date, Month2Date and Year2Date read the value as an int count, with 0 as the
                // fallback, and let DateTimeHelper turn it into a date; only the part named by the
                // case is printed, so Month2Date shows just year and month.
                case FormatType.Day2Date:
                    {
                        if (aValue == null) return "";
                        DateTime dt = DateTimeHelper.GetDateTimeByDay(MyConvert.ToInt(aValue, 0));
                        return dt.ToString("yyyy-MM-dd");
                    }
                case FormatType.Month2Date:
                    {
                        if (aValue == null) return "";
                        DateTime dt = DateTimeHelper.GetDateTimeByMonth(MyConvert.ToInt(aValue, 0));
                        return dt.ToString("yyyy-MM");
                    }
                case FormatType.Year2Date:
                    {
                        if (aValue == null) return "";
                        DateTime dt = DateTimeHelper.GetDateTimeByYear(MyConvert.ToInt(aValue, 0));
                        return dt.ToString("yyyy");
                    }
                // A value MyConvert.ToBool can't read counts as false, so the result is always one
                // of the two ValueBox values and never empty text.
                case FormatType.Bool:
                    {
                        if (MyConvert.ToBool(aValue, false))
                            return ValueBox.Bool1;
                        else
                            return ValueBox.Bool0;
                    }
                case FormatType.BoolZh:
                    {
                        if (MyConvert.ToBool(aValue, false))
                            return ValueBox.BoolZh1;
                        else
                            return ValueBox.BoolZh0;
                    }
                // The numeric cases have no null check of their own; a null or unreadable value
                // goes to MyConvert with 0 as the fallback.
                case FormatType.Short:
                    {
                        return MyConvert.ToShort(aValue, 0).ToString();
                    }
                case FormatType.Int:
                    {
                        int v = MyConvert.ToInt(aValue, 0);
                        return v.ToString();
                    }
                case FormatType.Double:
                    return MyConvert.ToDouble(aValue, 0).ToString();
                case FormatType.Double0:
                    return MyConvert.ToDoubleFormat(aValue, "0.").ToString();
                case FormatType.Double2:
                    return MyConvert.ToDoubleFormat(aValue, "0.00").ToString();
                case FormatType.Double4:
                    return MyConvert.ToDoubleFormat(aValue, "0.0000").ToString();
                case FormatType.String:
                    if (aValue == null) return "";
                    return aValue.ToString();
                // The value is multiplied by 100 before the pattern is applied, so the digits
                // count in percent units: a fraction read as 0.12345 becomes 12.345, goes through
                // "0.00", and then gets "%" appended.
                case FormatType.Percent0:
                    {
                        double v = MyConvert.ToDouble(aValue, 0);
                        v = MyConvert.ToDoubleFormat(v*100, "0.");
                        return v.ToString() + "%";
                    }
                case FormatType.Percent2:
                    {
                        double v = MyConvert.ToDouble(aValue, 0);
                        v = MyConvert.ToDoubleFormat(v*100, "0.00");
                        return v.ToString() + "%";
                    }
                case FormatType.Percent4:
                    {
                        double v = MyConvert.ToDouble(aValue, 0);
                        v = MyConvert.ToDoubleFormat(v*100, "0.0000");
                        return v.ToString() + "%";
                    }
                // Unlike the Percent0 to Percent4 cases, nothing is parsed or scaled; the value's
                // own text gets "%" appended, so 50 becomes "50%".
                case FormatType.PercentSign:
                    {
                        if (aValue == null) return string.Empty;
                        return aValue.ToString() + "%";
                    }
                case FormatType.Platform:
                    {
                        // The cast accepts any int, including numbers with no named EPlatform
                        // member; GetAttachBinderData then supplies the display text.
                        EPlatform t = (EPlatform)MyConvert.ToInt(aValue, 0);
                        return t.GetAttachBinderData();
                    }
                case FormatType.SemDevice:
                    {
                        // Only 0, 1 and 2 have labels, and any other number gives empty text; when
                        // MyConvert falls back to 0, an unreadable value shows the SemDeviceAll
                        // label.
                        var deviceType = MyConvert.ToInt(aValue, 0);
                        switch (deviceType)
                        {
                            case 0:
                                return ValueBox.SemDeviceAll;
                            case 1:
                                return ValueBox.SemDevicePC;
                            case 2:
                                return ValueBox.SemDeviceMobile;
                            default:
                                return string.Empty;
                        }
                    }
                default:
                    return string.Empty;
            }
		}

        /// <summary>
        /// 将object类型的数据转换为指定的类型
        /// </summary>
        /// <param name="aValue"></param>
        /// <param name="aConvertType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object ConvertTo(this object aValue, ConvertType aConvertType)
        {
			// Unlike FormatTo, results keep their own types and are returned boxed; a nullable
			// result boxes to either its inner value or a null reference, so callers test the
			// object for null.
			switch (aConvertType)
			{
                // None and the default branch both return the input untouched, so an unrecognized
                // ConvertType passes the value through instead of yielding empty text.
                case ConvertType.None:
                    return aValue;
                case ConvertType.String:
					{
                        // String is the only case here that checks for null itself, mapping it to
                        // empty text.
                        if (aValue == null)
                            return "";
                        return aValue.ToString();
                    }
                case ConvertType.Int:
                    return MyConvert.ToInt(aValue, 0);
                case ConvertType.IntNullable:
                    return MyConvert.ToNullableInt(aValue);
                case ConvertType.Short:
                    return MyConvert.ToShort(aValue, 0);
                case ConvertType.ShortNullable:
                    return MyConvert.ToNullableShort(aValue);
                case ConvertType.Long:
                    return MyConvert.ToLong(aValue, 0);
                case ConvertType.LongNullable:
                    return MyConvert.ToNullableLong(aValue);
                case ConvertType.Double:
                    return MyConvert.ToDouble(aValue, 0);
                case ConvertType.DoubleNullable:
                    return MyConvert.ToNullableDouble(aValue);
                case ConvertType.Double0:
                    return MyConvert.ToDoubleFormat(aValue, "0.");
                case ConvertType.Double2:
                    return MyConvert.ToDoubleFormat(aValue, "0.00");
                case ConvertType.Double4:
                    return MyConvert.ToDoubleFormat(aValue, "0.0000");
                case ConvertType.Float:
                    return MyConvert.ToFloat(aValue, 0);
                case ConvertType.FloatNullable:
                    return MyConvert.ToNullableFloat(aValue);
                case ConvertType.Bool:
                    return MyConvert.ToBool(aValue, false);
                case ConvertType.DateTime:
                    return MyConvert.ToDateTime(aValue);
                case ConvertType.DateTimeNullable:
                    return MyConvert.ToNullableDateTime(aValue);
                // Two steps: the value is first read as a DateTime, and that DateTime is then
                // turned into a timestamp, so any input ToDateTime accepts works here too.
                case ConvertType.DateTime2TimeStamp:
                    return MyConvert.ToTimeStamp(MyConvert.ToDateTime(aValue));
                // Seconds are read through int while Millisecond2DateTime reads through long, so
                // the seconds value is bounded by int's range of about ±2.1 billion.
                case ConvertType.Second2DateTime:
					{
                        return MyConvert.ToDateTimeBySecond(MyConvert.ToInt(aValue, 0));
                    }
                case ConvertType.Millisecond2DateTime:
					{
                        return MyConvert.ToDateTimeByMillisecond(MyConvert.ToLong(aValue, 0));
                    }
                case ConvertType.Byte:
                    {
                        return MyConvert.ToByte(aValue);
                    }
                case ConvertType.ByteNullable:
                    {
                        return MyConvert.ToNullableByte(aValue);
                    }
                default:
                    return aValue;
            }
		}

		/// <summary>
		/// Converts to a Type known only at run time through checks in a fixed order; each later
		/// check assumes the earlier ones failed, so the GetType call in the exact-match test
		/// relies on the null checks coming first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object ConvertTo(this object aValue, Type type)
		{
			// A null value for a generic type yields a new instance from its parameterless
			// constructor: for Nullable<T> this boxes to null, a generic class such as List<int>
			// comes back empty, and a type without such a constructor throws.
			if (aValue == null && type.IsGenericType)
			{
				return Activator.CreateInstance(type);
			}
			if (aValue == null)
			{
				return null;
			}
			// An exact match returns the same reference; a base-class or interface target does not
			// match here and goes on to the later checks.
			if (type == aValue.GetType())
			{
				return aValue;
			}
			if (type.IsEnum)
			{
				// Strings go through Enum.Parse, which takes member names or numeric text and
				// throws on text it cannot match; other values such as an int go through
				// Enum.ToObject, which also accepts numbers with no named member.
				if (aValue is string)
				{
					return Enum.Parse(type, aValue as string);
				}
				else
				{
					return Enum.ToObject(type, aValue);
				}
			}
			//若是泛型数据类型T?类型，则用此方法可以正确转换
			if (!type.IsInterface && type.IsGenericType)
			{
                // Only the first type argument is used: for int?, a string "5" is converted to int
                // 5 by the recursive call, then wrapped as int? 5, which boxes as a plain int.
                Type innerType = type.GetGenericArguments()[0];
                object innerValue = ConvertTo(aValue, innerType);
                return Activator.CreateInstance(type, new object[] { innerValue });
			}
			// String's IConvertible has no conversion to Guid or Version, so these two types are
			// built from the text directly.
			if (aValue is string && type == typeof(Guid))
				return new System.Guid(aValue as string);
			if (aValue is string && type == typeof(Version))
				return new System.Version(aValue as string);
			// A value that is not IConvertible cannot go through ChangeType, so it is returned as
			// is even though its type differs from the target.
			if (!(aValue is IConvertible))
				return aValue;
			// ChangeType uses the current culture, so text such as "1,5" can read differently from
			// one culture to another, and it throws on values it cannot convert instead of giving
			// a default.
			return Convert.ChangeType(aValue, type);
		}
	}

    /// <summary>
    /// Members take the values 0 upward in declaration order, so None is 0 and is also the type's
    /// default; adding a member anywhere but the end renumbers the members after it.
    /// </summary>
    public enum FormatType
    {
        /// <summary>
        /// 保留原来的值
        /// </summary>
        None,
        /// <summary>
        /// 显示为 yyyy-MM-dd HH:mm:ss型
        /// </summary>
        DateTime,
        /// <summary>
        /// 显示为 yyyy-MM-dd型
        /// </summary>
        Date,
        /// <summary>
        /// 显示为 HH:mm:ss 型
        /// </summary>
        Time,
        /// <summary>
        /// 显示为 yyyy-MM-dd型
        /// </summary>
        Day2Date,
        /// <summary>
        /// 显示为 yyyy-MM 型
        /// </summary>
        Month2Date,
        /// <summary>
        /// 显示为yyyy型
        /// </summary>
        Year2Date,
        /// <summary>
        /// 显示为True或False型
        /// </summary>
        Bool,
        /// <summary>
        /// 显示为 是 或 否型
        /// </summary>
        BoolZh,
        /// <summary>
        /// 显示为Short类型
        /// </summary>
        Short,
        /// <summary>
        /// 显示为Int类型
        /// </summary>
        Int,
        /// <summary>
        /// 显示为Double类型
        /// </summary>
        Double,
        /// <summary>
        /// 显示为Double类型 0.
        /// </summary>
        Double0,
        /// <summary>
        /// 显示为Double类型 0.00
        /// </summary>
        Double2,
        /// <summary>
        /// 显示为Double类型 0.0000
        /// </summary>
        Double4,
        /// <summary>
        /// 显示为String类型
        /// </summary>
        String,
        /// <summary>
        /// 显示为Double类型 0.%
        /// </summary>
        Percent0,
        /// <summary>
        /// 显示为Double类型 0.00%
        /// </summary>
        Percent2,
        /// <summary>
        /// 显示为Double类型 0.0000%
        /// </summary>
        Percent4,
        /// <summary>
        /// 右边显示%
        /// </summary>
        PercentSign,
        /// <summary>
        /// 显示服务器平台枚举
        /// </summary>
        Platform,
        /// <summary>
        /// SEM设备枚举
        /// </summary>
        SemDevice,
    }

    /// <summary>
    /// Numbered 0 upward in declaration order like FormatType, so None is the default and new
    /// members belong at the end to keep existing numbers stable.
    /// </summary>
    public enum ConvertType
    {
        /// <summary>
        /// 不做动作,将object类型直接返回
        /// </summary>
        None,
        /// <summary>
        /// 转换为 String 类型
        /// </summary>
        String,
        /// <summary>
        /// 转换为 Int 类型
        /// </summary>
        Int,
        /// <summary>
        /// 转换为 Int? 类型型
        /// </summary>
        IntNullable,
        /// <summary>
        /// 转换为 Short类型
        /// </summary>
        Short,
        /// <summary>
        /// 转换为 Short?类型
        /// </summary>
        ShortNullable,
        /// <summary>
        /// 转换为 long 类型
        /// </summary>
        Long,
        /// <summary>
        /// 转换为 long?类型
        /// </summary>
        LongNullable,
        /// <summary>
        /// 转换为 Double 类型
        /// </summary>
        Double,
        /// <summary>
        /// 转换为 double? 类型
        /// </summary>
        DoubleNullable,
        /// <summary>
        /// 转换为Double类型 0.
        /// </summary>
        Double0,
        /// <summary>
        /// 转换为Double类型 0.00
        /// </summary>
        Double2,
        /// <summary>
        /// 转换为Double类型 0.0000
        /// </summary>
        Double4,
        /// <summary>
        /// 转换为 Float 类型
        /// </summary>
        Float,
        /// <summary>
        /// 转换为 Float?类型
        /// </summary>
        FloatNullable,
        /// <summary>
        /// 转换为 Bool类型
        /// </summary>
        Bool,
        /// <summary>
        /// 转换为 DateTime 类型
        /// </summary>
        DateTime,
        /// <summary>
        /// 转换为 DateTime? 类型
        /// </summary>
        DateTimeNullable,
        /// <summary>
        /// 转换为 时间戳 类型
        /// </summary>
        DateTime2TimeStamp,
        /// <summary>
        /// Unix秒数转换为.NET DateTime
        /// </summary>
        Second2DateTime,
        /// <summary>
        /// Unix毫秒数转换为.NET DateTime
        /// </summary>
        Millisecond2DateTime,
        /// <summary>
        /// 转换为字节类型
        /// </summary>
        Byte,
        /// <summary>
        /// 转换为字节空类型
        /// </summary>
        ByteNullable,
    }
}
