/*
 * Holds two named-pipe clients as a pair so callers can close or check them together. Both slots
 * are filled and read through plain accessors. CloseAll closes whichever slots are filled.
 * AreConnected reports the pair usable only when at least one slot is filled and every filled slot
 * reports itself usable. Errors in either operation are logged rather than thrown, and
 * AreConnected then answers false.
 */
using PipeServer2;
using Logging;
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using Resources;
using PipeClients;

namespace DualPipeClients
{
    /// <summary>
    /// 通讯客戶端
    /// </summary>
    internal class ClientPair
    {
        private PipeClient2 primary;
        private PipeClient2 secondary;

        internal PipeClient2 GetPrimary()
        {
            return primary;
        }

        internal void SetPrimary(PipeClient2 o)
        {
            primary = o;
        }

        internal PipeClient2 GetSecondary()
        {
            return secondary;
        }

        internal void SetSecondary(PipeClient2 o)
        {
            secondary = o;
        }

        /// <summary>
        /// Empty slots are skipped, so this can be called on a partly filled pair.
        /// </summary>
        internal void CloseAll()
        {
            try
            {
                if (GetPrimary() != null)
                {
                    GetPrimary().Close();
                }
                if (GetSecondary() != null)
                {
                    GetSecondary().Close();
                }
            }
            catch (Exception _e)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(76), _e);
            }
        }
        /// <summary>
        /// Example: a usable primary and an unset secondary give true, while two unset slots give
        /// false.
        /// </summary>
        internal bool AreConnected()
        {
            try
            {
                if (GetPrimary() == null && GetSecondary() == null)
                {
                    return false;
                }

                if (GetPrimary() != null && GetPrimary().IsUsable() == false)
                {
                    return false;
                }

                if (GetSecondary() != null && GetSecondary().IsUsable() == false)
                {
                    return false;
                }

                return true;
            }
            catch (Exception _e)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(90), _e);
                return false;
            }
        }
    }
}
