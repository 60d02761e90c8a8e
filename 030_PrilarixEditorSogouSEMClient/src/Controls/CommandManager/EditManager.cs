/*
 * Runs a bulk edit of the selected rows in parallel behind a progress dialog, then highlights the
 * affected tree nodes. EditorMethod asks the caller for the selection and calls the supplied edit
 * function once per selected index with the column and new value. It gathers the group and plan
 * IDs that each call reports through its out parameters. Once the dialog finishes and nothing was
 * cancelled, those IDs are set to bold in the group and plan trees and the grid is refreshed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;
using static Prilarix.Editor.SogouSEM.Client.Controls.CommandManager.DeleteManager;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;


namespace Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;

public class EditManager
{
    public static void EditorMethod(ELocalMateriayType type, Column aColumn, object aValue, Func<int>? GetSelectedCount,
        Func<GetExSelectedModel>? GetExSelectedKey,
        MyDelegate<long, Column, object, Prilarix.Common.Progress, GetExSelectedModel, List<long>, List<long>, int> aFunc,
        Action? RefreshGrid = null)
    {
        try
        {
            var _lock = "??????????";
            var _Count = 0;
            // Null when no count delegate is given, so the dialog total then starts at 0.
            int? _MaxCount = GetSelectedCount?.Invoke();
            var _Indexs = default(GetExSelectedModel);
            var _Title = type.GetAttachBinderData() + "?????????";
            var _Progress = new Prilarix.Common.Progress(_Title, null);
            var GroupIds = new ConcurrentDictionary<long, List<long>>();
            var PlanIds = new ConcurrentDictionary<long, List<long>>();
            CustomProgress.Run(_Progress, _Title, "??????????",
                customprogress =>
                {
                    customprogress.ReportProgress(0, _MaxCount.GetValueOrDefault());
                    _Indexs = GetExSelectedKey?.Invoke();
                    // A null selection, or an empty one that is not in except mode, closes the
                    // dialog with no edits made.
                    if (_Indexs == null || (_Indexs.GetSelected.Count == 0 && !_Indexs.IsExceptSelected))
                    {
                        customprogress.Close();
                        return;
                    }

                    // Calls run concurrently and the cancel flag is checked only before each call,
                    // so calls already in progress still finish.
                    Parallel.ForEach(_Indexs.mIndexs, item =>
                    {
                        if (_Progress.IsCancel) return;
                        var count = aFunc(item.Index.ID, aColumn, aValue, _Progress, _Indexs, out var GroupId,
                            out var PlanId);
                        // A null out list is stored as an empty list, so each entry holds a list.
                        GroupIds[item.Index.ID] = GroupId ?? new List<long>();
                        PlanIds[item.Index.ID] = PlanId ?? new List<long>();
                        lock (_lock)
                        {
                            _Count += count;
                        }
                    });
                    // On cancel the callback returns without calling Close.
                    if (_Progress.IsCancel) return;
                    customprogress.Close();
                }, null, 100);
            if (_Progress.IsCancel) return;
            // An empty selection outside except mode still reaches the font step, but with empty
            // ID dictionaries.
            if (_Indexs == null) return;
            SetTreeFont(ELocalMateriayType.Group, GroupIds, FontWeights.Bold);
            SetTreeFont(ELocalMateriayType.Plan, PlanIds, FontWeights.Bold);
            RefreshGrid?.Invoke();
        }
        catch (Exception ex)
        {
            LogHelper.Error("??????????", ex);
        }
    }


    /// <summary>
    /// A custom delegate is used because Func cannot declare out parameters. Here the two outs
    /// carry the group and plan IDs touched by one edit, and the return value is the edited count.
    /// </summary>
    public delegate R MyDelegate<T1, T2, T3, T4, T5, OU1, OU2, R>(
        T1 obj1, T2 obj2, T3 obj3, T4 obj4, T5 obj5, out OU1 output1, out OU2 output2);
}
