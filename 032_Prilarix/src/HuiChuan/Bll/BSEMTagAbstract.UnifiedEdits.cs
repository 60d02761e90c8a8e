/*
 * Applies bulk edits to the editor copies of tag-abstract ideas: word insert, find and replace,
 * URL edit, setting one column to a value, and delete. Every method splits the id list with
 * Split() and runs a lambda per batch that selects the batch's rows by IdeaId and decides row by
 * row whether anything changes. For changed rows it builds commands through BCommandHelper, runs
 * them early once the list passes AppConfig.LargeTaskCount, and runs the rest at the end of the
 * batch. Cancellation through aProgress.IsCancel is checked before each batch and before each row.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMTagAbstract
    {
        #region 根据查询条件操作
        /// <summary>
        /// 统一替换匹配
        /// </summary>
        public static void WordInsert(List<long> ids, WordInsertEditModel wordInsertEditModel, Action<string, int, int, bool?, bool?, bool> setStatus, Action<Progress, int, string> ReportProgress, Action<Progress, string> ReportText, Progress aProgress)
        {
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            // Editor database index used both for the selects and for running every command built
            // below.
            DBIndex _Index = LocalMaterialCommon.BLL.SEMTagAbstractEditor.Instance;
            // Passed unchanged into InsertWords and BuildInsertCommands.
            long acc = AppConfig.FwNo;
            // A return inside this lambda ends only the current batch, so on cancel the commands
            // gathered so far in that batch are not run by the final ExCommand.
            ids.Split().ForEach(list =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // 查询字段
                var columns = new List<SqlColumn>();
                columns.AddRange(IdeaColumns);
                columns.AddRange(EditorColumns);
                // IdeaColumns and EditorColumns are combined so each row can be indexed by both
                // IdeaList and SEMTagAbstractEditor columns below, for example IdeaList.PlanId
                // next to SEMTagAbstractEditor.EditorTag.
                DataReader reader = BSEMTagAbstractEditor.Selecte(_Index, columns.ToArray(),
                    SEMTagAbstractEditor.IdeaId == list.ToArray());

                // Commands gather per batch and are cleared after each early flush, so a batch
                // never runs the same command twice.
                List<Command> commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    //判断状态
                    var parameter = new ParameterArray();
                    string localStatus = (string)item[SEMTagAbstractEditor.LocalStatus];
                    if (InsertWords(acc, localStatus, item, wordInsertEditModel, ref parameter))
                    {
                        #region 修改的更新语句
                        long PlanId = (long)item[IdeaList.PlanId];
                        long GroupId = (long)item[IdeaList.GroupId];
                        _ParentIds.Add(PlanId);
                        // The old title comes from the row's title and the gathered parameters, so
                        // it depends on InsertWords having run first.
                        string OldTitle = GetColumnValue((string)item[SEMTagAbstractEditor.Title], parameter, IdeaList.Title);

                        string OldUrl = "";
                        // The abstract status text is derived from the row's LocalStatus together
                        // with the same parameters.
                        string Oldabstract = GetParameterValue((string)item[SEMTagAbstractEditor.LocalStatus], parameter);

                        // With NeedBackup the edit goes through BuildInsertCommands; otherwise the
                        // row is updated through IdeaWordEdit with its editor tag.
                        if (wordInsertEditModel.NeedBackup)
                        {
                            BuildInsertCommands(acc, commands, parameter, item, OldTitle, OldUrl, Oldabstract);
                        }
                        else
                        {
                            var tag = (ETagType)(int)item[SEMTagAbstractEditor.EditorTag];
                            // A row whose stored EditorTag is 0 gets EditorTag 2 added to its
                            // parameters and is handled as ETagType.Update; any other tag is
                            // passed on as it stands.
                            if ((int)item[SEMTagAbstractEditor.EditorTag] == 0)
                            {
                                parameter.Add(SEMTagAbstractEditor.EditorTag, (int?)2, false);
                                tag = ETagType.Update;
                            }

                            //基本属性(包括自定义)
                            string Title = (string)item[SEMTagAbstractEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[SEMTagAbstractEditor.IdeaId], item, parameter, tag, Oldabstract, BSEMTagAbstractEditor.UpdateCommand, BSEMTagAbstractEditor.InsertTagCommand, Title);
                        }

                        // The progress amount is commands.Count / 3 by integer division, so 31
                        // pending commands report 10 and the remainder is dropped from the count.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                    #endregion
                }
                // Runs whatever is left for this batch after the row loop.
                BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 3);
            });
        }

        /// <summary>
        /// 统一查找替换
        /// </summary>
        /// <param name="ids"></param>
        public static void WordReplace(List<long> ids, WordReplaceEditModel wordReplaceEditModel, Action<string, int, int, bool?, bool?, bool> setStatus, Action<Progress, int, string> ReportProgress, Action<Progress, string> ReportText, Progress aProgress)
        {
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            DBIndex _Index = LocalMaterialCommon.BLL.SEMTagAbstractEditor.Instance;
            long acc = AppConfig.FwNo;
            //创建正则表达式
            Regex _Regex = CreateRegex(wordReplaceEditModel.IsMatchCase);
            // Same per-batch flow as WordInsert, with ReplaceWords deciding the change.
            ids.Split().ForEach(list =>
           {
               if (aProgress != null && aProgress.IsCancel)
               {
                   return;
               }
               // 查询字段
               var columns = new List<SqlColumn>();
               columns.AddRange(IdeaColumns);
               columns.AddRange(EditorColumns);
               DataReader reader = BSEMTagAbstractEditor.Selecte(_Index, columns.ToArray(), SEMTagAbstractEditor.IdeaId == list.ToArray());

               List<Command> commands = new List<Command>();
               foreach (var item in reader.Read())
               {
                   if (aProgress != null && aProgress.IsCancel)
                   {
                       return;
                   }
                   //判断状态
                   var parameter = new ParameterArray();
                   string localStatus = (string)item[SEMTagAbstractEditor.LocalStatus];
                   // ReplaceWords uses the shared regex, fills the parameters by ref and returns
                   // whether the row changed.
                   if (ReplaceWords(acc, localStatus, item, wordReplaceEditModel, _Regex, ref parameter))
                   {
                       #region 修改的更新语句
                       long PlanId = (long)item[IdeaList.PlanId];
                       long GroupId = (long)item[IdeaList.GroupId];
                       _ParentIds.Add(PlanId);
                       string OldTitle = GetColumnValue((string)item[SEMTagAbstractEditor.Title], parameter, IdeaList.Title);

                       string OldUrl = "";
                       string Oldabstract = GetParameterValue((string)item[SEMTagAbstractEditor.LocalStatus], parameter);

                       if (wordReplaceEditModel.NeedBackup)
                       {
                           BuildInsertCommands(acc, commands, parameter, item, OldTitle, OldUrl, Oldabstract);
                       }
                       else
                       {
                           // As in WordInsert, a stored tag of 0 becomes EditorTag 2 and
                           // ETagType.Update.
                           var tag = (ETagType)(int)item[SEMTagAbstractEditor.EditorTag];
                           if ((int)item[SEMTagAbstractEditor.EditorTag] == 0)
                           {
                               parameter.Add(SEMTagAbstractEditor.EditorTag, (int?)2, false);
                               tag = ETagType.Update;
                           }
                           //基本属性(包括自定义)
                           string Title = (string)item[SEMTagAbstractEditor.Title];
                           BCommandHelper.IdeaWordEdit(commands, (long)item[SEMTagAbstractEditor.IdeaId], item, parameter, tag, Oldabstract, BSEMTagAbstractEditor.UpdateCommand, BSEMTagAbstractEditor.InsertTagCommand, Title);
                       }
                       if (commands.Count > AppConfig.LargeTaskCount)
                       {
                           // Progress is again counted as commands.Count / 3, flushing once the
                           // list passes LargeTaskCount.
                           BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 3);
                           commands.Clear();
                       }
                       #endregion
                   }
               }
               BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 3);
           });
        }


        /// <summary>
        /// 统一URL
        /// </summary>
        /// <param name="ids"></param>
        public static void URL(List<long> ids, URLEditModel aModel, Action<string, int, int, bool?, bool?, bool> setStatus, Action<Progress, int, string> ReportProgress, Action<Progress, string> ReportText, Progress aProgress)
        {
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            DBIndex _Index = LocalMaterialCommon.BLL.SEMTagAbstractEditor.Instance;
            long acc = AppConfig.FwNo;
            // The column list is built once here rather than per batch, unlike the two word
            // methods.
            List<SqlColumn> _Columns = IdeaColumns.Concat(EditorColumns).ToList();
            ids.Split().ForEach(list =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader reader = BSEMTagAbstractEditor.Selecte(_Index, _Columns.ToArray(), SEMTagAbstractEditor.IdeaId == list.ToArray());

                List<Command> commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    //判断状态
                    var parameter = new ParameterArray();
                    string localStatus = (string)item[SEMTagAbstractEditor.LocalStatus];
                    // EditUrls fills the parameters and returns false for rows it leaves
                    // unchanged.
                    if (EditUrls(acc, localStatus, item, aModel, ref parameter))
                    {
                        #region 修改的更新语句
                        long PlanId = (long)item[IdeaList.PlanId];
                        long GroupId = (long)item[IdeaList.GroupId];
                        _ParentIds.Add(PlanId);

                        // Uses the already read localStatus; this method has no backup branch, so
                        // every changed row goes through IdeaUrlEdit.
                        string Oldabstract = GetParameterValue(localStatus, parameter);

                        var tag = (ETagType)(int)item[SEMTagAbstractEditor.EditorTag];
                        if ((int)item[SEMTagAbstractEditor.EditorTag] == 0)
                        {
                            parameter.Add(SEMTagAbstractEditor.EditorTag, (int?)2, false);
                            tag = ETagType.Update;
                        }
                        //基本属性(包括自定义)
                        BCommandHelper.IdeaUrlEdit(commands, (long)item[SEMTagAbstractEditor.IdeaId], item, parameter, tag, Oldabstract, BSEMTagAbstractEditor.UpdateCommand, BSEMTagAbstractEditor.InsertTagCommand);

                        // URL edits report progress as commands.Count / 2, so 40 pending commands
                        // count as 20.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    #endregion
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
            });
        }

        /// <summary>
        /// 统一验证修改
        /// </summary>
        public static void ValidModify(List<long> ids, Column aColumn, object aValue, Action<Progress, int> setCount, Action<string, int, int, bool?, bool?, bool> setStatus, Action<Progress, int, string> ReportProgress, Action<Progress, string> ReportText, Progress aProgress)
        {
            DBIndex _Index = LocalMaterialCommon.BLL.SEMTagAbstractEditor.Instance;
            // Computed once and applied to the status list of every row that gets updated.
            ValidResult _Valid = ValiDation();
            int _SuccessCount = 0;
            ids.Split().ForEach(list =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The select is built from aColumn and the batch, so the row carries the column
                // being compared.
                DataReader reader = BuildEditorQuery(aColumn, list).ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    //判断状态是否等于
                    object obj = item[aColumn];
                    // Only a non-null stored value that BTag.CheckValue matches with a non-null
                    // aValue counts as unchanged and reports one unit of progress; a null on
                    // either side always falls through to the update.
                    if (obj != null && aValue != null && BTag.CheckValue(aColumn, obj, aValue))
                    {
                        //相同
                        BCommandHelper.ReportProgress(aProgress, 1, CommandTag);
                    }
                    else
                    {
                        //不相同
                        List<LocalStatusModel> status = MyJson.Deserialize<List<LocalStatusModel>>((string)item[SEMTagAbstractEditor.LocalStatus]);
                        string Oldabstract = UpdateValidStatus(_Valid, status, aColumn.Name);
                        var command = SEMTagAbstractEditor.Update();
                        // One Parameters entry carries the new value, the current editor tag and
                        // the new abstract text.
                        command.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, (int)item[SEMTagAbstractEditor.EditorTag], Oldabstract) };
                        command.WhereBuilder = SEMTagAbstractEditor.IdeaId == (string)item[SEMTagAbstractEditor.IdeaId];

                        int Tag = (int)item[SEMTagAbstractEditor.EditorTag];
                        // An Original row is recorded as an Update edit; other tags stay as
                        // stored.
                        if (Tag == (int)ETagType.Original)
                            Tag = (int)ETagType.Update;

                        long IdeaId = (long)item[IdeaList.IdeaId];
                        BCommandHelper.IdeaEdit(commands, command, IdeaId, item, (ETagType)Tag, Oldabstract, BSEMTagAbstractEditor.InsertTagCommand);

                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
                            // Successes are counted as half the commands, so 50 flushed commands
                            // add 25.
                            _SuccessCount += commands.Count / 2;
                            commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
                _SuccessCount += commands.Count / 2;
            });
            // Reported once, after all batches have run.
            setCount(aProgress, _SuccessCount);
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 统一视图删除
        /// </summary>
        /// <param name="ids"></param>
        public static void Delete(List<long> ids, Action<Progress, int, string> ReportProgress, Action<Progress, string> ReportText, Progress aProgress)
        {
            // Sums rows already tagged Delete, rows physically removed, and rows whose tag was
            // updated to Delete.
            int _Count = 0;
            int tagCount = 0;

            // 查询列的集合
            List<SqlColumn> _NeedColumn = new List<SqlColumn>()
            {
                SEMTagAbstractEditor.EditorTag,
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMTagAbstractEditor.IdeaId,

            };

            // Deletion reads and writes through SEMTagAbstractEditor.Instance.
            DBIndex _Index = SEMTagAbstractEditor.Instance;

            ids.Split().ForEach(list =>
            {
                // A failing batch is logged in the catch below and the next batch still runs.
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Only the tag, group, plan and idea id columns are selected, which is all the
                    // classification below needs.
                    var command = BSEMTagAbstractEditor.GetJoinSelectCommand(_NeedColumn);

                    command.WhereBuilder = (SEMTagAbstractEditor.IdeaId == list.ToArray());

                    List<long> IsAdd = new List<long>();
                    List<long> Isdelete = new List<long>();

                    List<Parameters> parem = new List<Parameters>();

                    foreach (var item in command.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Progress moves by one for every row read, whichever branch it takes.
                        BCommandHelper.ReportProgress(aProgress, 1, HeaderLabel);
                        // EditorTag is read as a string and converted with 0 as the fallback for
                        // text that is not a number.
                        ETagType tag = (ETagType)MyConvert.ToInt((string)item[SEMTagAbstractEditor.EditorTag], 0);
                        // Rows already tagged Delete need no command and are only counted.
                        if (tag == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tag == ETagType.Add)
                        {
                            // Rows tagged Add are collected for physical removal.
                            IsAdd.Add((long)item[SEMTagAbstractEditor.IdeaId]);
                        }
                        else
                        {
                            // Any other tag is kept but marked deleted, with a tag parameter
                            // recorded for the later InsertTag.
                            Isdelete.Add((long)item[SEMTagAbstractEditor.IdeaId]);
                            parem.Add(BSEMTagAbstractEditor.GetEditorTagParameter(item, ETagType.Delete));
                        }
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (IsAdd != null && IsAdd.Count > 0)
                    {
                        // The count returned by the editor delete is what is added to _Count; the
                        // idea list and tag rows for the same ids are removed after it.
                        int Delete = BSEMTagAbstractEditor.Delete(_Index, IsAdd);
                        lock (HeaderLabel)
                        {
                            _Count += Delete;
                        }
                        //删除只有推广创意的数据
                        BSEMIdeaList.Delete(_Index, IsAdd);

                        BTag.DeleteTag(_Index, IsAdd, ELocalMateriayType.SEMTagAbstract, true, null);
                    }

                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    //修改的数据
                    if (Isdelete != null && Isdelete.Count > 0)
                    {
                        // Rows are re-tagged rather than removed, and the number updated is added
                        // to _Count.
                        int Update = BSEMTagAbstractEditor.UpdateTag(_Index, Isdelete);
                        lock (HeaderLabel)
                        {
                            _Count += Update;
                        }
                        // Fewer updated rows than requested ids only logs an error; the tag
                        // inserts still run.
                        if (Isdelete != null && Update < Isdelete.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, parem);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged with its message and the loop continues.
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120136), ex);
                }
            });

            if (_Count > 0)
            {
                tagCount = _Count;
            }

            // Text is reported only when at least one row was counted, for example "删除3个" for
            // three.
            if (tagCount > 0)
            {
                ReportText?.Invoke(aProgress, $"删除{tagCount}个");
            }
        }
        #endregion
    }
}
