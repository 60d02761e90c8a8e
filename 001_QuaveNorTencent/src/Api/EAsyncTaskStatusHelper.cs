/*
 * Resolves bound strings to EAsyncTaskStatus members through a five-entry table built once for the
 * type; GetEnumString runs a string through GetEnum and back to its bound form.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api
{
    public class EAsyncTaskStatusHelper :IConvertEnumHelper
    {
        static readonly Dictionary<string, EAsyncTaskStatus> enumData = new Dictionary<string, EAsyncTaskStatus>
        {
            {EAsyncTaskStatus.TASK_STATUS_PENDING.GetAttachBinderData()      ,EAsyncTaskStatus.TASK_STATUS_PENDING},
            {EAsyncTaskStatus.TASK_STATUS_PROCESSING.GetAttachBinderData()   ,EAsyncTaskStatus.TASK_STATUS_PROCESSING},
            {EAsyncTaskStatus.TASK_STATUS_EXPIRED.GetAttachBinderData()      ,EAsyncTaskStatus.TASK_STATUS_EXPIRED},
            {EAsyncTaskStatus.TASK_STATUS_COMPLETED.GetAttachBinderData()    , EAsyncTaskStatus.TASK_STATUS_COMPLETED},
            {EAsyncTaskStatus.TASK_STATUS_CANCELLED.GetAttachBinderData()    , EAsyncTaskStatus.TASK_STATUS_CANCELLED}
        };

        public static EAsyncTaskStatus GetEnum(string aValue)
        {
            // TASK_STATUS_PENDING is what null or empty input returns, because the lookup below is
            // skipped for them.
            EAsyncTaskStatus tenum = EAsyncTaskStatus.TASK_STATUS_PENDING;
            if (!string.IsNullOrEmpty(aValue))
            {
                // For a non-empty unknown string, TryGetValue overwrites tenum with
                // default(EAsyncTaskStatus) instead of leaving PENDING.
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
