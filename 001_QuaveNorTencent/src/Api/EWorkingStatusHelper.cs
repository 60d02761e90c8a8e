/*
 * Resolves raw strings to EWorkingStatus categories through a static table of six entries. GetEnum
 * does the lookup. GetEnumString, the IConvertEnumHelper member, feeds its string through GetEnum
 * and returns the GetAttachBinderData extension's result for the category found.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api
{

    public class EWorkingStatusHelper : IConvertEnumHelper
    {
        /// <summary>
        /// Initialized once with Add calls, so a duplicate key would throw during type
        /// initialization. Lookups compare keys case-sensitively.
        /// </summary>
        private static readonly Dictionary<string, EWorkingStatus> _dict =
            new Dictionary<string, EWorkingStatus>
            {
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(29458),
                    EWorkingStatus.COLLEGE_STUDENT
                },
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(29492),
                    EWorkingStatus.BUSINESS_USER
                },
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(29522),
                    EWorkingStatus.GOVERNMENT_OFFICER
                },
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(29562),
                    EWorkingStatus.SCIENCE_EDUCATOR
                },
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(29598),
                    EWorkingStatus.IT_WORKER
                },
                {
                    owKRlcj3hU0XYPYsGV.JHoO8QvjdCeiaFAvKy.nJJY3xKtcF(29620),
                    EWorkingStatus.HEALTH_CARE_WORKER
                }
            };

        public static EWorkingStatus GetEnum(string aValue)
        {
            var vTheEnum = EWorkingStatus.COLLEGE_STUDENT; // 默认值是 COLLEGE_STUDENT
            if(!string.IsNullOrEmpty(aValue))
            {
                // On a miss the out parameter becomes default(EWorkingStatus), replacing the
                // preset value, so COLLEGE_STUDENT is the result only for null or empty input.
                _dict.TryGetValue(aValue, out vTheEnum);
            }
            return vTheEnum;
        }

        /// <summary>
        /// aEnum holds the raw string code, not an enum value.
        /// </summary>
        public string GetEnumString(string aEnum)
        {
            return GetEnum(aEnum).GetAttachBinderData();
        }
    }
}
