/*
 * Lists three delivery strategies. The label of PUSH at 2 ties it to the game promotion scene.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EInventoryMajorWay
    {
        [AttachBinderData("优先成本")]
        CPA = 0,
        [AttachBinderData("优先消耗.")]
        COST = 1,
        [AttachBinderData("游戏大推场景下的激进抢量模式")]
        PUSH = 2,
    }

}
