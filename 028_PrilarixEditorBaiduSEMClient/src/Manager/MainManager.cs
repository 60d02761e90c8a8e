/*
 * Reports whether an account has work running by searching the download account pool, then the
 * upload pool, for an entry in the ING state tied to the account id; a null pool is skipped, and
 * the first match returns true.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using QuaveNor.Ellanix.V4;
using Prilarix.Common;
using QuaveNor;
using Prilarix.Data.V3.SEM;
using System.Windows.Controls.Primitives;
using System.Windows;
using Prilarix.Editor.BaiduSEM.Client;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
    public class MainManager
    {
        public static bool AccountIsBusy(long aAccId)
        {
            try
            {
                // Download entries are matched by the progress key built from the Baidu platform,
                // the Account flag and the id.
                if (AppConfig.DownAccountPool != null && AppConfig.DownAccountPool.ToArray(0, 20).ToList().Find(a => a.State == ProgressState.ING && a.Key.Equals(SDKTools.GetProgressKey(EPlatform.Baidu, EProgressKeyFlag.Account, aAccId))) != null)
                {
                    return true;
                }
                // Upload entries are matched instead by their Tag equalling the id.
                if (AppConfig.UploadPool != null && AppConfig.UploadPool.ToArray(0, 20).ToList().Find(a => a.State == ProgressState.ING && a.Tag.Equals(aAccId)) != null)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // After logging, control falls through to return false, so a failed check reports
                // the account as not busy.
                LogHelper.Logger.Error("Failed to check account state.", ex);
            }
            return false;
        }
    }
}
