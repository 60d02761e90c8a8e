/*
 * Picks the behaviour-interest scene with explicit values: all scenes 0, app 1, e-commerce 2,
 * information 3, each with a Chinese label.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.MyEnum
{
    public enum EScene
    {
        [AttachBinderData("全部场景")]
        BEHAVIOR_INTEREST_SCENE_ALL = 0,

        [AttachBinderData("App")]
        BEHAVIOR_INTEREST_SCENE_APP = 1,

        [AttachBinderData("电商")]
        BEHAVIOR_INTEREST_SCENE_ECOMMERCE = 2,

        [AttachBinderData("资讯")]
        BEHAVIOR_INTEREST_SCENE_INFORMATION = 3,
    }
}
