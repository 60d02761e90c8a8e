using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System.Collections.Concurrent;
using System.Collections.Generic;
using SemAtlasEditing;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorAtlas
    {
        // The workers that WordEditInsert and UrlEdit (BSEMSeniorAtlas.cs) hand each chunk of ids
        // to, written as WordEditReplaceContext (BSEMSeniorAtlas.6.cs) is, on this class's own
        // ApplyInsertEdit/ApplyUrlEdit (BSEMSeniorAtlas.2.cs).
        private sealed partial class WordEditBaseContext
        {
            internal void ProcessWordEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns2);
                columns.AddRange(EditorColumns);
                DataReader reader = SemAtlasEditorQueries.ReadEditorIdeas(_Index, columns.ToArray(), SEMSeniorAtlasEditor.IdeaId == list.ToArray());
                List<Command> cmdLs = new List<Command>();
                foreach (DataReaderItem dr in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameterArray = new ParameterArray();
                    string localStatus = (string)dr[SEMSeniorAtlasEditor.LocalStatus];
                    if (ApplyInsertEdit(AccountId, localStatus, dr, wordInsertEditModel, ref parameterArray))
                    {
                        _ParentIds.Add((long)dr[IdeaList.PlanId]);
                        string title = GetColumnParameterValue((string)dr[SEMSeniorAtlasEditor.Title], parameterArray, IdeaList.Title);
                        string strLocalStatus = ResolveParameterValue(localStatus, parameterArray);
                        if (wordInsertEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, cmdLs, parameterArray, dr, title, "", strLocalStatus);
                        }
                        else
                        {
                            ETagType aTag = (ETagType)(int)dr[SEMSeniorAtlasEditor.EditorTag];
                            if ((int)dr[SEMSeniorAtlasEditor.EditorTag] == 0)
                            {
                                parameterArray.Add(SEMSeniorAtlasEditor.EditorTag, (int)ETagType.Update, false);
                                aTag = ETagType.Update;
                            }
                            BCommandHelper.IdeaWordEdit(cmdLs, (long)dr[SEMSeniorAtlasEditor.IdeaId], dr, parameterArray, aTag, strLocalStatus, SemAtlasEditorQueries.BuildUpdateEditorById, SemAtlasEditorQueries.InsertTagForIdea, (string)dr[SEMSeniorAtlasEditor.Title]);
                        }
                        if (cmdLs.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, cmdLs, aProgress, CommandTag, cmdLs.Count / 3);
                            cmdLs.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, cmdLs, aProgress, CommandTag, cmdLs.Count / 3);
            }
        }

        private sealed class UrlEditContext
        {
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public ConcurrentBag<long> _ParentIds;

            internal void ProcessUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader reader = SemAtlasEditorQueries.ReadEditorIdeas(_Index, _Columns.ToArray(), SEMSeniorAtlasEditor.IdeaId == list.ToArray());
                List<Command> cmdLs = new List<Command>();
                foreach (DataReaderItem dr in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameterArray = new ParameterArray();
                    string localStatus = (string)dr[SEMSeniorAtlasEditor.LocalStatus];
                    if (ApplyUrlEdit(AccountId, localStatus, dr, aModel, ref parameterArray))
                    {
                        _ParentIds.Add((long)dr[IdeaList.PlanId]);
                        string strLocalStatus = ResolveParameterValue(localStatus, parameterArray);
                        ETagType aTag = (ETagType)(int)dr[SEMSeniorAtlasEditor.EditorTag];
                        if ((int)dr[SEMSeniorAtlasEditor.EditorTag] == 0)
                        {
                            parameterArray.Add(SEMSeniorAtlasEditor.EditorTag, (int)ETagType.Update, false);
                            aTag = ETagType.Update;
                        }
                        BCommandHelper.IdeaUrlEdit(cmdLs, (long)dr[SEMSeniorAtlasEditor.IdeaId], dr, parameterArray, aTag, strLocalStatus, SemAtlasEditorQueries.BuildUpdateEditorById, SemAtlasEditorQueries.InsertTagForIdea);
                        if (cmdLs.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, cmdLs, aProgress, CommandTag, cmdLs.Count / 2);
                            cmdLs.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, cmdLs, aProgress, CommandTag, cmdLs.Count / 2);
            }
        }
    }
}
