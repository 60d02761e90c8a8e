/*
 * Turns bound strings into EAppInstallStatus values through a table keyed by each member's
 * GetAttachBinderData result; GetEnumString maps a string back to a string through that table.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api
{
    public class EAppInstallStatusHelper : IConvertEnumHelper
    {
        static readonly Dictionary<string, EAppInstallStatus> enumData = new Dictionary<string, EAppInstallStatus>
        {
            {EAppInstallStatus.NOT_INSTALLED.GetAttachBinderData()      ,EAppInstallStatus.NOT_INSTALLED},
            {EAppInstallStatus.INSTALLED.GetAttachBinderData()          ,EAppInstallStatus.INSTALLED}
        };

        public static EAppInstallStatus GetEnum(string aValue)
        {
            EAppInstallStatus tenum = EAppInstallStatus.NOT_INSTALLED;
            if (!string.IsNullOrEmpty(aValue))
            {
                // Lookup is exact and case-sensitive under the default string comparer; on a miss,
                // TryGetValue replaces the NOT_INSTALLED preset with the enum's zero value.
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
