using System;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExGridTemplate's names for running work on a control's dispatcher: the blocking forms are
    /// InvokeHelper.Invoke, the queued forms InvokeHelper.BeginInvoke.
    /// </summary>
    internal static class ExJobUtil
    {
        internal static void InvokeActionByUI(DispatcherObject aControl, Action aAction, string aMethodName = "", int aTimeOut = 0)
        {
            InvokeHelper.Invoke(aControl, aAction, aMethodName, aTimeOut);
        }

        internal static void ExecActionByUI(DispatcherObject aControl, Action aAction, string aMethodName = "", int aTimeOut = 0)
        {
            InvokeHelper.Invoke(aControl, aAction, aMethodName, aTimeOut);
        }

        internal static void ExecActionByUIAsync(DispatcherObject aControl, Action aAction, string aMethodName = "", int aTimeOut = 0)
        {
            InvokeHelper.BeginInvoke(aControl, aAction, aMethodName, aTimeOut);
        }

        internal static void BeginActionByUI(DispatcherObject aControl, Action aAction, string aMethodName = "", int aTimeOut = 0)
        {
            InvokeHelper.BeginInvoke(aControl, aAction, aMethodName, aTimeOut);
        }
    }

    internal static class ExGridColumnExtensions
    {
        /// <summary>
        /// The column's sort path (SortMemberPath), which ExGridTemplate's filter uses as the key of
        /// the matching ExGridTemplateColumn.
        /// </summary>
        internal static string GetSortPath(this DataGridColumn aColumn)
        {
            return aColumn.SortMemberPath;
        }
    }
}
