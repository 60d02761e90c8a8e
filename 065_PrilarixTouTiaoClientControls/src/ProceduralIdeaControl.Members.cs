using System;
using System.Collections.Generic;
using System.Windows;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.TouTiao.Client.Common;
using IResult = Prilarix.TouTiao.Client.Controls.Interface.IResult;
using IUserControlPopup = Prilarix.TouTiao.Client.Controls.Interface.IUserControlPopup;
using Prilarix.TouTiao.Model;
using QuaveNor.Ellanix.V4;

namespace Prilarix.TouTiao.Client.Controls
{
    // The names ProceduralIdeaControl calls that no part holds, written in the form PlanControl.Members.cs
    // gives them: the gate, popups and batch runs hand on to PermissionManager and ShellWindow.
    public partial class ProceduralIdeaControl
    {
        // The grid's column names, lowercased as the switches compare them.
        private static class Column
        {
            internal const string AppList = "applist";
            internal const string InventoryType = "inventorytype";
            internal const string Platform = "platform";
            internal const string segmentedaudienceversion = "segmentedaudienceversion";
            internal const string audiencev2differencead = "audiencev2differencead";
            internal const string audiencesegmenttype = "audiencesegmenttype";
            internal const string closepassbackthirdparty = "closepassbackthirdparty";
            internal const string Pause = "pause";
            internal const string operationstatus = "operationstatus";
            internal const string MaterialMode = "materialmode";
            internal const string IdeaId = "ideaid";
            internal const string modifytime = "modifytime";
        }

        private static class Logger
        {
            internal static void Error(string message) => Prilarix.TouTiao.Log.Logger.Error(message);
        }

        // The tracking data the clicks pass: a choice, the empty data ClickAsync takes by default.
        private static class LogUdpPayload
        {
            internal static class Page
            {
                internal const string DateOnline = "";
                internal const string Study = "";
            }
        }

        private static class AdvSearchHelper
        {
            internal static WhereBuilder ToWhereBuilder(Prilarix.Data.V3.Column column, MSearchFilterItem filter) => WhereBuilderConvertExtensions.GetWhereBuilder(column, filter);
        }

        private static class DataBase
        {
            internal static class ColumnConfig
            {
                internal static bool Save(ColumnConfigEnum type, IEnumerable<System.Windows.Controls.DataGridColumn> columns) => PermissionManager.SaveColumnConfig(type, columns);
            }
        }

        private static bool CheckPermission(EPermissionOper oper) => PermissionManager.CheckPermission(oper);

        private static bool PopupShowDialog(string title, IUserControlPopup control, Window owner) => ShellWindow.PopupShowDialog(title, control, owner);

        private static void PopupShowOK(string text) => JwMessageBox.Show(text);

        private static IResult ThreadStart<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, Prilarix.Common.Progress> action, string title)
            => PermissionManager.ExecuteList(getKeys, k => new List<Prilarix.Common.IProgress> { action(k) }, title);

        private static IResult ListStart<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, List<Prilarix.Common.IProgress>> action, string title)
            => PermissionManager.ExecuteList(getKeys, action, title);
    }
}
