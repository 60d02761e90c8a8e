/*
 * Holds the state of one pending request: an event, created unsignalled, that the waiter blocks
 * on, and the reply bytes, which stay null until a reply or a cancel arrives. ResponseCorrelator
 * writes the payload first and then sets the event, and the woken waiter reads the payload
 * afterwards.
 */
using System.Threading;

namespace Transport.Pending
{
    /// <summary>
    /// 消息等待对象
    /// </summary>
    internal class ResponseSlot
    {
        private ManualResetEventSlim signal;

        private byte[] payload;

        /// <summary>
        /// 初始化
        /// </summary>
        internal ResponseSlot()
        {
            // A new slot starts unsignalled with no payload, so a waiter blocks until SetResponse
            // or a cancel sets the event.
            SetSignal(new ManualResetEventSlim(false));
            SetPayload(null);
        }

        /// <summary>
        /// 获取等待对象
        /// </summary>
        internal ManualResetEventSlim GetSignal()
        {
            return signal;
        }

        /// <summary>
        /// 设置等待对象
        /// </summary>
        internal void SetSignal(ManualResetEventSlim aSignal)
        {
            signal = aSignal;
        }

        /// <summary>
        /// 获取返回结果
        /// </summary>
        internal byte[] GetPayload()
        {
            return payload;
        }

        /// <summary>
        /// 设置返回结果
        /// </summary>
        internal void SetPayload(byte[] aPayload)
        {
            payload = aPayload;
        }
    }
}
