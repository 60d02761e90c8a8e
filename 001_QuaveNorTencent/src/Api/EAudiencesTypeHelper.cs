/*
 * Maps the bound strings of the eight EAudiencesType members to the members and back; UNKNOWN is
 * both a table entry and the preset result.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 定向包类型
    /// </summary>
    public class EAudiencesTypeHelper : IConvertEnumHelper
    {
        /// <summary>
        /// Each key is the member's GetAttachBinderData string, so the matching text is whatever
        /// that extension returns, compared case-sensitively.
        /// </summary>
        static readonly Dictionary<string, EAudiencesType> enumData = new Dictionary<string, EAudiencesType>
        {
            {EAudiencesType.AD.GetAttachBinderData()              ,EAudiencesType.AD},
            {EAudiencesType.COMBINE.GetAttachBinderData()         ,EAudiencesType.COMBINE},
            {EAudiencesType.CUSTOMER_FILE.GetAttachBinderData()   ,EAudiencesType.CUSTOMER_FILE},
            {EAudiencesType.KEYWORD.GetAttachBinderData()         ,EAudiencesType.KEYWORD},
            {EAudiencesType.LBS.GetAttachBinderData()             ,EAudiencesType.LBS},
            {EAudiencesType.LOOKALIKE.GetAttachBinderData()       ,EAudiencesType.LOOKALIKE},
            {EAudiencesType.UNKNOWN.GetAttachBinderData()         ,EAudiencesType.UNKNOWN},
            {EAudiencesType.USER_ACTION.GetAttachBinderData()     ,EAudiencesType.USER_ACTION}
        };

        public static EAudiencesType GetEnum(string aValue)
        {
            EAudiencesType tenum = EAudiencesType.UNKNOWN;
            if (!string.IsNullOrEmpty(aValue))
            {
                // Null or empty input keeps UNKNOWN; a miss on non-empty text yields
                // default(EAudiencesType), which equals UNKNOWN only if UNKNOWN has the value
                // zero.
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
