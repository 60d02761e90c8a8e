using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 投放速度模式
    /// </summary>
    public enum ESpeedMode
    {
        /// <summary>
        /// 标准投放
        /// </summary>
        [AttachBinderData("标准投放")]
        SPEED_MODE_STANDARD,

        /// <summary>
        /// 加速投放
        /// </summary>
        [AttachBinderData("加速投放")]
        SPEED_MODE_FAST
    }
}
