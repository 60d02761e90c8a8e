/*
 * Holds one pending response: a ManualResetEventSlim created unsignaled, which ResponseTable sets
 * once Data has been filled or cleared, plus the payload bytes themselves.
 */
using System.Threading;

namespace RequestWaiting
{
    internal class ResponseSlot
    {
        private ManualResetEventSlim waitHandle;
        private byte[] data;

        internal ResponseSlot()
        {
            SetWaitHandle(new ManualResetEventSlim(false));
            // Data starts null, the same value ReleaseWaiters stores when a pipe drops.
            Data = null;
        }

        internal ManualResetEventSlim GetWaitHandle()
        {
            return waitHandle;
        }

        internal void SetWaitHandle(ManualResetEventSlim handle)
        {
            waitHandle = handle;
        }

        internal byte[] Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }

    }
}
