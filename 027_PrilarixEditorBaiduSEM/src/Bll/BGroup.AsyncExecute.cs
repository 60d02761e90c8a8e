/*
 * Applies bulk edits to ad groups in the local editor database: keyword-driven edits, deletes,
 * find-and-replace, inserts, price ratios, negative words, URLs and additional status. Most entry
 * points follow one path: Where turns the edit model into a filter, a count query runs on that
 * filter, the filter is narrowed to rows whose Tag is greater than 1, and a status select must
 * give a scalar of at least 1. BGroupEditor.SelectAsync then passes each row to a callback that
 * builds update and tag commands and runs them through BTag.ExequteCommand. Plan ids of changed
 * rows are collected so the caller can act on the parent plans.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;

using log4net;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using static Prilarix.Data.V3.Sem;
using Prilarix.ExControl;
using Prilarix.Control;

using QuaveNor.SEM.Model;
using QuaveNor.Model;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BGroup
    {
        /// <summary>
        /// Applies a keyword-driven common edit to every matching group. ExequteWordGroup decides
        /// per row whether anything changes and fills the parameter array. Each changed row then
        /// goes to the backup table or to the live table with a tag record. The method returns
        /// false when the filter is null or the status select gives a scalar below 1; otherwise it
        /// returns whatever SelectAsync returns.
        /// </summary>
        public static bool ExequteWordAsync(long userid, long accid, int api, string authorize, int limit
            , DBIndex _Index, Progress aProgress, WordCommonEditModel wordCommonEditModel, ConcurrentBag<long> _ParentIds)
        {
            #region
            // Where yields null when the model gives no usable filter, and the method then stops
            // before touching the database.
            WhereBuilder wb = Where(userid, accid, wordCommonEditModel);

            if (null == wb) { return false; }

            // The tag count is taken before the Tag condition is added below, so it counts over
            // the broader filter.
            var baseCommand = SqlGroupTagCountDebug(userid, accid, wb);
            int commandCount = (int)baseCommand.SqlExequteScale(_Index);

            // i counts rows handed to the callback and is passed by reference to BTag.Report
            // together with 10000.
            int i = 0;

            // This list is created once, outside the callback, so every row's update and tag
            // commands are appended to the same list that is handed to BTag.ExequteCommand.
            List<Command> commands = new List<Command>();

            // Narrows the filter with a condition on Tag greater than 1. From here on, only the
            // select query uses the narrowed filter.
            wb &= GroupEditor.Tag > 1;

            var selectCommand = SqlSelectForStatus(accid, wb);
            // A scalar below 1 from the status select ends the method with false, and no row
            // callback runs.
            if ((int)selectCommand.SqlExequteScale(_Index) < 1) { return false; }

            // The account id used by ExequteWordGroup is worked out once here rather than again
            // for every row.
            long acc = Converter.RequestAccountId(userid, accid);
            // The callback's return value tells SelectAsync how to go on. It returns false only
            // when BTag.Report refuses, and true both for rows it updated and for rows it skipped.
            return BGroupEditor.SelectAsync(selectCommand, _Index, delegate(DataReaderItem item)
             {
                 i++;
                 // When BTag.Report returns false, this row is dropped and the callback returns
                 // false.
                 if (!BTag.Report(aProgress, TAG, ref i, 10000))
                 {
                     return false;
                 }
                 ParameterArray par = new ParameterArray();
                 // A false result means the model leaves this group unchanged. The callback
                 // returns true so the scan goes on to the next row, and no plan id is recorded.
                 if (!ExequteWordGroup((string)item[GroupEditor.LocalStatus], item, wordCommonEditModel, ref par, acc))
                 {
                     return true;
                 }

                 long planId = (long)item[GroupList.PlanId];
                 // _ParentIds is a ConcurrentBag supplied by the caller, so the same plan id is
                 // added once for every changed group under that plan.
                 _ParentIds.Add(planId);

                 // UpdateForName gets the stored group name and the parameter array, and its
                 // result is the name passed to the backup insert.
                 string Name = UpdateForName((string)item[GroupEditor.GroupName], par);

                 // The plan's local status string, not the group's, is passed here. The returned
                 // value is used both for the backup row and as the previous tag in the tag
                 // record.
                 var oldTag = UpdateCommonForStatus((string)item[PlanEditor.LocalStatus], par);

                 //插入备份表
                 if (wordCommonEditModel.NeedBackup)
                 {
                     // In backup mode only UpdateBackupPlan runs for the row. No live-table update
                     // or tag command is added to the list.
                     UpdateBackupPlan(_Index, par, (long)item[GroupEditor.GroupId], Name, oldTag, planId);
                 }
                 else
                 {
                     // The live-table tag is remapped before the update: 0 becomes 2 and 4 becomes
                     // 5, and each remap also writes the new Tag into the update parameters. Any
                     // other value, for example 3, is kept and written only to the tag record.
                     int tag = (int)item[GroupEditor.Tag];
                     //更新单元状态
                     if ((int)item[GroupEditor.Tag] == 0)
                     {
                         par.Add(GroupEditor.Tag, 2);
                         tag = 2;
                     }
                     //修改待删除
                     if (4 == (int)item[GroupEditor.Tag])
                     {
                         par.Add(GroupEditor.Tag, 5);
                         tag = 5;
                     }
                     // The update targets the single group whose id equals the row's GroupId, read
                     // as a string for the where clause.
                     var command = BGroupEditor.UpdateCommand(GroupEditor.GroupId == (string)(item[GroupEditor.GroupId]), par);
                     // The GroupId is read again here as a long for the tag parameters, so the
                     // same column is cast to two types within the row.
                     var cTag = BTag.TagCommand(BGroupEditor.GetEditorTagParameter((long)(item[GroupEditor.GroupId]), (long)item[GroupList.PlanId], (ETagType)tag, oldTag));

                     commands.Add(command);
                     commands.Add(cTag);
                 }
                 // This runs for backup rows as well, on whatever commands the shared list already
                 // holds.
                 BTag.ExequteCommand(commands, _Index);
                 return true;
             }
            , new SqlColumn[] { GroupEditor.GroupId, GroupEditor.GroupName, GroupEditor.LocalStatus, PlanEditor.LocalStatus, GroupEditor.Tag, GroupList.PlanId, PlanList.SearchType, GroupList.KeywordCount, GroupList.SchemaCount, GroupList.NegativeSchemaCount, PlanList.ExcludeCity, UnitSearch.PlanName }
            );
            #endregion
        }

        /// <summary>
        /// Bulk delete over the same row flow as ExequteWordAsync. ExequteWordDelete decides per
        /// row whether the group is affected. The tag record gets the group's own LocalStatus
        /// string as its previous state, while the backup row gets the value from
        /// UpdateCommonForStatus.
        /// </summary>
        public static bool ExequteDeleteAsync(long userid, long accid, int api, string authorize, int limit
            , DBIndex _Index, Progress aProgress, WordDeleteEditModel wordDeleteEditModel, ConcurrentBag<long> _ParentIds)
        {
            // Where is overloaded by model type, so a delete model selects its own filter rules.
            WhereBuilder wb = Where(userid, accid, wordDeleteEditModel);
            if (null == wb) { return false; }
            var baseCommand = SqlGroupTagCountDebug(userid, accid, wb);
            int commandCount = (int)baseCommand.SqlExequteScale(_Index);

            int i = 0;
            List<Command> commands = new List<Command>();
            wb &= GroupEditor.Tag > 1;

            var selectCommand = SqlSelectForStatus(accid, wb);
            if ((int)selectCommand.SqlExequteScale(_Index) < 1) { return false; }

            return BGroupEditor.SelectAsync(selectCommand, _Index, delegate(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, TAG, ref i, 10000))
                {
                    return false;
                }
                ParameterArray par = new ParameterArray();
                // The group's status is read once and used twice: ExequteWordDelete checks it, and
                // the tag record below stores it.
                string oldStatus = (string)item[GroupEditor.LocalStatus];
                // Unlike the edit and insert variants, no account id is passed, so the delete
                // check needs only the row, the status and the model.
                if (!ExequteWordDelete(oldStatus, item, wordDeleteEditModel, ref par))
                {
                    return true;
                }
                long planId = (long)item[GroupList.PlanId];
                // Plan ids are recorded only after ExequteWordDelete reports a change, so groups
                // the delete leaves alone do not appear in _ParentIds.
                _ParentIds.Add(planId);

                string Name = UpdateForName((string)item[GroupEditor.GroupName], par);

                var oldTag = UpdateCommonForStatus((string)item[PlanEditor.LocalStatus], par);

                //插入备份表
                if (wordDeleteEditModel.NeedBackup)
                {
                    UpdateBackupPlan(_Index, par, (long)item[GroupEditor.GroupId], Name, oldTag, planId);
                }
                else//更新当前表
                {
                    // Same remap as in the edit variant: 0 becomes 2 and 4 becomes 5, and any
                    // other value is passed through as the ETagType.
                    int tag = (int)item[GroupEditor.Tag];
                    //更新单元状态
                    if ((int)item[GroupEditor.Tag] == 0)
                    {
                        par.Add(GroupEditor.Tag, 2);
                        tag = 2;
                    }
                    //修改待删除
                    if (4 == (int)item[GroupEditor.Tag])
                    {
                        par.Add(GroupEditor.Tag, 5);
                        tag = 5;
                    }
                    var command = BGroupEditor.UpdateCommand(GroupEditor.GroupId == (string)(item[GroupEditor.GroupId]), par);
                    // The previous-state argument here is the group's LocalStatus string read at
                    // the top of the callback, not the value from UpdateCommonForStatus.
                    var cTag = BTag.TagCommand(BGroupEditor.GetEditorTagParameter((long)(item[GroupEditor.GroupId]), (long)item[GroupList.PlanId], (ETagType)tag, oldStatus));

                    commands.Add(command);
                    commands.Add(cTag);
                }
                BTag.ExequteCommand(commands, _Index);
                return true;
            }
            , new SqlColumn[] { GroupEditor.Tag, GroupEditor.GroupId, GroupEditor.GroupName, GroupEditor.LocalStatus, PlanEditor.LocalStatus, GroupList.PlanId, PlanList.SearchType, GroupList.KeywordCount, GroupList.SchemaCount, GroupList.NegativeSchemaCount, PlanList.ExcludeCity, UnitSearch.PlanName }
            );
        }

        /// <summary>
        /// Find-and-replace across groups. A regex built once from the model's match-case, regex
        /// and find-what settings is shared by every row. ExequteWordGroupReplace uses it together
        /// with the account id to decide per row whether the group changes.
        /// </summary>
        public static bool ExequteReplaceAsync(long userid, long accid, int api, string authorize, int limit
            , DBIndex _Index, Progress aProgress, WordReplaceEditModel wordReplaceEditModel, ConcurrentBag<long> _ParentIds)
        {
            WhereBuilder wb = Where(userid, accid, wordReplaceEditModel);
            if (null == wb) { return false; }
            SelectBuilder baseCommand = SqlGroupTagCountDebug(userid, accid, wb);

            int commandCount = (int)baseCommand.SqlExequteScale(_Index);

            int i = 0;

            List<Command> commands = new List<Command>();

            // The account id is computed before the filter is narrowed and before the regex is
            // built, and is captured by the callback for every row.
            long acc = Converter.RequestAccountId(userid, accid);

            wb &= GroupEditor.Tag > 1;

            var selectCommand = SqlSelectForStatus(accid, wb);
            if ((int)selectCommand.SqlExequteScale(_Index) < 1) { return false; }

            // Building the Regex once outside the callback keeps each row from parsing the pattern
            // again. MatchCase and UseRegex decide whether FindWhat is treated as a pattern and
            // whether case matters.
            Regex _Regex = Utils.Common.ParseRegex(wordReplaceEditModel.MatchCase, wordReplaceEditModel.UseRegex, wordReplaceEditModel.FindWhat);

            return BGroupEditor.SelectAsync(selectCommand, _Index, delegate(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, TAG, ref i, 10000))
                {
                    return false;
                }
                ParameterArray par = new ParameterArray();
                string oldStatus = (string)item[GroupEditor.LocalStatus];
                // Both the parsed regex and the account id are passed in. A false result leaves
                // the row unchanged and goes on to the next one.
                if (!ExequteWordGroupReplace(oldStatus, item, wordReplaceEditModel, _Regex, ref par, acc))
                {
                    return true;
                }
                long planId = (long)item[GroupList.PlanId];
                _ParentIds.Add(planId);

                string Name = UpdateForName((string)item[GroupEditor.GroupName], par);

                var oldTag = UpdateCommonForStatus((string)item[PlanEditor.LocalStatus], par);

                //插入备份表
                if (wordReplaceEditModel.NeedBackup)
                {
                    // As in the other variants, backup mode writes only the backup row, and the
                    // tag remapping below is skipped for that group.
                    UpdateBackupPlan(_Index, par, (long)item[GroupEditor.GroupId], Name, oldTag, planId);
                }
                else//更新当前表
                {
                    int tag = (int)item[GroupEditor.Tag];
                    //更新单元状态
                    if ((int)item[GroupEditor.Tag] == 0)
                    {
                        par.Add(GroupEditor.Tag, 2);
                        tag = 2;
                    }
                    //修改待删除
                    if (4 == (int)item[GroupEditor.Tag])
                    {
                        par.Add(GroupEditor.Tag, 5);
                        tag = 5;
                    }
                    var command = BGroupEditor.UpdateCommand(GroupEditor.GroupId == (string)(item[GroupEditor.GroupId]), par);
                    var cTag = BTag.TagCommand(BGroupEditor.GetEditorTagParameter((long)(item[GroupEditor.GroupId]), (long)item[GroupList.PlanId], (ETagType)tag, oldStatus));

                    commands.Add(command);
                    commands.Add(cTag);
                }
                BTag.ExequteCommand(commands, _Index);
                return true;
            }
            , new SqlColumn[] { GroupEditor.GroupId, GroupEditor.GroupName, GroupEditor.LocalStatus, PlanEditor.LocalStatus, GroupEditor.Tag, GroupList.PlanId, PlanList.SearchType, GroupList.KeywordCount, GroupList.SchemaCount, GroupList.NegativeSchemaCount, PlanList.ExcludeCity, UnitSearch.PlanName }
            );
        }

        /// <summary>
        /// Insert variant of the same flow. Unlike the other three keyword variants, it collects
        /// plan ids in a plain List&lt;long&gt; supplied by the caller rather than a ConcurrentBag.
        /// </summary>
        public static bool ExequteInsertAsync(long userid, long accid, int api, string authorize, int limit
            , DBIndex _Index, Progress aProgress, WordInsertEditModel wordInsertEditModel, List<long> _ParentIds)
        {
            WhereBuilder wb = Where(userid, accid, wordInsertEditModel);
            if (null == wb) { return false; }
            SelectBuilder baseCommand = SqlGroupTagCountDebug(userid, accid, wb);
            
            int commandCount = (int)baseCommand.SqlExequteScale(_Index);

            int i = 0;

            List<Command> commands = new List<Command>();

            wb &= GroupEditor.Tag > 1;

            var selectCommand = SqlSelectForStatus(accid, wb);
            // Same gate as the other variants: no row is visited unless the status select's scalar
            // is at least 1.
            if ((int)selectCommand.SqlExequteScale(_Index) < 1) { return false; }

            long acc = Converter.RequestAccountId(userid, accid);
            return BGroupEditor.SelectAsync(selectCommand, _Index, delegate(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, TAG, ref i, 10000))
                {
                    return false;
                }

                ParameterArray par = new ParameterArray();
                string oldStatus = (string)item[GroupEditor.LocalStatus];

                // ExequteInsertWordGroup gets the group's status, the row, the model and the
                // account id, and fills par with the columns to write.
                if (!ExequteInsertWordGroup(oldStatus, item, wordInsertEditModel, ref par, acc))
                {
                    return true;
                }
                long planId = (long)item[GroupList.PlanId];
                // The plan id is appended to a List<long>, so repeats are kept here just as they
                // are with the bag.
                _ParentIds.Add(planId);

                string Name = UpdateForName((string)item[GroupEditor.GroupName], par);

                var oldTag = UpdateCommonForStatus((string)item[PlanEditor.LocalStatus], par);

                //插入备份表
                if (wordInsertEditModel.NeedBackup)
                {
                    // Backup mode stores the new name, the plan-level previous tag and the plan id
                    // along with the group id.
                    UpdateBackupPlan(_Index, par, (long)item[GroupEditor.GroupId], Name, oldTag, planId);
                }
                else//更新当前表
                {
                    int tag = (int)item[GroupEditor.Tag];
                    //更新单元状态
                    if ((int)item[GroupEditor.Tag] == 0)
                    {
                        par.Add(GroupEditor.Tag, 2);
                        tag = 2;
                    }
                    //修改待删除
                    if (4 == (int)item[GroupEditor.Tag])
                    {
                        par.Add(GroupEditor.Tag, 5);
                        tag = 5;
                    }
                    var command = BGroupEditor.UpdateCommand(GroupEditor.GroupId == (string)(item[GroupEditor.GroupId]), par);
                    var cTag = BTag.TagCommand(BGroupEditor.GetEditorTagParameter((long)(item[GroupEditor.GroupId]), (long)item[GroupList.PlanId], (ETagType)tag, oldStatus));

                    commands.Add(command);
                    commands.Add(cTag);
                }
                BTag.ExequteCommand(commands, _Index);
                return true;
            }
            , new SqlColumn[] { GroupEditor.GroupId, GroupEditor.GroupName, GroupEditor.LocalStatus, PlanEditor.LocalStatus, GroupEditor.Tag, GroupList.PlanId, PlanList.SearchType, GroupList.KeywordCount, GroupList.SchemaCount, GroupList.NegativeSchemaCount, PlanList.ExcludeCity, UnitSearch.PlanName }
            );
        }

        /// <summary>
        /// Writes price ratio edits to groups. Each changed row updates the group's columns from
        /// _Dic, with its local status rebuilt from _Valid for the three ratio columns, and adds a
        /// tag insert. The distinct plan and group ids come back through the out lists. After the
        /// early checks pass, the return value is true.
        /// </summary>
        public static bool ExequteGroupOfPriceRatio(long userid, long accid, int api, string authorize, int limit
            , DBIndex _Index, Progress aProgress
            , PriceRatioEditModel _Model, ValidResult _Valid, Dictionary<Column, object> _Dic
            , out List<long> _plan, out List<long> _group)
        {
            #region
            // This counter is raised with Interlocked only for rows skipped because all ratios are
            // zero and the model is not enabled.
            int _SuccessCount = 0;

            // The out lists are set to empty before any early return, so callers always get
            // non-null lists.
            _plan = new List<long>();

            _group = new List<long>();

            List<long> plans = new List<long>();

            List<long> groups = new List<long>();

            WhereBuilder wb = Where(userid, accid, _Model);

            if (null == wb) { return false; }

            var baseCommand = SqlGroupTagCountDebug(userid, accid, wb);
            int commandCount = (int)baseCommand.SqlExequteScale(_Index);

            int i = 0;

            wb &= GroupEditor.Tag > 1;

            var selectCommand = SqlSelectForStatus(accid, wb);
            if ((int)selectCommand.SqlExequteScale(_Index) < 1) { return false; }

            List<Command> commands = new List<Command>();

            BGroupEditor.SelectAsync(selectCommand, _Index, delegate(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, TAG, ref i, 10000))
                {
                    return false;
                }

                // The three stored ratios are read as doubles. The row is skipped only when all
                // three are exactly 0 and the model's IsEnable is false. For example, 0, 0 and 0.5
                // does not skip.
                double v1 = (double)item[GroupEditor.ExactRotio];
                double v2 = (double)item[GroupEditor.PhraseRotio];
                double v3 = (double)item[GroupEditor.AbroadRotio];
                if (v1 == 0 && v2 == 0 && v3 == 0 && !_Model.IsEnable)
                {
                    System.Threading.Interlocked.Increment(ref _SuccessCount);
                    return true;
                }

                // The group's local status is JSON holding a list of LocalStatusModel. It is
                // passed through the validation result once for each ratio column, and the last
                // call turns it back into a string.
                List<LocalStatusModel> items = MyJson.Deserialize<List<LocalStatusModel>>((string)item[GroupEditor.LocalStatus]);

                items = ValidCommon.GetLocalStatusModel(_Valid, items, GroupEditor.ExactRotio.Name);

                items = ValidCommon.GetLocalStatusModel(_Valid, items, GroupEditor.PhraseRotio.Name);

                string localstatus = ValidCommon.GetLocalStatus(_Valid, items, GroupEditor.AbroadRotio.Name);

                int tag = (int)item[GroupEditor.Tag];

                // GetValue builds the update values from _Dic, the current tag and the new local
                // status. The null-conditional means a null result passes null Items to Update.
                var command = Table.GroupEditor.Update(GetValue(_Dic, tag, localstatus)?.Items);

                command.WhereBuilder = GroupEditor.GroupId == (string)(item[GroupEditor.GroupId]);

                commands.Add(command);

                // If GetEditorTag returns false for the row, the tag record uses 2. If the stored
                // Tag is 4, the record uses 5 instead, because that check runs second and
                // overrides the first.
                if (!GetEditorTag(_Index, item))
                {
                    tag = 2;
                }
                if ((int)item[GroupEditor.Tag] == 4)
                {
                    tag = 5;
                }
                commands.Add(Table.Tag.Insert(BGroupEditor.GetEditorTagParameter(item, (long)item[GroupEditor.GroupId], (long)item[GroupList.PlanId], (ETagType)tag)));
                plans.Add((long)item[GroupList.PlanId]);
                // The group id is read from the GroupList column here, while the update's where
                // clause uses the GroupEditor column.
                groups.Add((long)item[GroupList.GroupId]);
                // Removing repeats only after a successful execute means that, after a failure,
                // repeats stay until a later row succeeds.
                if (BTag.ExequteCommand(commands, _Index))
                {
                    groups = groups.Distinct().ToList();
                    plans = plans.Distinct().ToList();
                }
                return true;
            }
            , new Column[] { GroupEditor.GroupId, GroupList.PlanId, GroupEditor.LocalStatus, GroupEditor.Tag, GroupEditor.ExactRotio, GroupEditor.PhraseRotio, GroupEditor.AbroadRotio }
            );
            // The out parameters are set only after SelectAsync returns, so they hold whatever the
            // callbacks collected.
            _plan = plans;
            _group = groups;
            #endregion
            return true;
        }

        /// <summary>
        /// Rebuilds each group's negative and exact negative words through GroupService, using the
        /// model's mode and word lists. It writes only groups whose serialized result differs from
        /// what is stored. The GroupEdit objects built, the plan ids and the group ids are returned
        /// through out lists. The result is true only when every counted row either was written or
        /// needed no change.
        /// </summary>
        public static bool ExequteGroupOfNegativeWords(long userid, long accid, int api, string authorize, int limit
            , DBIndex _Index, Progress aProgress, MNegativeWords _Model, out List<GroupEdit> GroupEdit
            , out List<long> _plan, out List<long> _group)
        {
            // Rows count here in two cases: their serialized words already equal the stored
            // values, or their command batch executed successfully.
            int _SuccessCount = 0;

            GroupEdit = new List<SDK.Model.GroupEdit>();

            _plan = new List<long>();

            _group = new List<long>();

            List<SDK.Model.GroupEdit> groupEdits = new List<SDK.Model.GroupEdit>();

            List<long> plans = new List<long>();

            List<long> groups = new List<long>();

            WhereBuilder wb = Where(userid, accid, _Model);

            if (null == wb) { return false; }

            var baseCommand = SqlGroupTagCountDebug(userid, accid, wb);
            // Unlike most methods here, this count is used later, as the target the success
            // counter must reach.
            int commandCount = (int)baseCommand.SqlExequteScale(_Index);

            int i = 0;

            wb &= GroupEditor.Tag > 1;

            var selectCommand = SqlSelectForStatus(accid, wb);
            if ((int)selectCommand.SqlExequteScale(_Index) < 1) { return false; }

            List<Command> commands = new List<Command>();

            BGroupEditor.SelectAsync(selectCommand, _Index, delegate(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, TAG, ref i, 10000))
                {
                    return false;
                }

                #region 检查word操作

                // Null or empty stored values become an empty string so that the Equals comparison
                // below never runs on null.
                string NegativeWords = "";
                if (!string.IsNullOrEmpty((string)item[GroupEditor.NegativeWords]))
                {
                    NegativeWords = (string)item[GroupEditor.NegativeWords];
                }

                string ExactNegativeWords = "";
                if (!string.IsNullOrEmpty((string)item[GroupEditor.ExactNegativeWords]))
                {
                    ExactNegativeWords = (string)item[GroupEditor.ExactNegativeWords];
                }

                #endregion

                // A null GroupEdit from GroupService means the row is left alone. It then counts
                // neither as a success nor as a change, so the method will return false.
                var _tmp = GetValue(accid, (long)item[GroupEditor.GroupId], _Model);

                if (null == _tmp)
                {
                    return true;
                }

                // Every non-null GroupEdit is kept for the caller, including ones that turn out
                // identical to the stored words.
                groupEdits.Add(_tmp);

                // Both word arrays are serialized with the same MyJson call, with an empty string
                // as its second argument, so they can be compared as strings with the stored
                // column values.
                string nw = MyJson.SerializeObject(_tmp.NegativeWords, "");

                string enw = MyJson.SerializeObject(_tmp.ExactNegativeWords, "");

                // An exact string match on both columns means nothing changed. The row counts as a
                // success and no command is issued.
                if (NegativeWords.Equals(nw) && ExactNegativeWords.Equals(enw))
                {
                    System.Threading.Interlocked.Increment(ref _SuccessCount);
                    return true;
                }

                // The new serialized values are validated for the negative-words column, and the
                // result drives the local status rebuild below.
                ValidResult _Valid = GroupValid.ValidColumn(GroupEditor.NegativeWords, nw, enw, null, accid);

                List<LocalStatusModel> items = MyJson.Deserialize<List<LocalStatusModel>>((string)item[GroupEditor.LocalStatus]);

                items = ValidCommon.GetLocalStatusModel(_Valid, items, GroupEditor.NegativeWords.Name);

                string localstatus = ValidCommon.GetLocalStatus(_Valid, items, GroupEditor.ExactNegativeWords.Name);

                // The counts are the array lengths of the new lists. For example, three negative
                // words and no exact ones store 3 and 0.
                var _Dic = new Dictionary<Column, object>() {
                            {GroupEditor.NegativeWords, nw },
                            {GroupEditor.ExactNegativeWords, enw },
                            {GroupEditor.NegativeWordsCount, _tmp.NegativeWords.Length},
                            {GroupEditor.ExactNegativeWordsCount, _tmp.ExactNegativeWords.Length},
                            };

                int tag = (int)item[GroupEditor.Tag];

                var command = Table.GroupEditor.Update(GetValue(_Dic, tag, localstatus)?.Items);

                command.WhereBuilder = GroupEditor.GroupId == (string)(item[GroupEditor.GroupId]);

                commands.Add(command);

                // Same tag rule as the price ratio method: 2 when GetEditorTag returns false, and
                // 5 whenever the stored Tag is 4.
                if (!GetEditorTag(_Index, item))
                {
                    tag = 2;
                }
                if ((int)item[GroupEditor.Tag] == 4)
                {
                    tag = 5;
                }
                commands.Add(Table.Tag.Insert(BGroupEditor.GetEditorTagParameter(item, (long)item[GroupEditor.GroupId], (long)item[GroupList.PlanId], (ETagType)tag)));

                plans.Add((long)item[GroupList.PlanId]);
                groups.Add((long)item[GroupList.GroupId]);
                // A failed execute leaves the row uncounted, which is enough to make the final
                // result false.
                if (BTag.ExequteCommand(commands, _Index))
                {
                    System.Threading.Interlocked.Increment(ref _SuccessCount);
                    groups = groups.Distinct().ToList();
                    plans = plans.Distinct().ToList();
                }
                return true;
            }
            , new Column[] { GroupEditor.GroupId, GroupList.PlanId, GroupEditor.LocalStatus, GroupEditor.Tag, GroupEditor.NegativeWords, GroupEditor.ExactNegativeWords }
            );
            GroupEdit = groupEdits;
            _plan = plans;
            _group = groups;
            // The success counter counts rows that were written or needed no change, so this is
            // true only when that count equals the tag count.
            return _SuccessCount == commandCount;
        }

        /// <summary>
        /// Updates PC and mobile URLs for groups, and runs only when the model is not IsWPCOVer and
        /// its Mode is All. It then covers every group that matches the EPlanSource.Together
        /// filter, writes the URL values from GetURL with a local status rebuilt for both URL
        /// columns, and adds a tag record. Distinct plan ids come back through planID. Any other
        /// mode returns false at once.
        /// </summary>
        public static bool ExequteGroupURL(long userid, long accid, int api, string authorize, int limit
            , DBIndex _Index, Progress aProgress, URLEditModel aModel, out List<long> planID)
        {
            int successCount = 0;
            planID = new List<long>();
            List<long> planIds = new List<long>();
            long acc = Converter.RequestAccountId(userid, accid);
            // An IsWPCOVer model is refused before any query runs, and planID stays empty.
            if (aModel.IsWPCOVer)
            {
                return false;
            }

            if (aModel.Mode == EModeURL.All)
            {
                // This filter comes from the plan source, not from the edit model, so every group
                // of the account within that source is a candidate.
                WhereBuilder wb = Where(userid, accid, EPlanSource.Together);
                var baseCommand = SqlGroupTagCountDebug(userid, accid, wb);
                int commandCount = (int)baseCommand.SqlExequteScale(_Index);
                int i = 0;
                List<Command> commands = new List<Command>();
                wb &= GroupEditor.Tag > 1;
                var selectCommand = SqlSelectForStatus(accid, wb);
                if ((int)selectCommand.SqlExequteScale(_Index) < 1) { return false; }
                BGroupEditor.SelectAsync(selectCommand, _Index, delegate(DataReaderItem item)
                {
                    // Here BTag.Report gets commandCount as its total instead of the fixed 10000
                    // the other methods use.
                    if (!BTag.Report(aProgress, TAG, ref i, commandCount))
                    {
                        return false;
                    }
                    List<LocalStatusModel> items = MyJson.Deserialize<List<LocalStatusModel>>((string)item[GroupEditor.LocalStatus]);

                    // The validation result is null and an extra argument of 1 is passed for both
                    // URL columns, so the local status is rebuilt without a ValidResult.
                    items = ValidCommon.GetLocalStatusModel(null, items, GroupEditor.PCUrl.Name, 1);

                    items = ValidCommon.GetLocalStatusModel(null, items, GroupEditor.MobileUrl.Name, 1);

                    string localstatus = ValidCommon.GetLocalStatus(null, items, GroupEditor.PCUrl.Name, 1);

                    // Each URL column is derived separately from its own stored value, using the
                    // same mode settings.
                    string pc = GetURL(item, aModel, GroupEditor.PCUrl);
                    string mobile = GetURL(item, aModel, GroupEditor.MobileUrl);
                    var _dic = new Dictionary<Column, object>() { { GroupEditor.PCUrl, pc }, { GroupEditor.MobileUrl, mobile } };

                    int tag = (int)item[GroupEditor.Tag];

                    var command = Table.GroupEditor.Update(GetValue(_dic, tag, localstatus)?.Items);

                    command.WhereBuilder = GroupEditor.GroupId == (string)(item[GroupEditor.GroupId]);

                    commands.Add(command);

                    // Only the GetEditorTag rule applies here. There is no remap of a stored Tag
                    // of 4 to 5 as in the ratio and negative-word methods.
                    if (!GetEditorTag(_Index, item))
                    {
                        tag = 2;
                    }

                    commands.Add(Table.Tag.Insert(BGroupEditor.GetEditorTagParameter(item, (long)item[GroupEditor.GroupId], (long)item[GroupList.PlanId], (ETagType)tag)));

                    planIds.Add((long)item[GroupList.PlanId]);

                    // Repeated plan ids are removed only after a successful execute, the same
                    // pattern as the other methods.
                    if (BTag.ExequteCommand(commands, _Index))
                    {
                        planIds = planIds.Distinct().ToList();
                    }
                    return true;
                }
                , new Column[] { GroupEditor.GroupId, GroupList.PlanId, GroupEditor.LocalStatus, GroupEditor.Tag, GroupEditor.MobileUrl, GroupEditor.PCUrl }
                );
                planID = planIds;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies additional status settings to groups. After the usual filter, count and
        /// status-select checks, the work is handed to BTextAsset.Exequte with both the count
        /// command and the select command. The callback turns each parameter batch into a
        /// GroupAddtionalStatusAdd and processes it with the shared counter and the count total.
        /// </summary>
        public static bool ExequteGroupAddtionalStatus(long userid, long accid, int api, string authorize, int limit
            , DBIndex _Index, Progress aProgress, EAddtional_modeType modeType, MAdditionalMode aModel)
        {
            // The filter depends on both the mode type and the model, through its own overload of
            // Where.
            WhereBuilder wb = Where(userid, accid, modeType, aModel);

            if (null == wb) { return false; }

            var baseCommand = SqlGroupTagCountDebug(userid, accid, wb);
            int commandCount = (int)baseCommand.SqlExequteScale(_Index);
            int i = 0;

            wb &= GroupEditor.Tag > 1;

            var selectCommand = SqlSelectForStatus(accid, wb);
            if ((int)selectCommand.SqlExequteScale(_Index) < 1) { return false; }

            // The cast to Func<SDKConfigure, ParameterArray, bool> picks which delegate type the
            // anonymous method takes for BTextAsset.Exequte.
            return BTextAsset.Exequte(userid, accid, baseCommand, _Index, limit, api, authorize, aProgress, (Func<SDKConfigure, ParameterArray, bool>)delegate(SDKConfigure config, ParameterArray chc)
            {
                // Serializing chc.Value and deserializing it again turns the untyped parameter
                // value into a typed GroupAddtionalStatusAdd.
                GroupAddtionalStatusAdd arr = MyJson.Deserialize<GroupAddtionalStatusAdd>(MyJson.SerializeObject(chc.Value, ""));
                // i is shared by reference across every batch, so progress keeps counting across
                // calls, with commandCount as the total.
                return GroupAddtionalStatusAdd(userid, accid, _Index, config.SEMConfig, aProgress, ref i, commandCount, arr);
            }, selectCommand);
        }

        /// <summary>
        /// Builds the desired negative-word state for one group by passing the model's mode and
        /// both word lists to GroupService.Get. Its result may be null, and callers skip the group
        /// when it is.
        /// </summary>
        private static GroupEdit GetValue(long accid, long id, MNegativeWords _model)
        {
            return GroupService.Get(accid, id, _model.NegativeWordMode, _model.NegativeWords, _model.ExactNegativeWords);
        }

        /// <summary>
        /// Derives a URL from a row's stored value. In Change mode it adds the model's Url before
        /// or after the stored value. In Traking mode it prepends fixed strings chosen by the
        /// suffix and prefix settings. Any other mode returns the stored value unchanged.
        /// </summary>
        private static string GetURL(DataReaderItem item, URLEditModel aModel, SqlColumn column)
        {
            // The as cast gives null when the column is not a string. In C#, concatenating null
            // yields just the other operand, so a null URL in Change mode becomes the model's Url
            // alone.
            string res = item[column] as string;
            if (aModel.Mode == EModeURL.Change)
            {
                var change = aModel.aChangeMode;
                string _url = res;

                // Add puts the model's Url in front. For example, a stored value of p/x with Url
                // q/ gives q/p/x, and any other UrlFront value gives p/xq/ instead.
                if (change.UrlFront == EUrlFront.Add)
                {
                    _url = change.Url + _url;
                }
                else
                {
                    _url += change.Url;
                }
                return _url;
            }
            else if (aModel.Mode == EModeURL.Traking)
            {
                var traking = aModel.aTrakingMode;
                // Each piece stays empty unless its enum value matches one of the listed cases, so
                // a setting with no match adds nothing to the result.
                string host_suffix = "";
                if (traking.Param_Suffix == EApp.UrlParam_Victor)
                {
                    host_suffix = "tracking.partner.example/tracking?raw_url=";
                }
                else if (traking.Param_Suffix == EApp.UrlParam_CommonName)
                {
                    host_suffix = "tracking.example?adurl=";
                }
                // The prefix is chosen independently of the suffix. The two settings may each
                // match one case, both, or neither.
                string host_prefix = "";
                if (traking.Param_Prefix == EApp.UrlParam_BaiduNormal)
                {
                    host_prefix = "'http://cpro.baidu.com/cpro/ui/uijs.php?adclass=0&app_id=0&c=%s&cf=%s&ch=%s&di=128&fv=4&is_app=0&jk=%s&k=%s&k0=%s&kdi0=0&luki=1&n=10&p=baidu&q=caa6c0fec48ce8b66ed5ac7ad569d5de1fa4f99511f8d9bfb900cf19809cb20973ded8fdafaff039c47f07b0acd02914c5f35cc5a4c13b6e51f31f0f4318f06600fb443ae11c34b14d18d73d5cb99032f72f355e26bf68bc4127fc09395771e0c9b48eca07e5e15d8ed913c43e115beba318471df8436edd980979ddc086d4e08c24f53012262f431ebb86244dd&rad=&rsi0=0&rsi1=0&rsi5=0&rss0=\",\"%s=':sokey',%s=':vn_mid',%s=':file_name',%s=':vn_gid',%s=':vn_uid',%s=':vn_wid',%s=':matchtype',%s=':period_vn_gid',%s=':period_vn_uid',%s=':period_name',%s=':period_id',";

                    host_prefix += "";
                }
                else if (traking.Param_Prefix == EApp.UrlParam_BaiduSimple)
                {
                    host_prefix = "eic-{sourceid}-{adgroupid}-{adid}-{matchtype}-{creative_id}-{keyword_id}-{concept_id}-{keyword_type}-{width_height}-{planid}-{file_name}-{unitid}-{sourceform}-{feedid}-{local_type}-{positionid}-{unit_locator_id}-{title_enhance_bit}-{desc1_enhance_bit}-{desc2_enhance_bit}-{weather}-{temperature}-{humidity}-{air_pressure}-{pm25}-{device}-{pagenumber}-{showindex}-{subject} {city_id}";

                    host_prefix += "";
                }
                else if (traking.Param_Prefix == EApp.UrlParam_CommonName)
                {
                    host_prefix = "?comeway=[value][length][serial no.][comeway]&keyword=[adgroup!!!][keyword!!!][serialno.length]&keywordid=[adgroupid!!!][keywordid!!!][serialno.length]&matchtype=[value][length][serial no.][matchtype]&device=[value][length][serial no.][device]&account=[value][length][serial no.][account]&source=[value][length][serial no.][source]&campaign_id=[value][length][serial no.][campaign_id]&campaign_name=[value][length][serial no.][campaign_name]&adgroup_id=[value][length][serial no.][adgroup_id]&adgroup_name=[value][length][serial no.][adgroup_name]&criterion_id=[value][length][serial no.][criterion_id]&criterion_name=[value][length][serial no.][criterion_name]&city_id=[value][length][serial no.][city_id]&city_name=[value][length][serial no.][city_name]&adcreative_id=[value][length][serial no.][adcreative_id]&adcreative_name=[value][length][serial no.][adcreative_name]&creative_area=[value][length][serial no.][creative_area]&other=[value][length][serial no.][other]";

                    host_prefix += "";
                }
                // The order is suffix text, then prefix text, then the stored URL. With neither
                // setting matched, the result is the stored URL alone.
                return host_suffix + host_prefix + res;
            }
            // Modes other than Change and Traking leave the stored URL as it is.
            return res;
        }
    }
}
