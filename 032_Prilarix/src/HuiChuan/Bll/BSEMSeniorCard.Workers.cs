using System.Collections.Concurrent;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using SemSeniorCards;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    // The loop bodies of WordEditInsert and UrlEdit, run per chunk of ids in the form of .EditWorkers's word
    // edit workers (the URL edit as .BatchModify's ModifyFinalUrl writes it).
    public partial class BSEMSeniorCard
    {
        private sealed partial class BackupCopyContext
        {
            /// <summary>Same flow as the shared edit, with the insert rules applied to the card's words.</summary>
            internal void ApplyWordInserts(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(APICopyIdeaColumn);
                var reader = SemCardQueries.ReadCards(_Index, columns.ToArray(), SEMSeniorCardEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[SEMSeniorCardEditor.LocalStatus];
                    if (!ApplyInsertEdit(AccId, localStatus, item, wordInsertEditModel, ref parameters))
                        continue;

                    _ParentIds.Add((long)item[IdeaList.PlanId]);
                    string title = GetColumnValue((string)item[SEMSeniorCardEditor.Title], parameters, IdeaList.Title);
                    string status = MergeLocalStatus(localStatus, parameters);
                    if (wordInsertEditModel.NeedBackup)
                        BuildInsertCommands(AccId, commands, parameters, item, title, "", status);
                    else
                    {
                        ETagType tag = (ETagType)(int)item[SEMSeniorCardEditor.EditorTag];
                        if ((int)item[SEMSeniorCardEditor.EditorTag] == 0)
                        {
                            parameters.Add(SEMSeniorCardEditor.EditorTag, new int?((int)ETagType.Update), false);
                            tag = ETagType.Update;
                        }
                        BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorCardEditor.IdeaId], item, parameters, tag, status, SemCardQueries.CreateCardUpdate, SemCardQueries.InsertTag, (string)item[SEMSeniorCardEditor.Title]);
                    }

                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultDescription, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultDescription, commands.Count / 3);
            }
        }

        private sealed class UrlEditState
        {
            public Progress aProgress;
            public long AccId;
            public DBIndex _Index;
            public URLEditModel aModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>Applies the URL edit to one chunk of cards; cards the edit leaves unchanged are skipped.</summary>
            internal void ApplyUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(APICopyIdeaColumn);
                var reader = SemCardQueries.ReadCards(_Index, columns.ToArray(), SEMSeniorCardEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[SEMSeniorCardEditor.LocalStatus];
                    if (!ApplyUrlEdit(AccId, localStatus, item, aModel, ref parameters))
                        continue;

                    _ParentIds.Add((long)item[IdeaList.PlanId]);
                    string status = MergeLocalStatus(localStatus, parameters);
                    ETagType tag = (ETagType)(int)item[SEMSeniorCardEditor.EditorTag];
                    if ((int)item[SEMSeniorCardEditor.EditorTag] == 0)
                    {
                        parameters.Add(SEMSeniorCardEditor.EditorTag, new int?((int)ETagType.Update), false);
                        tag = ETagType.Update;
                    }
                    BCommandHelper.IdeaUrlEdit(commands, (long)item[SEMSeniorCardEditor.IdeaId], item, parameters, tag, status, SemCardQueries.CreateCardUpdate, SemCardQueries.InsertTag);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        // URL edits queue two commands a card.
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultDescription, commands.Count / 2);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultDescription, commands.Count / 2);
            }
        }
    }
}
