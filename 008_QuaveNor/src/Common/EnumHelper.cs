using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace QuaveNor.Common
{
    /// <summary>
    /// 枚举工具类
    /// </summary>
    public class EnumHelper
    {
        /// <summary>
        /// 枚举值
        /// </summary>
        private static ConcurrentDictionary<string, ConcurrentDictionary<string, object>> enumConcurrentDictionary = new ConcurrentDictionary<string, ConcurrentDictionary<string, object>>();

        /// <summary>
        /// 负数正则
        /// </summary>
        private static Regex regexNegativeNumber = new Regex("^\\d");

        /// <summary>
        /// 其它字符正则
        /// </summary>
        private static Regex regexOtherCharacters = new Regex("[^\\w_]");

        /// <summary>
        /// 枚举字符串解析
        /// 枚举必需定义默认值,否则值的出现的字段都会被转为默认值
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T Parse<T>(string value)
        {
            // Only types whose direct base type is Enum are parsed; any other T falls through and
            // returns default(T) without looking at the value.
            var type = typeof(T);
            if (type.BaseType == typeof(System.Enum))
            {
                if (string.IsNullOrEmpty(value))
                {
                    return default(T);
                }
                // A value starting with a digit gets a leading underscore, so "3" is looked up as
                // "_3" and "3-a" ends up as "_3_a".
                if (regexNegativeNumber.IsMatch(value))
                {
                    value = "_" + value;
                }
                // Any character other than a letter, digit or underscore becomes an underscore, so
                // "a-b c" is looked up as "a_b_c"; the lookup is case-sensitive.
                value = regexOtherCharacters.Replace(value, "_");
                ConcurrentDictionary<string, object> pairs = null;
                object v = null;
                // Cached pairs are keyed by the enum's full type name, and each type maps member
                // names from ToString() to boxed values.
                if (enumConcurrentDictionary.TryGetValue(type.FullName, out pairs) && pairs.TryGetValue(value, out v))
                {
                    return (T)v;
                }

                // On a cache miss the whole member table is rebuilt, even when the type is already
                // cached and only the name was absent.
                var arrays = System.Enum.GetValues(type);
                if (arrays != null)
                {
                    pairs = new ConcurrentDictionary<string, object>();
                    foreach (var item in arrays)
                    {
                        // Members sharing one numeric value share one ToString() name, so TryAdd
                        // keeps only the first of them.
                        pairs.TryAdd(item.ToString(), item);
                    }

                    // If another thread already cached this type, TryAdd keeps that table, and the
                    // lookup below still uses the local one.
                    enumConcurrentDictionary.TryAdd(type.FullName, pairs);

                    object found = null;
                    if (pairs.TryGetValue(value, out found))
                    {
                        return (T)found;
                    }
                }
            }
            // An unknown name gives default(T), which is the member with value zero; the enum
            // needs a meaningful zero member, or unmatched text cannot be told apart from it.
            return default(T);
        }

        /// <summary>
        /// 枚举字符串解析
        /// 枚举必需定义默认值,否则值的出现的字段都会被转为默认值
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<T> Parse<T>(List<string> values)
        {
            // A null list gives an empty list, and null or empty entries inside it become
            // default(T).
            if (values == null)
            {
                return new List<T>();
            }

            var list = new List<T>();
            foreach (var item in values)
            {
                list.Add(Parse<T>(item));
            }

            return list;
        }

        /// <summary>
        /// Parses each name as Parse<T>(string) does and turns the member into a value with convert
        /// (as BasicAdapterTencent.ToBehaviorEnum stores the scene and intensity names). Null gives null.
        /// </summary>
        public static int[] Parse<T>(string[] values, Func<T, int> convert)
        {
            return values?.Select(v => convert(Parse<T>(v))).ToArray();
        }

        /// <summary>
        /// An enum value stored or sent as a number (a database column, an API field): null when it
        /// is empty or not a number, so a cast to a nullable enum keeps "not set".
        /// </summary>
        public static int? ToInt(object value)
        {
            if (value is Prilarix.Data.V3.DataReaderValue readerValue)
            {
                value = readerValue.Value;
            }
            return Prilarix.Common.MyConvert.ToNullableInt(value);
        }
    }

    /// <summary>
    /// 类型转换传入参数实现
    /// </summary>
    public class MConvertRegion
    {
        private ERegionType _regionType;
        /// <summary>
        /// 地域类型
        /// </summary>
        public ERegionType regionType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _regionType; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _regionType = value; }
        }
        private string _regions;
        /// <summary>
        /// 地域数据
        /// </summary>
        public string regions
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _regions; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _regions = value; }
        }

        /// <summary>
        /// 地域参数
        /// </summary>
        /// <param name="rType">地域类型</param>
        /// <param name="rgs">地域数据</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MConvertRegion(ERegionType rType, string rgs)
        {
            this.regionType = rType;
            this.regions = rgs;
        }
    }
}
