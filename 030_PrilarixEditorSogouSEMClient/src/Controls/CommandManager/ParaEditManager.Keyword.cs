// The two batch jobs KeywordControl.Buttons hands to ParaEditManager, written from its calls:
// OpenBatchAdd (the batch edit, which CrownListControl calls as BatchEdit) opens the client's batch popup
// (ModuleBatchAdd) for that material; ApplyTrackTemplate applies the tracking template set in
// SetTrackUrl to the selected keywords of each account (BKeyword.TrackURL) while the progress popup shows.
using System;
using System.Windows;
using Prilarix.Common.Extensions;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;
using Prilarix.ExControl;

namespace Prilarix.Editor.SogouSEM.Client.Controls.CommandManager
{
    public partial class ParaEditManager
    {
        public static void OpenBatchAdd(Func<GetExSelectedModel> aGetSelectedDic, Func<int> aMaxCount, ELocalMateriayType aType, Action aRefresh)
        {
            var batch = new ModuleBatchAdd();
            batch.SetType(aType, EExBatchTreeType.Group);
            if (ShellWindow.PopupShowDialog(aType.GetAttachBinderData(), batch, Application.Current?.MainWindow))
            {
                aRefresh?.Invoke();
            }
        }

        public static void ApplyTrackTemplate(Func<GetExSelectedModel> aGetSelectedDic, int aMaxCount, ELocalMateriayType aType, MConditionTemplate aTemplate, Action aRefresh, Window aOwner)
        {
            if (aTemplate == null || aType != ELocalMateriayType.Keyword)
            {
                return;
            }
            var title = aType.GetAttachBinderData();
            var _Progress = new Prilarix.Common.Progress(title);
            CustomProgress.Run(_Progress, title, title, customProgress =>
            {
                customProgress.ReportProgress(0, aMaxCount);
                _Progress.SetValue(0);
                GetExSelectedModel _Dic = aGetSelectedDic?.Invoke();
                if (_Dic == null || (_Dic.GetDic.Count == 0 && !_Dic.IsExceptSelected))
                {
                    customProgress.Completed();
                    return;
                }
                // One account after the other: the template carries the link it builds for each row.
                foreach (var acc in _Dic.mIndexs)
                {
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    BKeyword.TrackURL(acc.Index.ID, aTemplate, _Dic, _Progress);
                }
                customProgress.Completed();
            }, aOwner);
            aRefresh?.Invoke();
        }
    }
}
