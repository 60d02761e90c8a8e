/*
 * Pairs a named-pipe client with a second connection of type PipeConnection so both can be closed
 * or tested as one unit. Each slot is filled through its setter, and CloseAll closes whichever
 * slots are set. AreConnected needs at least one slot set and each set slot to pass its own check:
 * IsUsable for the pipe client and IsAvailable for the other. Failures are logged and never reach
 * the caller.
 */
using PipeServer2;
using Logging;
using System;
using Resources;
using PipeClients;

namespace PipeAndMemoryClients
{
    internal class PipeMemoryPair
    {
        private PipeClient2 pipeClient;
        private PipeConnection memoryClient;

        internal PipeClient2 GetPipeClient()
        {
            return pipeClient;
        }

        internal void SetPipeClient(PipeClient2 o)
        {
            pipeClient = o;
        }

        internal PipeConnection GetMemoryClient()
        {
            return memoryClient;
        }

        internal void SetMemoryClient(PipeConnection o)
        {
            memoryClient = o;
        }


        internal void CloseAll()
        {
            try
            {
                if (GetPipeClient() != null)
                {
                    GetPipeClient().Close();
                }
                if (GetMemoryClient() != null)
                {
                    GetMemoryClient().Close();
                }
            }
            catch (Exception _e)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(76), _e);
            }
        }
        /// <summary>
        /// An unset slot is not a failure, so a lone usable pipe client makes the pair count as
        /// connected.
        /// </summary>
        internal bool AreConnected()
        {
            try
            {
                if (GetPipeClient() == null && GetMemoryClient() == null)
                {
                    return false;
                }

                if (GetPipeClient() != null && GetPipeClient().IsUsable() == false)
                {
                    return false;
                }

                if (GetMemoryClient() != null && GetMemoryClient().IsAvailable() == false)
                {
                    return false;
                }

                return true;
            }
            catch(Exception _e)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(90), _e);
                return false;
            }
        }
    }
}
