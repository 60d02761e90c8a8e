/*
 * Turns raw string codes into EUserOS members through a static lookup table. GetEnumString, the
 * IConvertEnumHelper member, resolves its input with GetEnum and then calls GetAttachBinderData on
 * the result.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api
{

    public class EUserOSHelper : IConvertEnumHelper
    {
        /// <summary>
        /// Filled once at type initialization through Add, so a duplicate key would throw there.
        /// Keys match with the default case-sensitive comparer.
        /// </summary>
        private static readonly Dictionary<string, EUserOS> _dict =
            new Dictionary<string, EUserOS>
            {
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(22210),
                    EUserOS.IOS
                },
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(22220),
                    EUserOS.ANDROID
                },
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(29318),
                    EUserOS.WINDOWS
                },
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(29336),
                    EUserOS.SYMBIAN
                },
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(29354),
                    EUserOS.JAVA
                }
            };

        public static EUserOS GetEnum(string aValue)
        {
            var vTheEnum = EUserOS.IOS; // 默认值是 IOS
            if (!string.IsNullOrEmpty(aValue))
            {
                // A miss makes TryGetValue write default(EUserOS), the enum's zero value, over
                // vTheEnum, so IOS is returned only for null or empty input.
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
