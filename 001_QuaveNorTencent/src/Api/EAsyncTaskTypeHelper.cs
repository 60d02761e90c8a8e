/*
 * Maps strings to EAsyncTaskType; the table has a single entry, TASK_TYPE_AD_HOURLY_REPORT, which
 * is also what null or empty input yields.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api
{
    public class EAsyncTaskTypeHelper : IConvertEnumHelper
    {
        static readonly Dictionary<string, EAsyncTaskType> enumData = new Dictionary<string, EAsyncTaskType>
        {
            {EAsyncTaskType.TASK_TYPE_AD_HOURLY_REPORT.GetAttachBinderData()    ,EAsyncTaskType.TASK_TYPE_AD_HOURLY_REPORT}
        };

        public static EAsyncTaskType GetEnum(string aValue)
        {
            EAsyncTaskType tenum = EAsyncTaskType.TASK_TYPE_AD_HOURLY_REPORT;
            if (!string.IsNullOrEmpty(aValue))
            {
                // Only the exact bound string of that one member matches; any other non-empty text
                // makes TryGetValue return default(EAsyncTaskType).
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
