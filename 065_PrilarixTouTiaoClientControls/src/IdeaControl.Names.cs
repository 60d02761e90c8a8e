// IdeaControl's names that no part holds, written from its calls as PlanControl.Members.cs does: the
// permission check and the batch runners hand on to the client's PermissionManager, whose gate stays
// closed (its runners run behind it); the advanced-search condition to the ExControl where-builder.
using System;
using System.Collections.Generic;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.TouTiao.Client.Common;
using QuaveNor.Ellanix.V4;
using IResult = Prilarix.TouTiao.Client.Controls.Interface.IResult;
using IProgress = Prilarix.Common.IProgress;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class IdeaControl
    {
        private static class BPermission
        {
            internal static bool IsPermission(EPermissionOper oper) => AppConfigControlHelper.GetPermission(oper);
        }

        private static class BatchOpera
        {
            internal static IResult Normal<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, List<IProgress>> action, string title)
                => PermissionManager.ExecuteList(getKeys, action, title);

            internal static IResult Normal<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, IProgress> action, string title)
                => PermissionManager.ExecuteList(getKeys, k => { IProgress p = action(k); return p == null ? new List<IProgress>() : new List<IProgress> { p }; }, title);
        }

        // The screen's texts (the client's window text table, which no part holds): hidden, each answers "#"
        // and its key, as MainControl's RS.
        private static class Windows
        {
            internal const string 弹窗_标题_高级筛选模板 = "#弹窗_标题_高级筛选模板";
            internal const string 右侧操作_未选择广告 = "#右侧操作_未选择广告";
            internal const string 右侧操作_未选择账号 = "#右侧操作_未选择账号";
            internal const string 一镜多投 = "#一镜多投";
            internal const string 操作广告状态 = "#操作广告状态";
        }

        // The screen's function name (the key of its saved searches and its log lines; a choice, no file shows
        // it) and the advanced-search filter key (AccountControl's).
        private static class ModuleName
        {
            internal const string IdeaInfo = "IdeaInfo";
            internal const string AdvSearch = "CustomAdvSearch";
        }

        private static class AdvSearchHelper
        {
            internal static WhereBuilder GetWhere(Column column, MSearchFilterItem filter) => WhereBuilderConvertExtensions.GetWhereBuilder(column, filter);
        }
    }
}
