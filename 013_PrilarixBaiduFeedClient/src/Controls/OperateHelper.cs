using System;
using System.Collections.Generic;
using ClientHelpers;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using QuaveNor.Ellanix;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 013 ConvControl's names for a batch run and its permission check, written from its calls: the
    /// run is ClientHelper's (one progress, or a queue of progresses, per account's keys) and the
    /// check is ClientHelper.CheckPermission (the gate, with its permission popup).
    /// </summary>
    internal static class OperateHelper
    {
        internal static IResult OperateList<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, IProgress> action, string title = "发布数据")
            => ClientHelper.RunProgress(funcGetKeys, action, title);

        internal static IResult OperateList<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, List<IProgress>> action, string title = "发布数据")
            => ClientHelper.RunProgressQueued(funcGetKeys, action, title);

        internal static bool CurrLocalDataPermission(EPermissionOper oper) => ClientHelper.CheckPermission(oper);
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>013 ConvControl's notice (PopupMessage.Alert(title, text)): the client's message box.</summary>
    internal static class PopupMessage
    {
        internal static void Alert(string title, string text) => Prilarix.Control.JwMessageBox.Show(text, title);
    }
}
