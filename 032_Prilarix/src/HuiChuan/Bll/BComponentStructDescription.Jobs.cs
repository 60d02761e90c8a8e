// The halves of BComponentStructDescription's batch jobs that no piece holds, written from their
// callers (Restore, WordEditDelete, WordEditReplace in BComponentStructDescription.cs) in the form
// of the built job WordCommonEditState.UpdateWordComponents (BComponentStructDescription.4.cs).
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ComponentStructDescriptionData;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentStructDescription
    {
        private sealed partial class DeleteBatchWorker
        {
            public Prilarix.Common.Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;
        }

        private sealed partial class WordDeleteJob
        {
            internal void DeleteWordsInBatch(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) return;
                foreach (DataReaderItem item in ComponentStructDescriptionQueries.SelectEditorRows(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.LocalStatus];
                    if (WordDeleteColumns(localStatus, item, wordDeleteEditModel, ref parameters))
                    {
                        WriteWordEdit(_Index, item, localStatus, parameters, wordDeleteEditModel.NeedBackup);
                    }
                }
                AddWordEditProgress(aProgress, list.Count);
            }
        }

        /// <summary>批量替换文字</summary>
        private sealed class WordReplaceState
        {
            public Prilarix.Common.Progress aProgress;
            public long Accumulator;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public Regex _Regex;
            public WordReplaceEditModel wordReplaceEditModel;

            internal void ReplaceWordsInBatch(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) return;
                foreach (DataReaderItem item in ComponentStructDescriptionQueries.SelectEditorRows(_Index, _Columns.ToArray(), Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.LocalStatus];
                    if (WordReplaceColumns(Accumulator, localStatus, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        WriteWordEdit(_Index, item, localStatus, parameters, wordReplaceEditModel.NeedBackup);
                    }
                }
                AddWordEditProgress(aProgress, list.Count);
            }
        }

        /// <summary>
        /// Writes one edited row as UpdateWordComponents does: with backup the edit goes into a new
        /// row; otherwise the row is updated (an untouched row, tag 0, becomes tag 2) and its tag is
        /// inserted or updated with the new local status.
        /// </summary>
        private static void WriteWordEdit(DBIndex index, DataReaderItem item, string localStatus, ParameterArray parameters, bool needBackup)
        {
            long id = (long)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID];
            string newStatus = ReadParameterValue(localStatus, parameters);
            if (needBackup)
            {
                InsertComponentParameters(index, parameters, id, newStatus);
                return;
            }
            if ((int)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.EditorTag] == 0)
            {
                parameters.Add(Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.EditorTag, 2, false);
            }
            ComponentStructDescriptionQueries.UpdateEditorRows(index, Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID == (string)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID], new Parameters[] { parameters });
            if (IsTagMissing(index, item))
            {
                BTag.InsertTag(index, ComponentStructDescriptionQueries.BuildTagRowParameters(id, ETagType.Update, newStatus));
            }
            else
            {
                BTag.UpdateTag(index, id, ELocalMateriayType.ComponentStructDescription, (int)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.EditorTag], newStatus, (long)item[Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.Repeat]);
            }
        }

        /// <summary>Advances the progress by one batch under the lock UpdateWordComponents uses.</summary>
        private static void AddWordEditProgress(Prilarix.Common.Progress aProgress, int count)
        {
            if (aProgress == null) return;
            lock (deletedStatusText)
            {
                int doneCount = MyConvert.ToInt(aProgress.Value, 0);
                aProgress.SetValue(doneCount + count);
            }
        }
    }
}
