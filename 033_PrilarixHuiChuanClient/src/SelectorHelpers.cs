// The helpers 033 ModuleImageSelector, ModuleVideoSelector and VideoIdeaManagement call under names no part holds, written
// from their calls and handing on to the built classes that do the same work.
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Prilarix.Common;
using Prilarix.HuiChuan;
using QuaveNor;
using System.Windows.Threading;

namespace Prilarix.HuiChuan.Client
{
    // ModuleImageSelector: the account picker's items, the client's account list (as ModuleVideoSelector fills its own).
    internal static class AccountUtil
    {
        internal static IEnumerable<KeyValueItem> GetAccountIdAndName()
        {
            return AppConfig.AccountList.Select(item => new KeyValueItem(item.Aid.ToString(), item.AName ?? ""));
        }
    }

    // ModuleImageSelector logs its errors on XiaoluClientClass.Private.WriteLog: the client's log.
    internal static class XiaoluClientClass
    {
        internal static class Private
        {
            internal static ILog WriteLog => Prilarix.HuiChuan.Client.ClientLog.Logger;
        }
    }

    // VideoIdeaManagement.SameSubjectSharVideo: whether a video picked in one account has to be shared to
    // another to get its id there (a known video of a different account).
    internal static partial class ClientHelper
    {
        internal static class LocalVideoHelper
        {
            internal static bool IsReturnId(long aSourceAccountId, long aTargetAccountId, long aVideoId)
            {
                return aVideoId > 0 && aSourceAccountId > 0 && aSourceAccountId != aTargetAccountId;
            }
        }
    }

    // ModuleVideoSelector: a local video's thumbnail, saved as the HuiChuan material store saves it (Material.CheckSaveThumbnail).
    internal static class VideoThumbnailHelper
    {
        internal static string GetThumbnailPath(string aPath, EVideoFormat? aFormat)
        {
            return QuaveNor.Feed.Lanmenia.Material.CheckSaveThumbnail(aPath, aFormat.HasValue);
        }
    }
}

namespace QuaveNor.Helpers
{
    // ModuleImageSelector's UI-thread calls in QuaveNor.Common.InvokeHelper's form, handed on to it.
    public static class InvokeHelper
    {
        public static void Invoke(Action aAction, DispatcherObject aControl = null, bool blocking = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
            => QuaveNor.Common.InvokeHelper.Invoke(aAction, aControl, blocking, aPriority);

        public static void BeginInvoke(Action aAction, DispatcherObject aControl = null, bool blocking = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
            => QuaveNor.Common.InvokeHelper.Invoke(aAction, aControl, blocking, aPriority);
    }
}
