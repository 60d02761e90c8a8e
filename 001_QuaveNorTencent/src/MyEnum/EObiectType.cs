/*
 * Holds a single member, APP_CLASS at 0, labelled in Chinese as category.
 */
using Prilarix.Common;
using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent.MyEnum
{
    public enum EObiectType
    {
        [AttachBinderData("类目")]
        APP_CLASS,       
    }
}
