/*
 * Decides whether an account is tied up by looking through the two shared task pools held in
 * AppConfig for an in-progress entry that belongs to the account id.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Control;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Manager;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Login.V3;
using QuaveNor;
using QuaveNor.Models;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// 工作区管理
    /// </summary>
    public class MainManager
    {
        /// <summary>
        /// Returns true when either pool shows a matching entry in the Tasking state. Any
        /// exception is logged and yields false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool AccountIsBusy(long aAccId)
        {
            try
            {
                // A pool that is null is skipped, not counted as busy, so when both pools are null
                // the result is false.
                if (AppConfig.DownAccountPool != null)
                {
                    // Only the entries returned by ToArray(0, 20) are searched; the match uses a
                    // progress key built from the platform, the account flag and the id.
                    if (AppConfig.DownAccountPool.ToArray(0, 20).ToList().Find(a => a.State == ProgressState.Tasking && a.Key.Equals(SDKTools.GetProgressKey(EPlatform.Huozhishou, EProgressKeyFlag.Account, aAccId))) != null)
                    {
                        return true;
                    }
                }
                if (AppConfig.UploadPool != null)
                {
                    // Upload entries are matched by comparing the account id with their Tag, not
                    // with a built progress key.
                    if (AppConfig.UploadPool.ToArray(0, 20).ToList().Find(a => a.State == ProgressState.Tasking && a.Tag.Equals(aAccId)) != null)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // The log call passes an empty message, so only the exception is recorded.
                Prilarix.Common.Log.WriteLogAdv().Error("", ex);
                return false;
            }
        }
    }
}
