/*
 * Maps air-quality code strings to EAirQualityIndex members through a static dictionary keyed by
 * each member's own name, and GetEnumString passes the resolved member to the GetAttachBinderData
 * extension for its label.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 当前地区空气质量
    /// </summary>
    public class EAirQualityIndexHelper : IConvertEnumHelper 
    { 

        /// <summary>
        /// Keys come from ToString(), so lookup matches exact, case-sensitive member names such as
        /// "GOOD"; "good" finds nothing.
        /// </summary>
        static readonly Dictionary<string, EAirQualityIndex> enumData = new Dictionary<string, EAirQualityIndex>
        {

            {EAirQualityIndex.GOOD.ToString()                    ,EAirQualityIndex.GOOD},
            {EAirQualityIndex.MODERATE.ToString()                ,EAirQualityIndex.MODERATE},
            {EAirQualityIndex.LIGHTLY_POLLUTED.ToString()        ,EAirQualityIndex.LIGHTLY_POLLUTED},
            {EAirQualityIndex.MODERATELY_POLLUTED.ToString()     ,EAirQualityIndex.MODERATELY_POLLUTED},
            {EAirQualityIndex.HEAVILY_POLLUTED.ToString()        ,EAirQualityIndex.HEAVILY_POLLUTED},
            {EAirQualityIndex.SEVERELY_POLLUTED.ToString()       ,EAirQualityIndex.SEVERELY_POLLUTED}
        };

        public static EAirQualityIndex GetEnum(string aValue)
        {
            EAirQualityIndex tenum = EAirQualityIndex.GOOD;
            if (!string.IsNullOrEmpty(aValue))
            {
                // On a missed key TryGetValue overwrites tenum with default(EAirQualityIndex), the
                // zero value, rather than keeping the GOOD set above.
                enumData.TryGetValue(aValue, out tenum);
            }

            return tenum;
        }

        /// <summary>
        /// Returns the display label of an API code. Empty input returns the label of GOOD.
        /// </summary>
        public string GetEnumString(string aEnum)
        {
            return GetEnum(aEnum).GetAttachBinderData();
        }

    }
}
