/*
 * Groups two PipeServerChannel instances, exposed as Primary and Secondary, so that both can be
 * shut down together.
 */
using Channels;
using Prilarix.Control.IPC;
using Logging;
using System;
using System.IO.Pipes;

namespace PipeChannels
{
    /// <summary>
    /// C/S通讯服务类
    /// </summary>
    class PipeChannelPair
    {
        private PipeServerChannel _RecvMsgD;
        private PipeServerChannel _SendMsgD;

        //---------------------------------------- external property ----------------------------------------
        internal PipeServerChannel Primary { get => _RecvMsgD;  set => _RecvMsgD = value; }

        internal PipeServerChannel Secondary { get => _SendMsgD; set => _SendMsgD = value; }

        internal void Close()
        {
            try
            {
                // PipeServerChannel.Close logs its own errors, so Secondary is still closed when
                // closing Primary fails; unset channels are skipped.
                if(this.Primary != null)
                {
                    this.Primary.Close();
                }

                if (this.Secondary != null)
                {
                    this.Secondary.Close();
                }
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error("Error in close", e);
            }
        }
    }
}
