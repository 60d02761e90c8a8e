/*
 * Converts a logical operator string, LOGISTIC_AND or LOGISTIC_OR, to its ESubMethodOperators
 * member, and GetEnumString returns that member's GetAttachBinderData string.
 */
using Prilarix.Common.Extensions;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{

    public class ESubMethodOperatorsHelper : IConvertEnumHelper
    {
        private static readonly Dictionary<string, ESubMethodOperators> _dict = new Dictionary<string, ESubMethodOperators>
        {
            { "LOGISTIC_AND", ESubMethodOperators.LOGISTIC_AND },
            { "LOGISTIC_OR", ESubMethodOperators.LOGISTIC_OR },
        };

        public static ESubMethodOperators GetEnum(string aValue)
        {
            // Null or empty input yields LOGISTIC_AND; a differently cased "logistic_or" is not
            // found, and TryGetValue then sets default(ESubMethodOperators).
            var _item = ESubMethodOperators.LOGISTIC_AND;
            if (!string.IsNullOrEmpty(aValue))
                _dict.TryGetValue(aValue, out _item);
            return _item;
        }

        public string GetEnumString(string aEnum)
        {
            return GetEnum(aEnum).GetAttachBinderData();
        }
    }
}
