/*
 * Converts between EAirQualityIndex members and their bound strings, read through
 * GetAttachBinderData, using one lookup table built from all six members; GetEnumString runs a
 * string through GetEnum and back.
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
        /// Keys come from GetAttachBinderData when the type is initialized; if two members yielded
        /// the same string, the initializer would throw.
        /// </summary>
        static readonly Dictionary<string, EAirQualityIndex> enumData = new Dictionary<string, EAirQualityIndex>
        {

            {EAirQualityIndex.GOOD.GetAttachBinderData()                    ,EAirQualityIndex.GOOD},
            {EAirQualityIndex.MODERATE.GetAttachBinderData()                ,EAirQualityIndex.MODERATE},
            {EAirQualityIndex.LIGHTLY_POLLUTED.GetAttachBinderData()        ,EAirQualityIndex.LIGHTLY_POLLUTED},
            {EAirQualityIndex.MODERATELY_POLLUTED.GetAttachBinderData()     ,EAirQualityIndex.MODERATELY_POLLUTED},
            {EAirQualityIndex.HEAVILY_POLLUTED.GetAttachBinderData()        ,EAirQualityIndex.HEAVILY_POLLUTED},
            {EAirQualityIndex.SEVERELY_POLLUTED.GetAttachBinderData()       ,EAirQualityIndex.SEVERELY_POLLUTED}
        };

        public static EAirQualityIndex GetEnum(string aValue)
        {
            EAirQualityIndex tenum = EAirQualityIndex.GOOD;
            // Null or empty input skips the lookup and keeps GOOD; a non-empty string missing from
            // the table makes TryGetValue overwrite GOOD with the enum's default (zero) value.
            if (!string.IsNullOrEmpty(aValue))
            {
                enumData.TryGetValue(aValue, out tenum);
            }

            return tenum;
        }

        public string GetEnumString(string aEnum)
        {
            return GetEnum(aEnum).GetAttachBinderData();
        }

    }
}
