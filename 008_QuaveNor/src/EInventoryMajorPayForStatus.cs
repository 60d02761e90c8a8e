/*
 * Lists compensation states from 0 to 9, each tagged with an AttachBinderData label. The labels
 * are not unique: JUDGING and INIT share one, as do TIMEOUT and PAY_FAILED. A label alone
 * therefore does not identify the member.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryMajorPayForStatus
    {
        [AttachBinderData("不进行赔付")]
        UNSET = 0,
        [AttachBinderData("历史项目，不进行赔付")]
        HISTORY = 1,
        [AttachBinderData("未确定是否需要赔付，检测中")]
        JUDGING = 2,
        [AttachBinderData("正在检查后验数据,确认是否需要赔付")]
        PAY = 3,
        [AttachBinderData("确定不进行赔付")]
        DONT_PAY = 4,
        [AttachBinderData("未确定是否需要赔付，检测中")]
        INIT = 5,
        [AttachBinderData("赔付失败")]
        TIMEOUT = 6,
        [AttachBinderData("赔付成功")]
        PAYED = 7,
        [AttachBinderData("赔付失败")]
        PAY_FAILED = 8,
        [AttachBinderData("该项目不支持赔付")]
        UNSUPPORTED = 9,
    }

}
