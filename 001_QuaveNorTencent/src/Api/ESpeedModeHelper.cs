/*
 * Maps a speed mode string to ESpeedMode through an exact-match table, and GetEnumString returns
 * the GetAttachBinderData value of the resolved member.
 */
using Prilarix.Common.Extensions;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{

    public class ESpeedModeHelper : IConvertEnumHelper
    {
        private static readonly Dictionary<string, ESpeedMode> _dict = new Dictionary<string, ESpeedMode>
        {
            { "SPEED_MODE_STANDARD", ESpeedMode.SPEED_MODE_STANDARD },
            { "SPEED_MODE_FAST", ESpeedMode.SPEED_MODE_FAST },
        };

        public static ESpeedMode GetEnum(string aValue)
        {
            // SPEED_MODE_STANDARD survives only null or empty input; for an unmatched key such as
            // "FAST", TryGetValue stores default(ESpeedMode).
            var _item = ESpeedMode.SPEED_MODE_STANDARD;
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
