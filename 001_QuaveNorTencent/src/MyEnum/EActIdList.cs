/*
 * Names two user activity kinds, active at 0 and paid at 1, with Chinese labels.
 */
using Prilarix.Common;


namespace QuaveNor.Tencent.MyEnum
{
    public enum EActIdList
    {
        [AttachBinderData("活跃")]
        ACTIVE,

        [AttachBinderData("付费")]
        PAID,
    }
}
