/*
 * Resolves raw strings to EUvIndex levels through a static table. The instance GetEnumString,
 * required by IConvertEnumHelper, chains GetEnum with the GetAttachBinderData extension to produce
 * a string for the resolved level.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api
{

    public class EUvIndexHelper : IConvertEnumHelper
    {

        /// <summary>
        /// Holds five entries, created once when the type initializes. The collection initializer's
        /// Add throws on a repeated key, and matching is exact and case-sensitive.
        /// </summary>
        private static readonly Dictionary<string, EUvIndex> _dict =
            new Dictionary<string, EUvIndex>
            {
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(29366),
                    EUvIndex.WEAK
                },
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(29378),
                    EUvIndex.TEND_WEAK
                },
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(29400),
                    EUvIndex.MEDIUM
                },
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(29416),
                    EUvIndex.TEND_STRONG
                },
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(29442),
                    EUvIndex.STRONG
                }
            };

        public static EUvIndex GetEnum(string aValue)
        {
            var vTheEnum = EUvIndex.WEAK; // 默认值是 WEAK
            if (!string.IsNullOrEmpty(aValue))
            {
                // When the key is absent, TryGetValue sets vTheEnum to default(EUvIndex), so WEAK
                // comes back only when aValue is null or empty.
                _dict.TryGetValue(aValue, out vTheEnum);
            }
            return vTheEnum;
        }

        public string GetEnumString(string aEnum)
        {
            return GetEnum(aEnum).GetAttachBinderData();
        }
    }
}
