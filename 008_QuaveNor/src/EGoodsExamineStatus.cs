/*
 * Lists product audit states from 0 to 3: not yet submitted, pending, approved and denied. Because
 * not submitted is 0, an unset field reads as not submitted.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EGoodsExamineStatus
    {
        [AttachBinderData("未提审")]
        GOODS_TO_SUBMIT_AUDIT = 0,
        [AttachBinderData("待审核")]
        GOODS_PENDING_AUDIT = 1,
        [AttachBinderData("审核通过")]
        GOODS_AUDIT_SUCCESS = 2,
        [AttachBinderData("驳回")]
        GOODS_AUDIT_DENY = 3,
    }
}
