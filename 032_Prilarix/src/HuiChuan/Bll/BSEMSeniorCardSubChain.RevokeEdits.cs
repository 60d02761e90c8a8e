/*
 * Applies bulk revoke and bulk edit operations to the senior card sub-chain ideas of one account.
 * Each public method walks the target idea ids page by page through BCommand.GetPageOperation and
 * reads the matching rows from the account's database. It queues per-row Command objects and runs
 * them through BCommandHelper.ExCommand whenever the queue passes AppConfig.LargeTaskCount, and
 * again at the end of each page. Revoke queues IdeaDeleteAdd commands under newly allocated idea
 * ids and then deletes each page's rows. The word-tool edit overloads collect plan ids across
 * pages and call ReviseUpdateIdea once after paging ends. Every method checks the shared Progress
 * for cancellation and logs any exception without rethrowing it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Diagnostics;
using SemCardSync;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorCardSubChain
    {
        #region 删除


        #endregion
        #region  撤销
        /// <summary>
        /// For each page of matching idea ids, re-queues every stored row through IdeaDeleteAdd
        /// under a new idea id from AddMaterialID. It then runs those commands, calls SetUUID, and
        /// finally calls DeleteSEMSeniorCardSubChain for that page. Cancellation is checked before
        /// paging, at the start of each page, on every row and again just before the delete.
        /// </summary>
        public static void RevokeSEMSeniorCardSubChain(long acc, List<long>? ids, Progress? aProgress)
        {
            try
            {
                // An already cancelled task returns before any query is built or run.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // Columns read for each row: the CaptchaFields set plus Ideatype and ReserveData4.
                // Each row handed to IdeaDeleteAdd carries only these values, so a column needed
                // there has to be added to this list.
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(SEMSeniorCardSubChainEditor.CaptchaFields);
                _NeedColumns.Add(SEMSeniorCardSubChainEditor.Ideatype);
                _NeedColumns.Add(SEMSeniorCardSubChainEditor.ReserveData4);

                int _SuccessCount = 0;
                // The same DBIndex for the account is passed to every read and every ExCommand
                // call in this method.
                DBIndex _Index = new DBIndex(acc);
                // The page fetcher searches idea ids of type SEMSeniorCardSubChain that match the
                // argument ids, and the callback runs once per page. Inside the callback, ids is
                // that page's list, not the method argument.
                _ = BCommand.GetPageOperation<long>((index, size) => BSEMIdeaList.GetSearchIdeaIdByStatus(index,
                         size, _Index, ids, Model.ELocalMateriayType.SEMSeniorCardSubChain), ids =>
                    {
                        // Checked once per page, so a cancel raised between pages stops before the
                        // next read.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        Command command;
                        // The IdeaId filter is set only for a non-empty page list, so a null or
                        // empty list leaves WhereBuilder as SelectIdeaCards built it.
                        command = CardSubChainQueries.SelectIdeaCards(_NeedColumns);
                        if (ids != null && ids.Count > 0)
                        {
                            command.WhereBuilder = (SEMSeniorCardSubChainEditor.IdeaId == ids.ToArray());
                        }

                        DataReader reader = command.ExecuteDataReader(_Index);
                        // The command queue is local to this page callback, so pages never share
                        // or flush each other's commands.
                        List<Command> commands = new List<Command>();
                        foreach (var item in reader.Read())
                        {
                            // Returning mid-page leaves the commands already queued for this page
                            // unexecuted and skips SetUUID and the delete for this page.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }

                            // Every row draws its own newly allocated idea id. SetUUID(acc) is
                            // called only after this page's commands have been run.
                            long id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                            string _Title = (string)item[SEMSeniorCardSubChainEditor.Title];
                            BCommandHelper.IdeaDeleteAdd(commands, id, item,
                               CardSubChainQueries.InsertPage,
                              CardSubChainQueries.InsertTag,
                              _Title);
                            Interlocked.Increment(ref _SuccessCount);
                            // Once the queue passes LargeTaskCount, ExCommand runs the batch. The
                            // progress amount is commands.Count / 3 by integer division, so 301
                            // queued commands pass 100. Clearing afterwards starts the next batch
                            // empty.
                            if (commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultText, commands.Count / 3);
                                commands.Clear();
                            }
                        }

                        // Flushes whatever remains of the page. The list may be empty here if the
                        // last row triggered a flush or the page returned no rows.
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultText, commands.Count / 3);


                        // Called once per page, after that page's commands have run.
                        AddMaterialID.SetUUID(acc);
                        // A cancel raised while the commands were running stops here: the commands
                        // above have already run, but the page's rows are not deleted.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // Deletes by the page's id list and passes no progress object, so the
                        // delete reports nothing to aProgress.
                        DeleteSEMSeniorCardSubChain(acc, ids, null);
                    });
            }
            catch (Exception ex)
            {
                // The failure is logged with a localized message and swallowed, so the caller sees
                // a normal return either way.
                AppLogger.Logger.Error(135859.GetMultilingualResource(), ex);
            }
        }
        #endregion
        #region  编辑
        /// <summary>
        /// Sets aColumn to aValue on each idea of the selected pages. When BTag.CheckValue accepts
        /// the stored value against aValue, the row is only counted as progress. Any other row gets
        /// an update command built from BuildEditorParameters, plus whatever IdeaEdit queues with
        /// InsertTag, and these commands are flushed in batches.
        /// </summary>
        public static void EditSEMSeniorCardSubChain(long acc, List<long>? ids, Column aColumn, object aValue, Progress? aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex _Index = new DBIndex(acc);
                // Fetched once per call and reused for every row's UpdateValidationStatus.
                ValidResult _Valid = BTag.GetValid(acc);
                int _SuccessCount = 0;
                _ = BCommand.GetPageOperation<long>((index, size) => BSEMSeniorCardSubChain.GetSeniorSubChainIdeaIdByStatus(index,
                      size, _Index, ids), ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // The query must return aColumn, LocalStatus, EditorTag and IdeaId, because
                    // each of them is read from the row below.
                    var reader = BSEMSeniorCardSubChain.BuildIdeaStatusQuery(aColumn, ids).ExecuteDataReader(_Index);
                    List<Command> commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // The comparison runs only when both values are non-null, so a null stored
                        // value or a null aValue always goes on to an update.
                        object _Old = (object)item[aColumn];
                        if (_Old != null && aValue != null && BTag.CheckValue(aColumn, _Old, aValue))
                        {
                            // A skipped row still reports one progress unit, so the progress total
                            // keeps advancing.
                            BCommandHelper.ReportProgress(aProgress, 1, CommandName);
                            continue;
                        }


                        // LocalStatus holds JSON for a list of LocalStatusModel.
                        // UpdateValidationStatus combines it with the account's valid result and
                        // the column name to produce the description passed with the edit.
                        List<LocalStatusModel> _Status = MyJson.Deserialize<List<LocalStatusModel>>((String)item[SEMSeniorCardSubChainEditor.LocalStatus]);
                        string _Description = UpdateValidationStatus(_Valid, _Status, aColumn.Name);
                        // The update is created with no parameters and then given the single set
                        // from BuildEditorParameters, which receives the raw stored EditorTag.
                        Command command = SEMSeniorCardSubChainEditor.Update(Array.Empty<Parameter>());
                        command.Parameters = new Parameters[] {
                                BSEMSeniorCardSubChain.BuildEditorParameters(aColumn, aValue, (int)item[SEMSeniorCardSubChainEditor.EditorTag], _Description, null)
                                };
                        // Restricts the update to this row's IdeaId.
                        command.WhereBuilder = (SEMSeniorCardSubChainEditor.IdeaId == (string)item[IdeaList.IdeaId]);


                        // A stored tag of 0 is handed to IdeaEdit as Update. BuildEditorParameters
                        // above already received the unpromoted value.
                        int _EditorTag = (int)item[SEMSeniorCardSubChainEditor.EditorTag];
                        if (_EditorTag == 0)
                        {
                            _EditorTag = (int)ETagType.Update;
                        }

                        long _IdeaId = (long)item[IdeaList.IdeaId];
                        BCommandHelper.IdeaEdit(commands, command, _IdeaId, item, (ETagType)_EditorTag, _Description,
                            CardSubChainQueries.InsertTag);
                        // The batch threshold is the same as elsewhere, but here the progress
                        // amount is commands.Count / 2, so 200 queued commands pass 100.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, CommandName, commands.Count / 2);
                            _SuccessCount += commands.Count / 2;
                            commands.Clear();
                        }



                    }

                    // Final flush for the page, which may run with an empty list.
                    BCommandHelper.ExCommand(_Index, commands, aProgress, CommandName, commands.Count / 2);
                    _SuccessCount += commands.Count / 2;

                });
            }
            catch (Exception ex)
            {
                // Logged with a localized message and swallowed, like the other operations.
                AppLogger.Logger.Error(135860.GetMultilingualResource(), ex);
            }
        }
        #endregion

        #region 按工具类型修改


        /// <summary>
        /// Applies a WordCommonEditModel to every row. ApplyCommonEdit decides for each row whether
        /// it changes and fills the new parameters. With NeedBackup a changed row goes through
        /// BuildInsertCommands; without it, the row goes through IdeaWordEdit with UpdateByIdeaId
        /// and InsertTag. Plan ids of changed rows are revised after all pages are done.
        /// </summary>
        public static void EditSEMSeniorCardSubChain(long acc, List<long>? ids, WordCommonEditModel wordCommonEditModel, Progress? aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex _Index = new DBIndex(acc);

                // Plan ids of changed rows from every page callback are gathered into one
                // ConcurrentBag and read only after GetPageOperation returns.
                var _ParentIds = new ConcurrentBag<long>();

                _ = BCommand.GetPageOperation<long>((index, size) => BSEMSeniorCardSubChain.GetSeniorSubChainIdeaIdByStatus(index,
                         size, _Index, ids), list =>
                     {
                         if (aProgress != null && aProgress.IsCancel)
                         {
                             return;
                         }

                         // BaseColumns plus CommonColumns must cover every column read here and by
                         // ApplyCommonEdit: LocalStatus, Title, EditorTag, IdeaId, PlanId and
                         // GroupId.
                         List<SqlColumn> _NeedColumns = new();
                         _NeedColumns.AddRange(BaseColumns);
                         _NeedColumns.AddRange(CommonColumns);
                         // The read is always filtered by the page's ids.
                         var reader = CardSubChainQueries.SelectPages(_Index, _NeedColumns.ToArray(), (SEMSeniorCardSubChainEditor.IdeaId == list.ToArray()));

                         var Commands = new List<Command>();
                         foreach (var item in reader.Read())
                         {
                             if (aProgress != null && aProgress.IsCancel)
                             {
                                 return;
                             }

                             // Each row gets a fresh parameter array, which ApplyCommonEdit fills
                             // by ref. A false result means nothing is queued and the plan id is
                             // not recorded.
                             ParameterArray _NewParameters = new ParameterArray();
                             string _Status = (string)item[SEMSeniorCardSubChainEditor.LocalStatus];
                             bool result = BSEMSeniorCardSubChain.ApplyCommonEdit(acc, _Status, item, wordCommonEditModel, ref _NewParameters);
                             if (!result)
                             {
                                 continue;
                             }

                             var _HuiChuanParentId = (long)item[IdeaList.PlanId];
                             var _GroupId = (long)item[IdeaList.GroupId];
                             // One entry is added per changed row, so a plan with three changed
                             // ideas appears three times in the list passed to ReviseUpdateIdea.
                             _ParentIds.Add(_HuiChuanParentId);
                             // The description is resolved from the stored title and any new Title
                             // value among the parameters. The submitted local status is resolved
                             // the same way from the stored LocalStatus.
                             string _Description = GetColumnValue((string)item[SEMSeniorCardSubChainEditor.Title], _NewParameters, IdeaList.Title);
                             string _Reason = "";
                             string _SubmitLocalStatus = GetParameterValue(_Status, _NewParameters);
                             // The backup path passes an empty reason and never applies the
                             // EditorTag promotion below.
                             if (wordCommonEditModel.NeedBackup)
                             {
                                 BuildInsertCommands(acc, Commands, _NewParameters, item, _Description, _Reason, _SubmitLocalStatus);
                             }
                             else
                             {
                                 var _EditorTag = (ETagType)(int)item[SEMSeniorCardSubChainEditor.EditorTag];

                                 // An EditorTag of 0 is written into the parameters as Update and
                                 // also passed to IdeaWordEdit as Update, so both agree.
                                 if ((int)item[SEMSeniorCardSubChainEditor.EditorTag] == 0)
                                 {
                                     _NewParameters.Add(SEMSeniorCardSubChainEditor.EditorTag, (int)ETagType.Update, false);
                                     _EditorTag = ETagType.Update;
                                 }

                                 string _Title = (string)item[SEMSeniorCardSubChainEditor.Title];
                                 BCommandHelper.IdeaWordEdit(Commands, (long)item[SEMSeniorCardSubChainEditor.IdeaId], item, _NewParameters
                                    , _EditorTag, _SubmitLocalStatus,
                                    CardSubChainQueries.UpdateByIdeaId, CardSubChainQueries.InsertTag, _Title);
                             }

                             // The progress amount is Commands.Count / 3 by integer division, so
                             // 150 queued commands pass 50.
                             if (Commands.Count > AppConfig.LargeTaskCount)
                             {
                                 BCommandHelper.ExCommand(_Index, Commands, aProgress, CommandName, Commands.Count / 3);
                                 Commands.Clear();
                             }
                         }

                         // Final flush for the page, which may run with an empty list.
                         BCommandHelper.ExCommand(_Index, Commands, aProgress, CommandName, Commands.Count / 3);
                     });

                // Runs once after every page, and only when at least one row changed; its return
                // value is discarded. No cancel check comes before it, so plans of rows already
                // changed are still revised after a cancel.
                _ = _ParentIds.Count > 0 ? BCommandHelper.ReviseUpdateIdea(_Index, _ParentIds.ToList(), aProgress, CommandName) : 0;
            }
            catch (Exception ex)
            {
                // Logs the exception's own message rather than a localized resource.
                AppLogger.Logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Follows the same flow as the common-edit overload, except that ApplyReplaceEdit performs
        /// the change using one Regex built from OldWord.
        /// </summary>
        public static void EditSEMSeniorCardSubChain(long acc, List<long>? ids, WordReplaceEditModel wordReplaceEditModel, Progress? aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex _Index = new DBIndex(acc);
                // Built once and shared by every row of every page. An invalid pattern throws
                // here, before any page is read, and lands in the catch below.
                Regex _Regex = new Regex(wordReplaceEditModel.OldWord, wordReplaceEditModel.EnableRegex ? RegexOptions.None : RegexOptions.Multiline);
                var _ParentIds = new ConcurrentBag<long>();
                _ = BCommand.GetPageOperation<long>((index, size) => BSEMSeniorCardSubChain.GetSeniorSubChainIdeaIdByStatus(index,
                       size, _Index, ids), list =>
                   {
                       if (aProgress != null && aProgress.IsCancel)
                       {
                           return;
                       }

                       List<SqlColumn> _NeedColumns = new();
                       _NeedColumns.AddRange(BaseColumns);
                       _NeedColumns.AddRange(CommonColumns);

                       var reader = CardSubChainQueries.SelectPages(_Index, _NeedColumns.ToArray(), (SEMSeniorCardSubChainEditor.IdeaId == list.ToArray()));
                       var Commands = new List<Command>();
                       foreach (var item in reader.Read())
                       {
                           if (aProgress != null && aProgress.IsCancel)
                           {
                               return;
                           }

                           ParameterArray _EditParameters = new ParameterArray();
                           string _Status = (string)item[SEMSeniorCardSubChainEditor.LocalStatus];
                           // ApplyReplaceEdit receives the shared Regex and fills _EditParameters
                           // by ref. A false result means the row has no change and is skipped.
                           bool result = BSEMSeniorCardSubChain.ApplyReplaceEdit(acc, _Status, item, wordReplaceEditModel, _Regex, ref _EditParameters);
                           if (!result)
                           {
                               continue;
                           }

                           var _HuiChuanParentId = (long)item[IdeaList.PlanId];

                           var _GroupId = (long)item[IdeaList.GroupId];
                           _ParentIds.Add(_HuiChuanParentId);

                           string _Description = GetColumnValue((string)item[SEMSeniorCardSubChainEditor.Title], _EditParameters, IdeaList.Title);

                           string _Reason = "";
                           // Reads LocalStatus from the row again, which is the same value already
                           // held in _Status.
                           string _SubmitLocalStatus = GetParameterValue((string)item[SEMSeniorCardSubChainEditor.LocalStatus], _EditParameters);
                           // With NeedBackup the row goes through BuildInsertCommands with an
                           // empty reason and keeps its stored EditorTag.
                           if (wordReplaceEditModel.NeedBackup)
                           {
                               BuildInsertCommands(acc, Commands, _EditParameters, item, _Description, _Reason, _SubmitLocalStatus);
                           }
                           else
                           {
                               var _EditorTag = (ETagType)(int)item[SEMSeniorCardSubChainEditor.EditorTag];

                               // A stored tag of 0 becomes Update, both in the parameters and in
                               // the tag passed to IdeaWordEdit.
                               if ((int)item[SEMSeniorCardSubChainEditor.EditorTag] == 0)
                               {
                                   _EditParameters.Add(SEMSeniorCardSubChainEditor.EditorTag, (int)ETagType.Update, false);
                                   _EditorTag = ETagType.Update;

                               }

                               string _Title = (string)item[SEMSeniorCardSubChainEditor.Title];
                               BCommandHelper.IdeaWordEdit(Commands, (long)item[SEMSeniorCardSubChainEditor.IdeaId], item, _EditParameters
                              , _EditorTag, _SubmitLocalStatus,
                              CardSubChainQueries.UpdateByIdeaId, CardSubChainQueries.InsertTag, _Title);
                           }

                           // Flushes at the same threshold, with Commands.Count / 3 as the
                           // progress amount.
                           if (Commands.Count > AppConfig.LargeTaskCount)
                           {
                               BCommandHelper.ExCommand(_Index, Commands, aProgress, CommandName, Commands.Count / 3);
                               Commands.Clear();
                           }
                       }

                       BCommandHelper.ExCommand(_Index, Commands, aProgress, CommandName, Commands.Count / 3);
                   });

                // Revises the collected plan ids once, only when some row changed and even after a
                // cancel.
                _ = _ParentIds.Count > 0 ? BCommandHelper.ReviseUpdateIdea(_Index, _ParentIds.ToList(), aProgress, CommandName) : 0;
            }
            catch (Exception ex)
            {
                // Logged with a localized message and swallowed.
                AppLogger.Logger.Error(137766.GetMultilingualResource(), ex);
            }
        }

        /// <summary>
        /// Follows the same flow with ApplyDeleteEdit, which, unlike the other word tools, is not
        /// given the account id.
        /// </summary>
        public static void EditSEMSeniorCardSubChain(long acc, List<long>? ids, WordDeleteEditModel wordDeleteEditModel, Progress? aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex _Index = new DBIndex(acc);

                var _ParentIds = new ConcurrentBag<long>();

                _ = BCommand.GetPageOperation<long>((index, size) => BSEMSeniorCardSubChain.GetSeniorSubChainIdeaIdByStatus(index,
                         size, _Index, ids), list =>
                     {
                         if (aProgress != null && aProgress.IsCancel)
                         {
                             return;
                         }

                         List<SqlColumn> _NeedColumns = new();
                         _NeedColumns.AddRange(BaseColumns);
                         _NeedColumns.AddRange(CommonColumns);
                         var reader = CardSubChainQueries.SelectPages(_Index, _NeedColumns.ToArray(), (SEMSeniorCardSubChainEditor.IdeaId == list.ToArray()));

                         var Commands = new List<Command>();
                         foreach (var item in reader.Read())
                         {
                             if (aProgress != null && aProgress.IsCancel)
                             {
                                 return;
                             }

                             ParameterArray _NewParameters = new ParameterArray();
                             string _Status = (string)item[SEMSeniorCardSubChainEditor.LocalStatus];
                             // ApplyDeleteEdit fills _NewParameters by ref. A false result means
                             // this row is left untouched and its plan is not revised.
                             bool result = BSEMSeniorCardSubChain.ApplyDeleteEdit(_Status, item, wordDeleteEditModel, ref _NewParameters);
                             if (!result)
                             {
                                 continue;
                             }

                             var _HuiChuanParentId = (long)item[IdeaList.PlanId];
                             var _GroupId = (long)item[IdeaList.GroupId];
                             _ParentIds.Add(_HuiChuanParentId);
                             string _Description = GetColumnValue((string)item[SEMSeniorCardSubChainEditor.Title], _NewParameters, IdeaList.Title);
                             string _Reason = "";
                             string _SubmitLocalStatus = GetParameterValue(_Status, _NewParameters);
                             // With NeedBackup the row goes through BuildInsertCommands with an
                             // empty reason. Otherwise it is updated in place through
                             // IdeaWordEdit.
                             if (wordDeleteEditModel.NeedBackup)
                             {
                                 BuildInsertCommands(acc, Commands, _NewParameters, item, _Description, _Reason, _SubmitLocalStatus);
                             }
                             else
                             {
                                 var _EditorTag = (ETagType)(int)item[SEMSeniorCardSubChainEditor.EditorTag];

                                 // Promotes a stored tag of 0 to Update, both in the parameters
                                 // and in the tag passed to IdeaWordEdit.
                                 if ((int)item[SEMSeniorCardSubChainEditor.EditorTag] == 0)
                                 {
                                     _NewParameters.Add(SEMSeniorCardSubChainEditor.EditorTag, (int)ETagType.Update, false);
                                     _EditorTag = ETagType.Update;
                                 }

                                 string _Title = (string)item[SEMSeniorCardSubChainEditor.Title];
                                 BCommandHelper.IdeaWordEdit(Commands, (long)item[SEMSeniorCardSubChainEditor.IdeaId], item, _NewParameters
                                    , _EditorTag, _SubmitLocalStatus,
                                    CardSubChainQueries.UpdateByIdeaId, CardSubChainQueries.InsertTag, _Title);
                             }

                             if (Commands.Count > AppConfig.LargeTaskCount)
                             {

                                 // Runs the batch once the queue passes LargeTaskCount. The
                                 // progress amount is Commands.Count / 3.
                                 BCommandHelper.ExCommand(_Index, Commands, aProgress, CommandName, Commands.Count / 3);
                                 Commands.Clear();
                             }
                         }

                         BCommandHelper.ExCommand(_Index, Commands, aProgress, CommandName, Commands.Count / 3);
                     });

                // Revises the collected plan ids once, only when some row changed and even after a
                // cancel.
                _ = _ParentIds.Count > 0 ? BCommandHelper.ReviseUpdateIdea(_Index, _ParentIds.ToList(), aProgress, CommandName) : 0;
            }
            catch (Exception ex)
            {
                // Logged with a localized message and swallowed.
                AppLogger.Logger.Error(137771.GetMultilingualResource(), ex);
            }
        }

        /// <summary>
        /// Follows the same flow with ApplyInsertEdit. The backup path here ends with continue
        /// instead of an else branch, and that continue also skips the batch-size check.
        /// </summary>
        public static void EditSEMSeniorCardSubChain(long acc, List<long>? ids, WordInsertEditModel wordInsertEditModel, Progress? aProgress)
        {

            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex _Index = new DBIndex(acc);

                var _ParentIds = new ConcurrentBag<long>();
                _ = BCommand.GetPageOperation<long>((index, size) => BSEMSeniorCardSubChain.GetSeniorSubChainIdeaIdByStatus(index,
                         size, _Index, ids), list =>
                     {
                         if (aProgress != null && aProgress.IsCancel)
                         {
                             return;
                         }

                         List<SqlColumn> _NeedColumns = new();
                         _NeedColumns.AddRange(BaseColumns);
                         _NeedColumns.AddRange(CommonColumns);
                         var reader = CardSubChainQueries.SelectPages(_Index, _NeedColumns.ToArray(), (SEMSeniorCardSubChainEditor.IdeaId == list.ToArray()));

                         var Commands = new List<Command>();
                         foreach (var item in reader.Read())
                         {
                             if (aProgress != null && aProgress.IsCancel)
                             {
                                 return;
                             }

                             ParameterArray _NewParameters = new ParameterArray();
                             string _Status = (string)item[SEMSeniorCardSubChainEditor.LocalStatus];
                             // ApplyInsertEdit receives the account id and fills _NewParameters by
                             // ref. A false result skips the row without recording its plan.
                             bool result = BSEMSeniorCardSubChain.ApplyInsertEdit(acc, _Status, item, wordInsertEditModel, ref _NewParameters);
                             if (!result)
                             {
                                 continue;
                             }

                             var _HuiChuanParentId = (long)item[IdeaList.PlanId];
                             var _GroupId = (long)item[IdeaList.GroupId];
                             _ParentIds.Add(_HuiChuanParentId);
                             string _Description = GetColumnValue((string)item[SEMSeniorCardSubChainEditor.Title], _NewParameters, IdeaList.Title);
                             string _Reason = "";
                             string _SubmitLocalStatus = GetParameterValue((string)item[SEMSeniorCardSubChainEditor.LocalStatus], _NewParameters);
                             if (wordInsertEditModel.NeedBackup)
                             {
                                 BuildInsertCommands(acc, Commands, _NewParameters, item, _Description, _Reason, _SubmitLocalStatus);
                                 // Skips the LargeTaskCount check below. NeedBackup is the same
                                 // for every row, so a backup run queues the whole page and
                                 // flushes it only once, at the end of the page.
                                 continue;
                             }

                             var _EditorTag = (ETagType)(int)item[SEMSeniorCardSubChainEditor.EditorTag];
                             // Promotes a stored tag of 0 to Update, both in the parameters and in
                             // the tag passed to IdeaWordEdit.
                             if ((int)item[SEMSeniorCardSubChainEditor.EditorTag] == 0)
                             {
                                 _NewParameters.Add(SEMSeniorCardSubChainEditor.EditorTag, (int)ETagType.Update, false);
                                 _EditorTag = ETagType.Update;
                             }
                             string _Title = (string)item[SEMSeniorCardSubChainEditor.Title];
                             BCommandHelper.IdeaWordEdit(Commands, (long)item[SEMSeniorCardSubChainEditor.IdeaId], item, _NewParameters
                                , _EditorTag, _SubmitLocalStatus,
                                CardSubChainQueries.UpdateByIdeaId, CardSubChainQueries.InsertTag, _Title);
                             // Runs the batch once the queue passes LargeTaskCount. The progress
                             // amount is Commands.Count / 3.
                             if (Commands.Count > AppConfig.LargeTaskCount)
                             {
                                 BCommandHelper.ExCommand(_Index, Commands, aProgress, CommandName, Commands.Count / 3);
                                 Commands.Clear();
                             }
                         }

                         BCommandHelper.ExCommand(_Index, Commands, aProgress, CommandName, Commands.Count / 3);
                     });

                // Revises the collected plan ids once, only when some row changed and even after a
                // cancel.
                _ = _ParentIds.Count > 0 ? BCommandHelper.ReviseUpdateIdea(_Index, _ParentIds.ToList(), aProgress, CommandName) : 0;
            }
            catch (Exception ex)
            {
                // Logged with a localized message and swallowed.
                AppLogger.Logger.Error(137770.GetMultilingualResource(), ex);
            }
        }
        #endregion
    }
}
