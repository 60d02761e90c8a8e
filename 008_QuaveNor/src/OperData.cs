using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// 计划、推广创意、关键词操作对象
    /// </summary>
    public class OperData
    {
        /// <summary>
        /// 修改的字段
        /// </summary>
        public enum EOperFieldType
        {
            /// <summary>
            /// 预算
            /// </summary>
            [AttachBinderData("预算")]
            budget,
            /// <summary>
            /// 否词
            /// </summary>
            [AttachBinderData("否词")]
            negative_word,
            /// <summary>
            /// 启用/暂停
            /// </summary>
            [AttachBinderData("启用/暂停")]
            pause,
            /// <summary>
            /// 地域
            /// </summary>
            [AttachBinderData("地域")]
            region,
            /// <summary>
            /// 推广时段
            /// </summary>
            [AttachBinderData("推广时段")]
            schedule,
            /// <summary>
            /// 关键词、创意出价
            /// </summary>
            [AttachBinderData("出价")]
            price,
            /// <summary>
            /// Ip排除
            /// </summary>
            [AttachBinderData("Ip排除")]
            ip_exclude
        }

        /// <summary>
        /// 状态
        /// </summary>
        public enum EOperState
        {
            /// <summary>
            /// Default value, meaning no state has been reported yet.
            /// </summary>
            none,
            /// <summary>
            /// 全部完成
            /// </summary>
            complete,
            /// <summary>
            /// 进行中
            /// </summary>
            progress,
            /// <summary>
            /// 失败
            /// </summary>
            fail,
            /// <summary>
            /// 完成一个
            /// </summary>
            complete_one
        }

        /// <summary>
        /// 回调函数
        /// </summary>
        /// <param name="ustate">状态</param>
        /// <param name="dobj">上一个回调的对象</param>
        /// <returns>下一个的回调对象</returns>
        public delegate int OperCallback(EOperState ustate, object dobj = null);
    }
}
