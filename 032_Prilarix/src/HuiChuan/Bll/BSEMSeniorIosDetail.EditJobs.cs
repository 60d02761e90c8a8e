/*
 * Runs three batch edit jobs over an account's detail ideas: word replacement, word insertion and
 * URL editing. Each job resolves the account once, splits the idea ids into chunks of 500 and,
 * inside ForEachAsync, reads each chunk's rows, lets an Apply*Edit method fill a ParameterArray
 * for the rows that change, and turns those rows into commands. Commands are executed whenever the
 * list grows past AppConfig.LargeTaskCount and again at the end of the chunk. Plan ids of changed
 * rows are gathered in a ConcurrentBag shared by all chunks and pushed with ExPush only after
 * every chunk has finished. Any failure inside the try is shown on the progress object.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using QuaveNor.v3;
using log4net;
using Newtonsoft.Json;
using SemSeniorIosDetails;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 明细创意管理 新版本
    /// </summary>
    public partial class BSEMSeniorIosDetail
    {
        /// <summary>
        /// 明细创意替换词
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="wordReplaceEditModel"></param>
        /// <param name="_Regex"></param>
        /// <param name="ideaId_list"></param>
        /// <param name="aProgress"></param>
        public void IdeaWordReplaceJob(long acc, WordReplaceEditModel wordReplaceEditModel, Regex _Regex, List<long> ideaId_list, Progress aProgress)
        {
            // This is resolved before the try, so a failure here is not caught below and reaches
            // the caller.
            var _Index = BConfig.Default.GetAccout(DBConst.HuiChuan, acc);
            try
            {
                // A concurrent bag is used because chunk callbacks add to it from inside
                // ForEachAsync; it keeps one entry per changed row, duplicates included.
                var _ParentIds = new ConcurrentBag<long>();
                var ideas = ideaId_list.Split(500);
                var task = ideas.ForEachAsync((list) =>
                {
                    // A cancelled job skips the whole chunk before its select is run.
                    if (aProgress != null && aProgress.IsCancel) return;
                    // The column list is rebuilt for each chunk. It joins base and detail columns
                    // so each row carries the plan, group, title, status and tag fields read
                    // below.
                    List<SqlColumn> _Columns = new List<SqlColumn>();
                    _Columns.AddRange(BaseColumns);
                    _Columns.AddRange(DetailColumns);
                    // Only rows whose IdeaId is in this chunk are read.
                    DataReader dr = SemIosDetailQueries.Select(_Index, _Columns.ToArray(), SEMSeniorIosDetailEditor.IdeaId == list.ToArray());

                    var cmd_list = new List<Command>();
                    foreach (var item in dr.Read())
                    {
                        // Returning here leaves the chunk callback, so commands already collected
                        // but not yet flushed for this chunk are not executed.
                        if (aProgress != null && aProgress.IsCancel) return;
                        // Each row gets a fresh ParameterArray. ApplyReplaceEdit fills it by ref
                        // and returns false when the row needs no change, and then the row adds
                        // neither commands nor a plan id.
                        ParameterArray para = new ParameterArray();
                        var matchStatus = (string)item[SEMSeniorIosDetailEditor.LocalStatus];
                        if (ApplyReplaceEdit(acc, matchStatus, item, wordReplaceEditModel, _Regex, ref para))
                        {
                            var planId = (long)item[IdeaList.PlanId];
                            var ideaGroupId = (long)item[IdeaList.GroupId];
                            // Only plan ids of rows that actually changed are collected for the
                            // push at the end.
                            _ParentIds.Add(planId);

                            var title = GetColumnParameterValue((string)item[SEMSeniorIosDetailEditor.Title], para, IdeaList.Title);
                            var url = "";
                            // The grouping value comes from the row's LocalStatus together with
                            // the edited parameters.
                            var groupBy = GetParameterValue((string)item[SEMSeniorIosDetailEditor.LocalStatus], para);
                            // With NeedBackup set, the row is written through BuildInsertCommands;
                            // otherwise it is updated in place using its editor tag.
                            if (wordReplaceEditModel.NeedBackup)
                            {
                                BuildInsertCommands(acc, cmd_list, para, item, title, url, groupBy);
                            }
                            else
                            {
                                //采用页面上缓存的字段更新
                                var tagType = (ETagType)item[SEMSeniorIosDetailEditor.EditorTag];
                                // A tag of 0 is turned into 2 in the parameters and treated as
                                // Update. Any other tag keeps the row's own value.
                                if ((int)item[SEMSeniorIosDetailEditor.EditorTag] == 0)
                                {
                                    para.Add(SEMSeniorIosDetailEditor.EditorTag, 2);//将都为空的时候直接改成修改
                                    tagType = ETagType.Update;
                                }
                                var idea_title = (string)item[SEMSeniorIosDetailEditor.Title];
                                // IdeaWordEdit adds this row's commands to cmd_list, using the
                                // update-by-id and tag-insert factories of the query class.
                                cmd_list.IdeaWordEdit((long)item[SEMSeniorIosDetailEditor.IdeaId], item, para, tagType, groupBy, SemIosDetailQueries.CreateUpdateById, SemIosDetailQueries.CreateTagInsertFromReader, idea_title);
                            }

                            // Flushing once the list passes LargeTaskCount keeps each batch
                            // bounded. The last argument is the count divided by 3 with integer
                            // division, so 301 commands give 100.
                            if (cmd_list.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_Index, cmd_list, aProgress, ExecCommandLabel, cmd_list.Count / 3);
                                cmd_list.Clear();
                            }
                        }
                    }

                    // This last flush executes whatever is left for the chunk. For an empty list
                    // the count argument is 0.
                    BCommandHelper.ExCommand(_Index, cmd_list, aProgress, ExecCommandLabel, cmd_list.Count / 3);
                }, 8);
                // This blocks until all chunks are done, so an exception from any chunk surfaces
                // here, goes to the catch and skips ExPush.
                task.GetAwaiter().GetResult();

                // Plan ids are pushed only after every chunk has finished without an exception.
                _ParentIds.ExPush(acc);
            }
            catch (Exception ex)
            {
                // Without a progress object the exception is swallowed. Otherwise the message is
                // shown, and the progress is then ended and marked as failed, in that order.
                if (aProgress != null)
                {
                    aProgress.SubTityle(ex.Message);
                    aProgress.End();
                    aProgress.Error();
                }
            }
        }

        /// <summary>
        /// This follows the same chunked pipeline as IdeaWordReplaceJob, but the changes come from
        /// ApplyInsertEdit with a WordInsertEditModel and no regular expression is used.
        /// </summary>
        public void IdeaWordJob(long acc, WordInsertEditModel wordInsertEditModel, List<long> ideaId_list, Progress aProgress)
        {
            var _Index = BConfig.Default.GetAccout(DBConst.HuiChuan, acc);
            try
            {
                if (aProgress != null)
                {
                    // The status text callback is replaced with one that always returns an empty
                    // string.
                    aProgress.StatusFunc = (_SuccessCount, progress) =>
                    {
                        return $"";
                    };
                }
                var _ParentIds = new ConcurrentBag<long>();
                var ideas = ideaId_list.Split(500);
                var task = ideas.ForEachAsync((list) =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    List<SqlColumn> _Columns = new List<SqlColumn>();
                    _Columns.AddRange(BaseColumns);
                    _Columns.AddRange(DetailColumns);
                    // As in the replace job, each chunk reads base and detail columns for its own
                    // idea ids.
                    DataReader dr = SemIosDetailQueries.Select(_Index, _Columns.ToArray(), SEMSeniorIosDetailEditor.IdeaId == list.ToArray());

                    var cmd_list = new List<Command>();
                    foreach (var item in dr.Read())
                    {
                        // Cancelling mid-chunk drops this chunk's unflushed commands.
                        if (aProgress != null && aProgress.IsCancel) return;
                        ParameterArray para = new ParameterArray();
                        var matchStatus = (string)item[SEMSeniorIosDetailEditor.LocalStatus];
                        // ApplyInsertEdit fills the parameters by ref and returns false for rows
                        // that need no change.
                        if (ApplyInsertEdit(acc, matchStatus, item, wordInsertEditModel, ref para))
                        {
                            var planId = (long)item[IdeaList.PlanId];
                            var ideaGroupId = (long)item[IdeaList.GroupId];
                            _ParentIds.Add(planId);

                            var title = GetColumnParameterValue((string)item[SEMSeniorIosDetailEditor.Title], para, IdeaList.Title);
                            var url = "";
                            var groupBy = GetParameterValue((string)item[SEMSeniorIosDetailEditor.LocalStatus], para);
                            // The backup flag picks between insert commands and an in-place tagged
                            // update, the same way as in the replace job.
                            if (wordInsertEditModel.NeedBackup)
                            {
                                BuildInsertCommands(acc, cmd_list, para, item, title, url, groupBy);
                            }
                            else
                            {
                                //采用页面上缓存的字段更新
                                var tagType = (ETagType)item[SEMSeniorIosDetailEditor.EditorTag];
                                // A tag of 0 becomes 2 and Update, so the update also writes the
                                // tag.
                                if ((int)item[SEMSeniorIosDetailEditor.EditorTag] == 0)
                                {
                                    para.Add(SEMSeniorIosDetailEditor.EditorTag, 2);//将都为空的时候直接改成修改
                                    tagType = ETagType.Update;
                                }
                                var idea_title = (string)item[SEMSeniorIosDetailEditor.Title];
                                cmd_list.IdeaWordEdit((long)item[SEMSeniorIosDetailEditor.IdeaId], item, para, tagType, groupBy, SemIosDetailQueries.CreateUpdateById, SemIosDetailQueries.CreateTagInsertFromReader, idea_title);
                            }

                            // The list is flushed in batches with the count divided by 3 as the
                            // last argument, e.g. 31 commands give 10.
                            if (cmd_list.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_Index, cmd_list, aProgress, ExecCommandLabel, cmd_list.Count / 3);
                                cmd_list.Clear();
                            }
                        }
                    }

                    BCommandHelper.ExCommand(_Index, cmd_list, aProgress, ExecCommandLabel, cmd_list.Count / 3);
                }, 8);
                // Chunk failures are rethrown here into the catch, and then ExPush does not run.
                task.GetAwaiter().GetResult();


                // Plan ids of changed rows are pushed once all chunks have completed.
                _ParentIds.ExPush(acc);

            }
            catch (Exception ex)
            {
                // The exception reaches the user only through the progress object.
                if (aProgress != null)
                {
                    aProgress.SubTityle(ex.Message);
                    aProgress.End();
                    aProgress.Error();
                }
            }
        }


        /// <summary>
        /// 明细创意修改URL
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="aModel"></param>
        /// <param name="ideaId_list"></param>
        /// <param name="aProgress"></param>
        public void IdeaUrlJob(long acc, URLEditModel aModel, List<long> ideaId_list, Progress aProgress)
        {
            var _Index = BConfig.Default.GetAccout(DBConst.HuiChuan, acc);
            try
            {
                if (aProgress != null)
                {
                    aProgress.StatusFunc = (_SuccessCount, progress) =>
                    {
                        return $"";
                    };
                }

                // The URL job builds its column list once, outside the chunk callback, and every
                // chunk reads it without changing it.
                List<SqlColumn> _Columns = new List<SqlColumn>();
                _Columns.AddRange(SEMSeniorIosDetailEditor.GetEdtingColumns().Where(a => !ideaId_list.Contains(a.Name.GetHashCode())).ToArray());
                var ideas = ideaId_list.Split(500);
                var _ParentIds = new ConcurrentBag<long>();
                var task = ideas.ForEachAsync((list) =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    // Each chunk selects its own ideas with the shared column array.
                    DataReader dr = SemIosDetailQueries.Select(_Index, _Columns.ToArray(), SEMSeniorIosDetailEditor.IdeaId == list.ToArray());
                    var cmd_list = new List<Command>();
                    foreach (var item in dr.Read())
                    {
                        // Cancelling inside the row loop skips the final flush for this chunk.
                        if (aProgress != null && aProgress.IsCancel) return;
                        var para = new ParameterArray();
                        var matchStatus = (string)item[SEMSeniorIosDetailEditor.LocalStatus];
                        // ApplyUrlEdit fills the parameters for the new URL and returns false when
                        // the row needs no change.
                        if (ApplyUrlEdit(acc, matchStatus, item, aModel, ref para))
                        {
                            var planId = (long)item[IdeaList.PlanId];
                            var ideaGroupId = (long)item[IdeaList.GroupId];
                            _ParentIds.Add(planId);

                            // The URL passed on to IdeaUrlEdit is derived from the row's status
                            // and the edited parameters.
                            var url = GetParameterValue(matchStatus, para);
                            var tagType = (ETagType)item[SEMSeniorIosDetailEditor.EditorTag];
                            // Unlike the word jobs there is no backup branch, so the tag rule
                            // always applies here: 0 becomes 2 and Update.
                            if ((int)item[SEMSeniorIosDetailEditor.EditorTag] == 0)
                            {
                                para.Add(SEMSeniorIosDetailEditor.EditorTag, 2);//将都为空的时候直接改成修改
                                tagType = ETagType.Update;
                            }
                            // IdeaUrlEdit adds the row's update and tag commands to the list.
                            cmd_list.IdeaUrlEdit((long)item[SEMSeniorIosDetailEditor.IdeaId], item, para, tagType, url, SemIosDetailQueries.CreateUpdateById, SemIosDetailQueries.CreateTagInsertFromReader);

                            if (cmd_list.Count > AppConfig.LargeTaskCount)
                            {
                                // Here the count is divided by 2, so 301 commands give 150.
                                BCommandHelper.ExCommand(_Index, cmd_list, aProgress, ExecCommandLabel, cmd_list.Count / 2);
                                cmd_list.Clear();
                            }
                        }
                    }

                    // This executes the commands left over from the chunk's last partial batch.
                    BCommandHelper.ExCommand(_Index, cmd_list, aProgress, ExecCommandLabel, cmd_list.Count / 2);
                }, 8);
                // This blocks until every chunk is done and sends any chunk exception to the
                // catch.
                task.GetAwaiter().GetResult();

                // This runs only when all chunks have succeeded.
                _ParentIds.ExPush(acc);
            }
            catch (Exception ex)
            {
                // As in the other jobs, a missing progress object means the error is not reported.
                if (aProgress != null)
                {
                    aProgress.SubTityle(ex.Message);
                    aProgress.End();
                    aProgress.Error();
                }
            }
        }
    }
}
