/*
 * Lists project scenes from 0 to 3, each tagged with an AttachBinderData label. COMMON at 0 is the
 * default value.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryMajorScene
    {
        [AttachBinderData("通用场景")]
        COMMON = 0,
        [AttachBinderData("游戏场景")]
        GAME = 1,
        [AttachBinderData("网服场景")]
        INTERNET_SERVICE = 2,
        [AttachBinderData("教育场景")]
        EDUCATION = 3,
    }

}
