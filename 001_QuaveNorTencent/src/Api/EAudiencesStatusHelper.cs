/*
 * Converts bound strings to EAudiencesStatus through a four-entry table of PENDING, PROCESSING,
 * SUCCESS and ERROR, and back to a string through GetEnumString.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api
{
    public class EAudiencesStatusHelper : IConvertEnumHelper
    {
        static readonly Dictionary<string, EAudiencesStatus> enumData = new Dictionary<string, EAudiencesStatus>
        {
            {EAudiencesStatus.PENDING.GetAttachBinderData()      ,EAudiencesStatus.PENDING},
            {EAudiencesStatus.PROCESSING.GetAttachBinderData()   ,EAudiencesStatus.PROCESSING},
            {EAudiencesStatus.SUCCESS.GetAttachBinderData()      ,EAudiencesStatus.SUCCESS},
            {EAudiencesStatus.ERROR.GetAttachBinderData()        ,EAudiencesStatus.ERROR}
        };

        public static EAudiencesStatus GetEnum(string aValue)
        {
            // The preset is SUCCESS, so a null or empty status reads as SUCCESS rather than
            // PENDING or ERROR; an unknown non-empty one becomes default(EAudiencesStatus) through
            // TryGetValue.
            EAudiencesStatus tenum = EAudiencesStatus.SUCCESS;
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
