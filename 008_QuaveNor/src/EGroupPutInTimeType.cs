/*
 * Lists schedule choices: run from now on at 0, or run between a start and an end time at 1.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EGroupPutInTimeType
    {
        [AttachBinderData("从现在开始一直投放")]
        SCHEDULE_FROM_NOW = 0,
        [AttachBinderData("选择起始时间")]
        SCHEDULE_START_END = 1,
    }
}
