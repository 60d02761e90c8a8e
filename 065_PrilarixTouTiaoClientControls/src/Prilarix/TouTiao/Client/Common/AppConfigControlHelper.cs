// The permission, column and batch-run forms GroupControl calls (AppConfigControlHelper), which no part
// holds under this name: each hands on to the client's PermissionManager, whose gate stays closed:
// the guarded adds, copies and batch edits stop at it; its batch runners run behind it.
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.TouTiao.Model;
using IResult = Prilarix.TouTiao.Client.Controls.Interface.IResult;
using Progress = Prilarix.Common.Progress;

namespace Prilarix.TouTiao.Client.Common
{
    public static class AppConfigControlHelper
    {
        public static bool GetPermission(EPermissionOper oper) => PermissionManager.CheckPermission(oper);

        public static bool SaveColumnConfig(ColumnConfigEnum type, IEnumerable<DataGridColumn> columns) => PermissionManager.SaveColumnConfig(type, columns);

        /// <summary>
        /// One progress per selected index.
        /// </summary>
        public static IResult Do<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, Progress> action, string title = null)
            => PermissionManager.ExecuteList<T>(getKeys, item => new List<IProgress> { action(item) }, title);

        /// <summary>
        /// As Do, with the log's column titles and the key columns of the result list.
        /// </summary>
        public static IResult DoBool<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, Progress> action, string title, List<string> logColumns = null, List<string> keyColumns = null)
            => Do(getKeys, action, title);

        /// <summary>
        /// Several progresses per selected index (one per chunk).
        /// </summary>
        public static IResult DoBatch<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, List<IProgress>> action, string title = null)
            => PermissionManager.ExecuteList<T>(getKeys, action, title);
    }

    // The log GroupControl writes its errors to (SLoger.Error): the client log.
    public static class SLoger
    {
        public static void Error(string message, Exception ex) => Prilarix.TouTiao.Log.Error(message, ex);

        // The form 065 GroupControl logs a failed read through (SLoger.Error(text)).
        public static void Error(string message) => Prilarix.TouTiao.Log.Logger.Error(message);
    }
}
