/*
 * Converts the two conversion-tracking strings to EConversionTrackingEnabled, falling back to
 * CONVERSION_TRACKING_DISABLED for null or empty input, and maps the value to its attached string
 * through GetEnumString.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api;


public class EConversionTrackingEnabledHelper: IConvertEnumHelper
{       
    private static readonly Dictionary<string, EConversionTrackingEnabled> EConversionTrackingEnabledDictionary = new()
        {
            { "CONVERSION_TRACKING_DISABLED", EConversionTrackingEnabled.CONVERSION_TRACKING_DISABLED },
            { "CONVERSION_TRACKING_ENABLED", EConversionTrackingEnabled.CONVERSION_TRACKING_ENABLED }
        };

    public static EConversionTrackingEnabled GetEnum(string aValue)
    {
        var result = EConversionTrackingEnabled.CONVERSION_TRACKING_DISABLED;
        // Keys must match exactly; TryGetValue writes default(EConversionTrackingEnabled) into
        // result when the key is absent.
        if (!string.IsNullOrEmpty(aValue)) EConversionTrackingEnabledDictionary.TryGetValue(aValue, out result);
        return result;
    }
    public string GetEnumString(string aEnum)
    {
        return GetEnum(aEnum).GetAttachBinderData();
    }
}
