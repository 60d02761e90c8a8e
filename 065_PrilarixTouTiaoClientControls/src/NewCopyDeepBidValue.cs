
/*
 * Displays a deep-bid entry by its DeepBidTypeName, reading Value as a ModelDeepBidType object.
 */
namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 优化目标已不再使用
    /// </summary>
    public class NewCopyDeepBidValue : NewCopyValueBase
    {
        /// <summary>
        /// 获取显示值，就是与头条交互的值
        /// </summary>
        /// <returns></returns>
        public override object GetValueView()
        {
            return (Value as ModelDeepBidType).DeepBidTypeName;
        }
    }
}
