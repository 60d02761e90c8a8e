using System;
using System.Collections.Generic;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // The word edits 033's GroupControl calls, each running its Bll.BGroup worker (CommonEditWorker,
    // DeleteWorker, ReplaceWorker; nothing created them) on the selected groups, in the form of the
    // built WordEditInsert (BGroup.2). BGroup_New's versions stand on GroupEditor columns no part holds.
    public partial class BGroup
    {
        /// <summary>The selected groups with the edited columns, as WordEditInsert reads them.</summary>
        private static Command SelectForWordEdit(long acc, GetExSelectedModel Ids, List<SqlColumn> aColumns)
        {
            Command select = HuiChuan.GroupEditor.Select(MergeColumns(aColumns).ToArray());
            select.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, HuiChuan.GroupEditor.GroupId, Ids);
            return select;
        }

        /// <summary>Repeat tags are rebuilt only when the group name column was edited, as WordEditInsert does.</summary>
        private static void UpdateRepeatAfterWordEdit(DBIndex aIndex, List<SqlColumn> aColumns)
        {
            if (aColumns.Find(_ => _.Name == HuiChuan.GroupEditor.GroupName.Name) != null)
            {
                BGroupEditor.UpdateTagRepeat(aIndex);
            }
        }

        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                WordCommonEditModel model = (WordCommonEditModel)aEditMode;
                CommonEditWorker _Worker = new CommonEditWorker { aProgress = aProgress, wordCommonEditModel = model, _Commands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(acc) };
                SelectForWordEdit(acc, Ids, model.Columns).ExecuteDataReader(_Worker._Index, _Worker.ProcessRow, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._Commands, aProgress, CommandLabel, _Worker.proGressCount);
                UpdateRepeatAfterWordEdit(_Worker._Index, model.Columns);
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("BGroup.WordEditCommon", exception);
            }
        }

        public static void WordEditDelete(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                WordDeleteEditModel model = (WordDeleteEditModel)aEditMode;
                DeleteWorker _Worker = new DeleteWorker { aProgress = aProgress, wordDeleteEditModel = model, _Commands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(acc) };
                SelectForWordEdit(acc, Ids, model.Columns).ExecuteDataReader(_Worker._Index, _Worker.ProcessRow, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._Commands, aProgress, CommandLabel, _Worker.progressCount);
                UpdateRepeatAfterWordEdit(_Worker._Index, model.Columns);
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("BGroup.WordEditDelete", exception);
            }
        }

        public static void WordEditReplace(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                WordReplaceEditModel model = (WordReplaceEditModel)aEditMode;
                // The regex is built once and shared by all rows.
                ReplaceWorker _Worker = new ReplaceWorker { aProgress = aProgress, wordReplaceEditModel = model, _Regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt), _Commands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(acc) };
                SelectForWordEdit(acc, Ids, model.Columns).ExecuteDataReader(_Worker._Index, _Worker.ProcessRow, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._Commands, aProgress, CommandLabel, _Worker.progressCount);
                UpdateRepeatAfterWordEdit(_Worker._Index, model.Columns);
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("BGroup.WordEditReplace", exception);
            }
        }
    }
}
