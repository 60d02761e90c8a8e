/*
 * Lists game scenes, with NORMAL at 0 followed by game subscription and game promotion.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EGameScene
    {
        [AttachBinderData("普通场景")]
        NORMAL = 0,
        [AttachBinderData("游戏预约")]
        GAME_SUBSCRIBE = 1,
        [AttachBinderData("游戏大推")]
        GAME_PROMOTION = 2,
    }
}
