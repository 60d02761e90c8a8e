/*
 * Batch-edits keyword rows in an account's local editor tables: tracking URLs, deletion or
 * restore, template import, copy to another account, suffix appending and moving between groups.
 * Most methods pass ActExe a delegate that builds a column list and streams KeywordEditor rows,
 * left-joined to KeywordList and AdgroupList, through a ToList callback. Each row adds commands to
 * a shared list, and BTag.ExequteCommand runs them at a given batch size. Each callback calls
 * BTag.Report or Progress.Reportor to report progress and check for cancellation. A callback that
 * returns false stops the iteration, and most ToList results become the method's result.
 */
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Helper;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BKeyword
    {
        /// <summary>
        /// Applies URL tracking parameters to every keyword in account aAcc, because the query has
        /// no Where clause. ActExe receives BTag.CheckTagExist(aAcc) as a separate delegate, before
        /// the work delegate and the flag true. For each row, URLTrackSplit gets the row, the
        /// column list, the domain parameters and urlParam. It returns the update parameters and an
        /// event type. The row then gets an editor update and a Tag insert. The method returns the
        /// ToList result.
        /// </summary>
        public static bool AsyncProcess( Progress aProgress, Model.MUrlParam urlParam, long aAcc)
        
        {
            return ActExe(

() => BTag.CheckTagExist(aAcc), () =>
            {
                // The connection is created for the keyword object scope and disposed when the
                // using block ends, so every command built below must be executed inside it.
                using (var database = Data.CreateDB(aAcc, Model.BObject.eKeyword))
                {
                    // Holds the fixed columns plus template fields. The same list goes to
                    // URLTrackSplit, which reads the dynamic columns from each row through it.
                    var _Column = new List<SqlColumn>();
                    _Column.Add(KeywordEditor.KeywordId);
                    _Column.Add(KeywordList.PlanId);
                    _Column.Add(KeywordList.GroupId);
                    _Column.Add(KeywordEditor.LocalStatus);
                    _Column.Add(KeywordEditor.PcDestinationUrl);
                    _Column.Add(KeywordEditor.MobileDestinationUrl);
                    _Column.Add(KeywordEditor.Keyword);
                    _Column.Add(KeywordEditor.Tag);
                    _Column.Add(KeywordEditor.RepeatTag);
                    //加上前缀是为了避免关键词多余的字段会覆盖掉select出来的字段
                    foreach (var item in Model.MConditionTemplate.TargetURL.EnQueryParse.ToList())
                    {
                        // Each TargetURL template field is added with the KeywordEditor table
                        // prefix, so the editor's copy of that field is selected.
                        _Column.Add(Table.KeywordEditor + item);
                    }
                    //加上前缀是为了避免推广组多余的字段会覆盖掉select出来的字段
                    foreach (var item in Model.MConditionTemplate.KeyWordURL.EnQueryParse.ToList())
                    {
                        // KeywordURL template fields are taken from KeywordList with that table
                        // prefix, so they are kept apart from editor fields of the same name.
                        _Column.Add(Table.KeywordList + item);
                    }
                    // These four strings are passed into URLTrackSplit for every row. Three are
                    // filled by the domain calls below, and _DefaultUrl keeps its initial value.
                    var _PCPara = string.Empty;
                    var _MPara = string.Empty;
                    var _DefaultUrl = string.Empty;
                    var _MobileDefaultUrl = string.Empty;
                    //添加PC跟移动域名
                    BTrackPcDomain.AddPCDomain(aAcc, out _PCPara);
                    BTrackMDomain.AddMDomain(aAcc, out _MPara,out _MobileDefaultUrl);
                    var groupIds = new List<long>();
                    var planIds = new List<long>();
                    var commands = new List<Command>();
                    int i = 0;
                    // The left joins keep every KeywordEditor row, even when it has no matching
                    // KeywordList or AdgroupList row.
                    var result = database.Select(_Column.ToArray())
                    .From(Table.KeywordEditor)
                        .LeftJoin(Table.KeywordList).On(KeywordEditor.KeywordId == KeywordList.KeywordId)
                        .LeftJoin(Table.AdgroupList).On(KeywordList.GroupId == AdgroupList.GroupId)
                    .ToList(x =>
                    {
                        // The row counter and TrackLock go to BTag.Report. A false result ends
                        // ToList at once, which is how cancellation stops the whole run.
                        if (!BTag.Report(aProgress, TrackLock, ref i)) return false;
                        var parameters = new ParameterArray();
                        string localStatus = x[KeywordEditor.LocalStatus];
                        var strEventType = string.Empty;
                        // 计划，组目标URL不为空时才进行跟踪;计划推广类型为“移动推广”直接进行表自身的跟踪
                        if (!URLTrackSplit(x,_Column, localStatus, _PCPara, _MPara, _DefaultUrl, _MobileDefaultUrl, urlParam, aAcc, out parameters, out strEventType))
                        {
                            return true;
                        }
                        long planId = x[KeywordList.PlanId];
                        long groupId = x[KeywordList.GroupId];
                        // The keyword text and the parameter array go to AddKeyWordIndex before
                        // the update command is built from that array.
                        AddKeyWordIndex(x[KeywordEditor.Keyword], parameters);
                        var tag = (int)x[KeywordEditor.Tag];
                        // Only an untagged row (0) is promoted to Update, both in the editor
                        // update and in the Tag record, and only then are its group and plan
                        // recorded. A row already tagged, for example as Add, keeps that tag in
                        // its Tag insert.
                        if (tag == 0)
                        {
                            parameters.Add(KeywordEditor.Tag, (int)ETagType.Update);
                            tag = (int)ETagType.Update;
                            groupIds.Add(groupId);
                            planIds.Add(planId);
                        }
                        // Each accepted row adds exactly two commands: the editor update, matched
                        // on KeywordId cast to string, and a Tag insert carrying the event type
                        // from URLTrackSplit and the row's RepeatTag.
                        commands.Add(KeywordEditor.Update(KeywordEditor.KeywordId == (string)x[KeywordEditor.KeywordId], parameters));
                        commands.Add(Tag.Insert(BKeywordEditor.GetEditorTagParameter(x[KeywordEditor.KeywordId], planId, groupId, (ETagType)tag, strEventType, x[KeywordEditor.RepeatTag])));
                        // The command list goes to ExequteCommand with batch size 10000. When it
                        // returns true, the group and plan lists are deduplicated so they do not
                        // keep one entry per row.
                        if (BTag.ExequteCommand(commands, database.Index, 10000))
                        {
                            groupIds = groupIds.Distinct().ToList();
                            planIds = planIds.Distinct().ToList();
                        }
                        return true;
                    });
                    return result;
                }
            }
            , true);
        }

        /// <summary>
        /// Same tracking run as the first overload, restricted to the keyword ids given. Each row
        /// is also wrapped in exception handling, and the counter is incremented before reporting.
        /// urlParam defaults to null and aAcc to 0 when callers omit them. The editor update is
        /// built with BKeywordEditor.UpdateCommand rather than KeywordEditor.Update.
        /// </summary>
        public static bool AsyncProcess(long[] ids, Progress aProgress, bool vCleanLastLaunchFailureMarking = false, bool isAll = false, Model.MUrlParam urlParam=null, long aAcc=0)
        {
            return ActExe(
 () => BTag.CheckTagExist(aAcc), () =>
             {
                 using (var database = Data.CreateDB(aAcc, Model.BObject.eKeyword))
                 {
                     var _Column = new List<SqlColumn>();
                     _Column.Add(KeywordEditor.KeywordId);
                     _Column.Add(KeywordList.PlanId);
                     _Column.Add(KeywordList.GroupId);
                     _Column.Add(KeywordEditor.LocalStatus);
                     _Column.Add(KeywordEditor.PcDestinationUrl);
                     _Column.Add(KeywordEditor.MobileDestinationUrl);
                     _Column.Add(KeywordEditor.Keyword);
                     _Column.Add(KeywordEditor.Tag);
                     _Column.Add(KeywordEditor.RepeatTag);
                     //加上前缀是为了避免关键词多余的字段会覆盖掉select出来的字段
                     foreach (var item in Model.MConditionTemplate.TargetURL.EnQueryParse.ToList())
                     {
                         _Column.Add(Table.KeywordEditor + item);
                     }
                     //加上前缀是为了避免推广组多余的字段会覆盖掉select出来的字段
                     foreach (var item in Model.MConditionTemplate.KeyWordURL.EnQueryParse.ToList())
                     {
                         _Column.Add(Table.KeywordList + item);
                     }
                     var _PCPara = string.Empty;
                     var _MPara = string.Empty;
                     var _DefaultUrl = string.Empty;
                     var _MobileDefaultUrl = string.Empty;
                     //添加PC跟移动域名
                     BTrackPcDomain.AddPCDomain(aAcc, out _PCPara);
                     BTrackMDomain.AddMDomain(aAcc, out _MPara,out _MobileDefaultUrl);
                     var groupIds = new List<long>();
                     var planIds = new List<long>();
                     var commands = new List<Command>();
                     // The index is captured once and used for every batch flush inside the
                     // callback.
                     var _Index = database.Index;
                     // The filter is KeywordId IN ids. With an empty array no row is processed.
                     var where = KeywordEditor.KeywordId.In(ids);
                     int i = 0;
                     var value = database.Select(_Column.ToArray())
                     .From(Table.KeywordEditor)
                     .LeftJoin(Table.KeywordList).On(KeywordEditor.KeywordId == KeywordList.KeywordId)
                     .LeftJoin(Table.AdgroupList).On(KeywordList.GroupId == AdgroupList.GroupId)
                     .Where(where)
                     .ToList(x =>
                     {
                         // Any exception in one row is logged with message 55308 and returns
                         // false. That stops the remaining rows instead of skipping only the
                         // failing one.
                         try
                         {
                             i++;
                             // The progress check here passes 10000 as an extra argument. The
                             // first overload omits it.
                             if (!BTag.Report(aProgress, TrackLock, ref i, 10000)) return false;
                             var parameters = new ParameterArray();
                             string localStatus = x[KeywordEditor.LocalStatus];
                             var strEventType = string.Empty;
                             // 计划，组目标URL不为空时才进行跟踪;计划推广类型为“移动推广”直接进行表自身的跟踪
                             if (!URLTrackSplit(x, _Column, localStatus, _PCPara, _MPara, _DefaultUrl, _MobileDefaultUrl, urlParam, aAcc, out parameters, out strEventType))
                             {
                                 return true;
                             }
                             long planId = x[KeywordList.PlanId];
                             long groupId = x[KeywordList.GroupId];
                             AddKeyWordIndex(x[KeywordEditor.Keyword], parameters);
                             var tag = (int)x[KeywordEditor.Tag];
                             // ETagType.None takes the place of the literal 0 used by the other
                             // overloads. Only untagged rows become Update.
                             if (tag == (int)ETagType.None)
                             {
                                 parameters.Add(KeywordEditor.Tag, (int)ETagType.Update);
                                 tag = (int)ETagType.Update;
                                 groupIds.Add(groupId);
                                 planIds.Add(planId);
                             }
                             commands.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (string)x[KeywordEditor.KeywordId], parameters));
                             commands.Add(Tag.Insert(BKeywordEditor.GetEditorTagParameter(x[KeywordEditor.KeywordId], planId, groupId, (ETagType)tag, strEventType, x[KeywordEditor.RepeatTag])));
                             // The batch of up to 10000 commands goes to ExequteCommand. A true
                             // result deduplicates the collected group and plan ids.
                             if (BTag.ExequteCommand(commands, _Index, 10000))
                             {
                                 groupIds = groupIds.Distinct().ToList();
                                 planIds = planIds.Distinct().ToList();
                             }
                             return true;
                         }
                         catch (Exception ex)
                         {
                             Log.Error(Msg.get(55308), ex);
                             return false;
                         }
                     });

                     return true;
                 }
              }
                 , true);
        }
        /// <summary>
        /// Maps GroupId to the list of KeywordIds among the given ids. For example, rows (5,1),
        /// (5,2) and (7,3) give {5:[1,2], 7:[3]}. It opens its own DB on the given index and
        /// disposes it. It returns null when ToList returns null. When no row matches, the result
        /// is an empty dictionary.
        /// </summary>
        private static Dictionary<long, List<long>> GetPlanByMaterialIds(List<long> ids, DBIndex Index)
        {
            Dictionary<long, List<long>> result = new Dictionary<long, List<long>>();
            using (DB database = new DB(Index))
            {
                var list = database.Select(KeywordList.GroupId, KeywordList.KeywordId).From(Table.keywordList).Where(KeywordList.KeywordId.In(ids)).ToList(item =>
                {
                    long groupId = item[KeywordList.GroupId];
                    long materID = item[KeywordList.KeywordId];
                    // The first keyword of a group creates its list. Later keywords of that group
                    // are appended to it.
                    if (result.ContainsKey(groupId))
                    {
                        result[groupId].Add(materID);
                    }
                    else
                    {
                        result.Add(groupId, new List<long>() { materID });
                    }
                    return true;
                });
                if (list == null)
                {
                    return null;
                }
            }
            return result;
        }
        /// <summary>
        /// 根据id删除搜索词
        /// </summary>
        public static bool AsyncDelete(long[] ids, Progress aProgress, bool cleanLocalTag, bool ckIsSync, long acc)
        {
            return ActExe(() =>
             {
                 var where = KeywordEditor.KeywordId.In(ids);
                 using (var database = Data.CreateDB(acc, Model.BObject.eKeyword))
                 {
                     //计划id
                     var planIds = new List<long>();
                     var _ParentIds = new List<long>();
                     var commands = new List<Command>();
                     var _Index = database.Index;
                     int i = 0;
                     if (cleanLocalTag)
                     {
                         // Built once before the loop: the KeywordList rows UNION ALL the
                         // KeywordArchiveList rows, with a PrimaryKey clause on KeywordId. Only
                         // its WhereBuilder changes per row, so the SQL is parsed a single time.
                         var _SelectSourceCommand = Sql.Parse(@"(" + Table.KeywordList.Select(Sem.KeywordList.All) + @")
UNION ALL(" + ((Table)Sem.KeywordArchiveList).Select(Sem.KeywordArchiveList.All) + @")
With PrimaryKey(@" + Sem.KeywordList.KeywordId.FullName + ")".ToParameters(Sem.KeywordList.KeywordId == 0L));
                         // This branch returns its own ToList result and never reaches the
                         // mark-as-deleted path below.
                         var result = database.Select().From(Table.KeywordEditor)
                             .LeftJoin(Table.KeywordList).On(KeywordEditor.KeywordId == KeywordList.KeywordId)
                             .Where(where).ToList(item =>
                         {
                             i++;
                             if (!BTag.Report(aProgress, DeleteLock, ref i, 10000)) return false;
                             // A row tagged None has no local change to discard and is skipped.
                             if (item[KeywordEditor.Tag] == (int)ETagType.None)
                             {
                                 return true;
                             }
                             _ParentIds.Add(item[KeywordList.GroupId]);
                             planIds.Add(item[KeywordList.PlanId]);
                             // Plan ids are deduplicated after every row, so this list never holds
                             // repeats.
                             planIds = planIds.Distinct().ToList();
                             // A keyword tagged Add is removed from both KeywordEditor and
                             // KeywordList rather than restored.
                             if (item[KeywordEditor.Tag] == (int)ETagType.Add)
                             {
                                 commands.Add(BKeywordEditor.DeleteCommand(new List<long> { item[KeywordEditor.KeywordId] }));
                                 commands.Add(BKeywordList.DeleteCommand(new List<long> { item[KeywordEditor.KeywordId] }));
                             }
                             else
                             {
                                 // The shared command is pointed at this keyword's id before it is
                                 // executed, so each execution reads only that keyword's source
                                 // data.
                                 _SelectSourceCommand.WhereBuilder = Prilarix.Data.V3.Sem.Keyword.KeywordId == (string)item[KeywordEditor.KeywordId];
                                 var data = _SelectSourceCommand.ExecuteDataReader(_Index);
                                 // When no source data comes back, this row is skipped: nothing is
                                 // restored and its tag is not deleted. Its group and plan ids
                                 // have already been recorded.
                                 if (data == null)
                                 {
                                     return true;
                                 }
                                 commands.Add(BKeywordEditor.RestoreCommand(data, item[KeywordEditor.KeywordId]));
                             }
                             // Each row handled in this branch removes its tag with isDelListTag
                             // set, whether it was deleted or restored.
                             commands.Add(BTag.DeleteTagCommand(new List<long> { item[KeywordEditor.KeywordId] }, Model.ELocalMateriayType.Keyword, isDelListTag: true));
                             if (BTag.ExequteCommand(commands, _Index, 10000))
                             {
                                 planIds = planIds.Distinct().ToList();
                                 _ParentIds = _ParentIds.Distinct().ToList();
                             }
                             return true;
                         });
                         return result;
                     }
                     // This path reads group and plan ids from KeywordEditor itself instead of the
                     // KeywordList join. It uses BKeywordEditor.BatchSize both for progress
                     // reporting and for flushing.
                     var result1 = database.Select(KeywordEditor.All).From(Table.KeywordEditor).Where(where).ToList(item =>
                     {
                         if (!BTag.Report(aProgress, DeleteLock, ref i, BKeywordEditor.BatchSize)) return false;
                         if (item[KeywordEditor.Tag] == (int)ETagType.None)
                         {
                             return true;
                         }
                         _ParentIds.Add(item[KeywordEditor.GroupId]);
                         planIds.Add(item[KeywordEditor.PlanId]);
                         planIds = planIds.Distinct().ToList();
                         commands.Add(BKeywordEditor.UpdateToDeleteCommand(new List<long> { item[KeywordEditor.KeywordId] }));
                         // The Delete tag record is built from the whole row, with the row's
                         // previous tag as a separate argument.
                         commands.Add(Tag.Insert(BKeywordEditor.GetTagParameter(item, ETagType.Delete, item[KeywordEditor.Tag])));
                         if (BTag.ExequteCommand(commands, _Index, BKeywordEditor.BatchSize))
                         {
                             _ParentIds = _ParentIds.Distinct().ToList();
                         }
                         return true;
                     });
                     return result1;
                 }
             }
              , true);
        }
        /// <summary>
        /// Inserts the keywords in the dictionary for targetAcc. Exists must succeed and supply
        /// lisStrURL, or the method returns false without opening a database. The work is handed to
        /// the overload taking the dictionary, a DB and lisStrURL. The mobile domain tracking
        /// refresh runs only when that overload succeeds.
        /// </summary>
        public static bool AsyncProcess(Dictionary<long, List<Model.MKeyword>> dicNewKeyword, long targetAcc, Progress Progress)
        {
            // All keyword lists in the dictionary are flattened into one list, so the existence
            // check sees every keyword regardless of its key.
            var currentItems = dicNewKeyword.SelectMany(item => item.Value).ToList();
            List<string> lisStrURL;
            if (!Exists(targetAcc, currentItems, out lisStrURL))
            {
                return false;
            }
            using (DB datebase = Data.CreateDB(targetAcc, Model.BObject.eKeyword))
            {
                // A second connection, without an object scope, is passed both to the insert call
                // and to the refresh. The keyword-scoped connection opened above is disposed at
                // the end.
                var database = Data.CreateDB(targetAcc);
                int i = 0;
                if (!AsyncProcess(dicNewKeyword, targetAcc, database, Progress, lisStrURL, ref i))
                {
                    return false;
                }
                BTrackMDomain.AsyncRefresh(targetAcc,database, Progress);
                return true;
            }
        }
        /// <summary>
        /// 导入 模板
        /// </summary>
        public static bool AsyncProcess(Dictionary<long, List<Model.MKeyword>> list, long targetAcc, Model.MConditionTemplate _NewTemplate, Progress _progress)
        {
            var currentItems = list.SelectMany(item => item.Value).ToList();
            List<string> lisStrURL;
            if (!Exists(targetAcc, currentItems, out lisStrURL))
            {
                return false;
            }
            if (!BTrackPcDomain.FindTemplateAsync(targetAcc))//添加PC域名
            {
                Log.Error(Msg.get(204923));
                return false;
            }
            if (!BTrackMDomain.FindTemplateAsync(targetAcc))//添加移动域名
            {
                Log.Error(Msg.get(204924));
                return false;
            }
            using (DB database = Data.CreateDB(targetAcc, Model.BObject.eKeyword))
            {
                var commands = new List<Command>();
                var _Index = database.Index;
                // A keyword with a null KeywordId becomes 0 in the id list.
                var ids = currentItems.Select(item => item.KeywordId ?? 0L).ToArray();
                int i = 0;
                return database.Select().From(Table.KeywordEditor)
                    .LeftJoin(Table.KeywordList).On(KeywordEditor.KeywordId == KeywordList.KeywordId)
                    .Where(KeywordEditor.KeywordId.In(ids))
                    .ToList(item =>
                    {
                        i++;
                        if (!BTag.Report(_progress, TemplateLock, ref i, 10000)) return false;
                        ParameterArray para = new ParameterArray();
                        StringBuilder url = new StringBuilder();
                        // A fresh builder is seeded per row with the template's target URL, so the
                        // splicing for one keyword never carries over to the next.
                        url.Append(_NewTemplate.TargetURL.ToString());
                        Model.MKeyword _KeywordModel = new Model.MKeyword();
                        _KeywordModel.Tag = item[KeywordEditor.Tag];
                        _KeywordModel.VisitUrl = item[KeywordEditor.PcDestinationUrl];
                        _KeywordModel.MobileVisitUrl = item[KeywordEditor.MobileDestinationUrl];
                        // TargetUrlSplicing gets the template, the builder, the row and the row's
                        // KeywordId, and edits the builder before it is read back below.
                        TrackURLSplit.TargetUrlSplicing(_NewTemplate, url, item, (long)item[KeywordEditor.KeywordId]);//修改的跳转URL
                        // The spliced URL is written into the shared template object and
                        // overwritten on every row. URLTrackFun must run right after, while the
                        // template still holds this row's URL.
                        _NewTemplate.URLModel.Str = url.ToString();
                        URLTrackFun(_KeywordModel, _NewTemplate, out para);
                        commands.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (string)item[KeywordEditor.KeywordId], para));
                        #region 导入推广链接模板
                        // When IsRepeatTag reports true, the Tag record is written as Update.
                        // Otherwise the row's existing tag value is kept.
                        if (IsRepeatTag(_Index, item))
                        {
                            commands.Add(BTag.InsertTagCommand((long)item[KeywordEditor.KeywordId], (long)item[KeywordList.GroupId], (long)item[KeywordList.PlanId], ETagType.Update, Model.ELocalMateriayType.Keyword, repeatTag: (string)item[KeywordEditor.RepeatTag]));
                        }
                        else
                        {
                            commands.Add(BTag.InsertTagCommand((long)item[KeywordEditor.KeywordId], (long)item[KeywordList.GroupId], (long)item[KeywordList.PlanId], (ETagType)(int)item[KeywordEditor.Tag], Model.ELocalMateriayType.Keyword, repeatTag: (string)item[KeywordEditor.RepeatTag]));
                        }

                        // After each row the accumulated commands go to ExequteCommand with batch
                        // size 10000.
                        BTag.ExequteCommand(commands, _Index, 10000);
                        #endregion
                        return true;
                    });
            }
        }

        /// <summary>
        /// Applies PC tracking to the given keyword ids in targetAcc. The PC domain template must
        /// be found first, or message 204923 is logged and false is returned. Each row's editor
        /// update and Tag insert are chained and executed at once through datebase, with no
        /// batching. After the loop the PC domain is refreshed. TagEditUpdate then receives the
        /// groups of the rows that were untagged.
        /// </summary>
        public static bool AsyncProcess(long[] ids, long targetAcc, Progress Progress)
        {
            return ActExe(() =>
            {
                using (var database = Data.CreateDB(targetAcc, Model.BObject.eKeyword))
                using (DB datebase = Data.CreateDB(targetAcc, Model.BObject.eKeyword))
                {
                    // Collects the group id of each row promoted from tag 0, for the TagEditUpdate
                    // call after the loop.
                    List<long> _Parents = new List<long>();
                    //添加PC域名
                    if (!BTrackPcDomain.FindTemplateAsync(targetAcc))
                    {
                        Log.Error(Msg.get(204923));
                        return false;
                    }
                    //固定参数
                    var _Column = new List<SqlColumn>();
                    _Column.Add(KeywordEditor.KeywordId);
                    _Column.Add(KeywordList.PlanId);
                    _Column.Add(KeywordList.GroupId);
                    _Column.Add(KeywordEditor.Tag);
                    _Column.Add(KeywordEditor.RepeatTag);
                    _Column.Add(KeywordEditor.LocalStatus);
                    _Column.Add(AdgroupList.GroupId);
                    _Column.Add(AdgroupList.PlanId);
                    _Column.Add(AdgroupList.DestinationUrl);
                    _Column.Add(KeywordEditor.PcDestinationUrl);
                    // Template fields for the URL editor come from KeywordEditor and
                    // group-tracking fields from AdgroupList, each with its table prefix.
                    foreach (var item in Model.MConditionTemplate.URLEditor.EnQueryParse.ToList())
                    {
                        _Column.Add(Table.KeywordEditor + item);
                    }
                    foreach (var item in Model.MConditionTemplate.GroupTrack.EnQueryParse.ToList())
                    {
                        _Column.Add(Table.AdgroupList + item);
                    }
                    database.Select(_Column.ToArray())
                        .From(Table.KeywordEditor).LeftJoin(Table.KeywordList).On(KeywordEditor.KeywordId == KeywordList.KeywordId)
                        .LeftJoin(Table.AdgroupList).On(KeywordList.GroupId == AdgroupList.GroupId)
                        .Where(KeywordEditor.KeywordId.In(ids))
                        .ToList(x =>
                        {
                            Prilarix.Data.V3.ParameterArray parameter = new ParameterArray();
                            long planId = x[KeywordList.PlanId];
                            long groupId = x[KeywordList.GroupId];
                            var tag = (int)x[KeywordEditor.Tag];
                            // Only a row with tag 0 gets Tag set to Update in the editor update
                            // and has its group added to _Parents. Other rows keep their tag value
                            // for the Tag insert.
                            if (tag == 0)
                            {
                                parameter.Add(KeywordEditor.Tag, (int)ETagType.Update);
                                tag = (int)ETagType.Update;
                                _Parents.Add(groupId);
                            }
                            // The editor update and the Tag insert, with the PC event type, are
                            // sent together per row through the second connection, separate from
                            // the one being read.
                            datebase.Update(Table.KeywordEditor).Set(parameter).Where(KeywordEditor.KeywordId == (string)x[KeywordEditor.KeywordId])
                                .Add(Tag.Insert(BKeywordEditor.GetTagParameter(x[KeywordEditor.KeywordId], planId, groupId, (ETagType)tag, URLTrackHelper.EventTypePC, x[KeywordEditor.RepeatTag])))
                                .ExecuteDataTable();
                            return true;
                        });
                    BTrackPcDomain.AsyncRefresh(targetAcc);
                    BTrackPcDomain.TagEditUpdate(Table.keywordList, KeywordList.KeywordId, targetAcc, _Parents);
                    return true;
                }
            });
        }
        /// <summary>
        /// Inserts the given keyword models into targetAcc with PC tracking URLs. It returns false
        /// at once if the progress is already cancelled, if Exists fails, or if the PC domain
        /// template is not found. Each URL is the PC domain string followed by the keyword's
        /// destination URL: domain "P" and destination "D" give "PD".
        /// </summary>
        public static bool AsyncProcess(List<Prilarix.Data.V3.Sem.MKeyword> lisKWModels, long targetAcc, Progress Progress)
        {
            if (Progress != null && Progress.IsCancel)
                return false;
            List<string> lisStrURL;
            if (!Exists(targetAcc, lisKWModels, out lisStrURL))
            {
                return false;
            }
            var _KeyWordURLModel = new Dictionary<long, string>();
            if (!BTrackPcDomain.FindTemplateAsync(targetAcc))//添加PC域名
            {
                Log.Error(Msg.get(204923));
                return false;
            }
            foreach (var keyword in lisKWModels)
            {
                // Dictionary.Add throws on a repeated key, so every KeywordId in the list must be
                // unique.
                _KeyWordURLModel.Add(keyword.KeywordId, BTrackPcDomain.PCDomain.Str + keyword.DestinationUrl);
            }
            using (DB datebase = Data.CreateDB(targetAcc, Model.BObject.eKeyword))
            {
                {
                    // A second connection, without an object scope, is used only for the PC domain
                    // refresh. The insert call receives the keyword-scoped datebase.
                    var database = Data.CreateDB(targetAcc);
                    int i = 0;
                    if (!AsyncProcess(lisKWModels, lisStrURL, datebase, _KeyWordURLModel, ref i, Progress))
                    {
                        return false;
                    }
                    BTrackPcDomain.AsyncRefresh(targetAcc, database);
                    return true;
                }
            }
        }
        /// <summary>
        /// Reads KeywordEditor rows for the ids in checkid. For each row it fills a keyword model
        /// with its tag and PC and mobile URLs. When BTrackSetting.IsTrack is set, it splices the
        /// tracking template into a URL builder. The model and id then go to
        /// BKeyword.StructBatchModel. Progress is reported through BatchLock with 1000 as the extra
        /// argument.
        /// </summary>
        public static bool AsyncProcess(List<long> checkid, long acc, Progress Progress = null)
        {
            return ActExe(() =>
             {
                 int _Count = 0;
                 return Data.CreateDB(acc, Model.BObject.eKeyword).Select().From(Table.keywordEditor)
                     .Where(KeywordEditor.KeywordId.In(checkid.ToArray())).ToList(keyword =>
                     {
                         if (!BTag.Report(Progress, BatchLock, ref _Count, 1000)) return false;
                         StringBuilder url = new StringBuilder();
                         var keywordModel = new Model.MKeyword();
                         keywordModel.Tag = keyword[KeywordEditor.Tag];
                         keywordModel.VisitUrl = keyword[KeywordEditor.PcDestinationUrl];
                         keywordModel.MobileVisitUrl = keyword[KeywordEditor.MobileDestinationUrl];
                         if (BTrackSetting.IsTrack)//有模板
                         {
                             TrackURLSplit.TargetUrlSplicing(BTrackSetting.Template, url, keyword);//修改的跳转URL
                         }
                         long id = keyword[KeywordEditor.KeywordId];
                         BKeyword.StructBatchModel(keywordModel, id);
                         return true;
                     });
             }
           );
        }



        /// <summary>
        /// Same account-wide tracking run as the first overload, but it uses the URLTrackSplit
        /// overload that takes only the row, columns, status and account, so no domain parameters
        /// are fetched. The PC domain refresh runs after ToList even when the loop stopped early.
        /// The ToList result is then returned.
        /// </summary>
        public static bool AsyncProcess(  Progress aProgress, long aAcc)
        {
            return ActExe(

 () => BTag.CheckTagExist(aAcc), () =>
            {
                using (var database = Data.CreateDB(aAcc, Model.BObject.eKeyword))
                {
                    var _Column = new List<SqlColumn>();
                    _Column.Add(KeywordEditor.KeywordId);
                    _Column.Add(KeywordList.PlanId);
                    _Column.Add(KeywordList.GroupId);
                    _Column.Add(KeywordEditor.LocalStatus);
                    _Column.Add(KeywordEditor.Keyword);
                    _Column.Add(KeywordEditor.Tag);
                    _Column.Add(KeywordEditor.RepeatTag);
                    //加上前缀是为了避免关键词多余的字段会覆盖掉select出来的字段
                    foreach (var item in Model.MConditionTemplate.TargetURL.EnQueryParse.ToList())
                    {
                        _Column.Add(Table.KeywordEditor + item);
                    }
                    //加上前缀是为了避免推广组多余的字段会覆盖掉select出来的字段
                    foreach (var item in Model.MConditionTemplate.KeyWordURL.EnQueryParse.ToList())
                    {
                        _Column.Add(Table.KeywordList + item);
                    }
                    var groupIds = new List<long>();
                    var planIds = new List<long>();
                    var commands = new List<Command>();
                    var _Index = database.Index;
                    int i = 0;
                    var result = database.Select(_Column.ToArray())
                        .From(Table.KeywordEditor)
                        .LeftJoin(Table.KeywordList).On(KeywordEditor.KeywordId == KeywordList.KeywordId)
                        .LeftJoin(Table.AdgroupList).On(KeywordList.GroupId == AdgroupList.GroupId)
                        .ToList(item =>
                        {
                            i++;
                            if (!BTag.Report(aProgress, TrackLock, ref i, 10000)) return false;
                            ParameterArray parameters = new ParameterArray();
                            string localStatus = item[KeywordEditor.LocalStatus];
                            // 计划，组目标URL不为空时才进行跟踪;计划推广类型为“移动推广”直接进行表自身的跟踪
                            var strEventType = string.Empty;
                            if (!URLTrackSplit(item, _Column, localStatus, aAcc, out parameters, out strEventType))
                            {
                                return true;
                            }
                            long planId = item[KeywordList.PlanId];
                            long groupId = item[KeywordList.GroupId];
                            AddKeyWordIndex(item[KeywordEditor.Keyword], parameters);
                            var tag = (int)item[KeywordEditor.Tag];
                            // Only a row with tag 0 is promoted to Update and has its group and
                            // plan recorded. Tagged rows keep their tag for the Tag insert.
                            if (tag == 0)
                            {
                                parameters.Add(KeywordEditor.Tag, (int)ETagType.Update);
                                tag = (int)ETagType.Update;
                                groupIds.Add(groupId);
                                planIds.Add(planId);
                            }
                            commands.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (string)item[KeywordEditor.KeywordId], parameters));
                            commands.Add(Tag.Insert(BKeywordEditor.GetEditorTagParameter(item[KeywordEditor.KeywordId], planId, groupId, (ETagType)tag, strEventType, item[KeywordEditor.RepeatTag])));
                            if (BTag.ExequteCommand(commands, _Index, 10000))
                            {
                                groupIds = groupIds.Distinct().ToList();
                                planIds = planIds.Distinct().ToList();
                            }
                            return true;
                        });
                    BTrackPcDomain.AsyncRefresh(aAcc);
                    return result;
                }
            }
            , true);
        }
        #region 内部成员
        /// <summary>
        /// Appends the suffix seNex to the keyword text of each id, in the current account's
        /// database. For example, keyword "abc" with suffix "_x" becomes "abc_x". It returns false
        /// at once when lGroup and lAdPlan differ in length. The commands are collected during the
        /// read and executed together afterwards.
        /// </summary>
        public static bool ToAdd(
            long[] ids, long[] lGroup, long[] lAdPlan, string seNex,
            Prilarix.Common.Progress aProgress)

        {
            if (lGroup.Length != lAdPlan.Length)
            {
                return false;
            }
            using (Prilarix.Data.V3.DB dbSource = Bll.Data.CreateDB(Sogou.Context.CurrentAccount.UserID, Model.BObject.eKeyword))
            {
                var lisCommand = new List<Command>();
                int i = 0;
                var result = dbSource.Select(Sem.KeywordList.All).From(Table.KeywordEditor)
                    .Where(Prilarix.Data.V3.Sem.KeywordList.KeywordId.In(ids.ToArray()))
                    .ToList(dataReaderItem =>
                    {
                        if (!BTag.Report(aProgress, SuffixLock, ref i)) return false;
                        var _Parameter = new ParameterArray();
                        _Parameter.Add(KeywordList.Keyword, dataReaderItem[Sem.KeywordList.Keyword] + seNex);
                        lisCommand.Add(Sem.KeywordList.Update(Sem.KeywordList.KeywordId == (long)dataReaderItem[Sem.KeywordList.KeywordId], _Parameter));
                        return true;
                    });
                // Succeeds only if the read finished and, when any command was collected, the
                // single ExequteCommand call with batch size 0 also succeeds. With no matching
                // rows the result is the read result alone.
                return result && (lisCommand.Count == 0 || BTag.ExequteCommand(lisCommand, dbSource.Index, 0));
            }
        }
        /// <summary>
        /// Converts each input keyword into a data-layer model tagged Add with local status Add. A
        /// null KeywordId, SchematicId or ParentId becomes 0, and every price, quality, rank and
        /// statistics field is zeroed. The same list is batch-inserted into KeywordEditor and
        /// KeywordList, and the ids go to the tag batch update. An exception while converting logs
        /// the error and returns false before anything is inserted.
        /// </summary>
        public static bool AsyncProcess(List<Model.MKeyword> lstInsertkey, Prilarix.Data.V3.DB db)
        {
            Prilarix.Data.V3.Sem.MKeyword modelKeyword = null;
            var lstModel = new List<Prilarix.Data.V3.Sem.MKeyword>();
            var lstAddid = new List<long>();
            foreach (var keyword in lstInsertkey)
            {
                try
                {
                    modelKeyword = new Prilarix.Data.V3.Sem.MKeyword();
                    modelKeyword.KeywordId = keyword.KeywordId ?? default(long);
                    modelKeyword.Keyword = keyword.Keyword;
                    modelKeyword.SchematicIds = keyword.SchematicId ?? default(long);
                    modelKeyword.ParentId = keyword.ParentId ?? default(long);
                    modelKeyword.Tag = (int)Prilarix.Editor.SogouSEM.Model.ETagType.Add;
                    modelKeyword.LocalStatus = (int)Prilarix.Editor.SogouSEM.Model.ELocalStatus.Add;

                    modelKeyword.PcDestinationUrl = keyword.PcDestinationUrl;
                    modelKeyword.Hash = keyword.Hash;

                    modelKeyword.MobileDestinationUrl = keyword.MobileDestinationUrl;

                    modelKeyword.IsValid = default(int);
                    modelKeyword.MobilePrice = default(int);
                    modelKeyword.RealTimePrice = default(int);
                    modelKeyword.PcQuality = default(int);
                    modelKeyword.MobileQuality = default(int);
                    modelKeyword.PcRank = default(int);
                    modelKeyword.MobileRank = default(int);
                    modelKeyword.ForecastPv = default(int);
                    modelKeyword.PcPhotoshow = default(int);
                    modelKeyword.MobilePhotoshow = default(int);
                    modelKeyword.PcClick = default(int);
                    modelKeyword.MobileClick = default(int);
                    modelKeyword.PcDemote = default(int);
                    modelKeyword.MobileDemote = default(int);
                    modelKeyword.PcForcast = default(int);
                    modelKeyword.MobileForcast = default(int);
                    modelKeyword.RepeatTag = keyword.RepeatTag;
                    lstModel.Add(modelKeyword);
                    // The id list is kept parallel to the model list, with null ids also mapped to
                    // 0.
                    lstAddid.Add(keyword.KeywordId ?? default(long));
                }
                catch (Exception ex)
                {
                    Log.Error("插入关键词错误: " + ex.Message, ex);
                    return false;
                }
            }
            Prilarix.Data.V3.Sem.KeywordEditor.BatchInsert(lstModel, db);
            Prilarix.Data.V3.Sem.KeywordList.BatchInsert(lstModel, db);
            BKeywordEditor.TagInertUpdateBatch(Prilarix.Data.V3.Sem.Tag, lstAddid, db);
            return true;
        }

        /// <summary>
        /// Stops before inserting if the progress is already cancelled. The || short-circuits, so
        /// the insert call runs only when not cancelled. When that insert succeeds, the Tag table
        /// is updated for the target through TagInsertUpdate.
        /// </summary>
        private static bool AsyncProcess(List<Model.MKeyword> list, long target, Prilarix.Data.V3.DB sourcedatabase,
            Dictionary<long, string> dicNewUrl, ref int i, Progress Progress = null)
        {
            //批量插入关键词
            if ((Progress != null && Progress.IsCancel == true)
                   || !AsyncProcess(list, target, sourcedatabase)
                   )
            {
                return false;
            }
            BKeyword.TagInsertUpdate(Prilarix.Data.V3.Sem.Tag, target, sourcedatabase);
            return true;
        }
        #endregion
        /// <summary>
        /// Copies keywords from copyArchive's source account into its target account. All copies go
        /// under the one new group and plan that IdPair gives for the first id. ids must hold at
        /// least one element, because ids[0] is read before anything else. Each copy gets a new id,
        /// is checked against the target account's validation rules, and is written to
        /// KeywordEditor, KeywordList and Tag on the target connection.
        /// </summary>
        public static bool AsyncProcess(List<long> ids, Model.BCopyArchive copyArchive, Progress aProgress)
        {
            return ActExe(
                () =>
                {
                    var idinfo = copyArchive.IdPair[ids[0]];
                    var commands = new List<Command>();
                    using (var database = Data.CreateDB(copyArchive.SourceAccount, Model.BObject.eKeyword))
                    using (var tdatabase = Data.CreateDB(copyArchive.TargetAccount, Model.BObject.eKeyword))
                    {
                        int i = 0;
                        return database.Select(KeywordEditor.All).From(Table.KeywordEditor)
                            .Where(KeywordEditor.KeywordId.In(ids.ToArray()))
                            .ToList(dataReaderItem =>
                            {
                                if (!BTag.Report(aProgress, DeleteLock, ref i, 10000)) return false;
                                // Rows tagged None are not copied.
                                if (dataReaderItem[KeywordEditor.Tag] == (int)ETagType.None)
                                {
                                    return true;
                                }
                                // When OldMaterialDelete returns true, the row counts as handled
                                // and no copy is made. It receives the shared command list, so it
                                // can add commands of its own.
                                if (BKeywordEditor.OldMaterialDelete(dataReaderItem, commands)) return true;

                                var newGroupId = idinfo._groupId;
                                var newPlanId = idinfo._planId;

                                // The copy gets a fresh id from the target account's keyword id
                                // source, so it never reuses the source keyword's id.
                                long id = Common.AddMaterialID.GetAddID(copyArchive.TargetAccount, Model.ELocalMateriayType.Keyword);
                                var _FieValidResults = new Dictionary<Column, object>();
                                foreach (var item in Bll.BKeyword.CheckColumns)
                                {
                                    _FieValidResults[item] = dataReaderItem[item];
                                }
                                List<ValidResult> validResult = Valid.KeywordValid.ValidColumns(_FieValidResults, copyArchive.TargetAccount);
                                // Validation errors are serialized to JSON and stored with the new
                                // editor row and its Tag record. No errors, or a null result,
                                // gives an empty string.
                                string _CsvError = validResult == null || validResult.Count == 0 ? "" : MyJson.SerializeObject(ImportExport.Import.CsvImportHelper.GetErrorModels(validResult), string.Empty);
                                commands.Add(KeywordEditor.Insert(BKeywordEditor.GetInsertParameter(dataReaderItem, id, _CsvError, false)));

                                commands.Add(BKeywordList.InsertCommand(id, newGroupId, newPlanId, dataReaderItem[KeywordEditor.Keyword]));

                                commands.Add(BTag.InsertTagCommand(id, newGroupId, newPlanId, ETagType.Add, Model.ELocalMateriayType.Keyword,_CsvError, repeatTag: dataReaderItem[KeywordEditor.RepeatTag]));
                                // The commands run against the target account's index, in batches
                                // of BKeywordEditor.BatchSize.
                                BTag.ExequteCommand(commands, tdatabase.Index, BKeywordEditor.BatchSize);
                                return true;
                            });
                    }
                });
        }

        /// <summary>
        /// For each target account, saves the keywords to targetPlanId through the DB-based
        /// overload, then runs BUnits.AsyncProcess with rows derived once from groupId. Each
        /// account step is preceded by a cancellation check and a 25-step progress report. The ||
        /// chains short-circuit, so a failed keyword save skips BUnits for that account and ends
        /// the loop.
        /// </summary>
        public static bool AsyncProcess(long[] ids, long[] targetAcc, long groupId, long targetPlanId, Progress aProgress)
        {
            ActExe(
                     (
                        () =>
                        {
                            var arrayValidRow = BKeyword.ArrayValidRow(groupId.ToString());
                            using (var database = Data.CreateDB())
                            {
                                if ((aProgress != null && aProgress.IsCancel)
                                    || !Progress.Reportor(aProgress, 25))
                                {
                                    return false;
                                }
                                foreach (var item in targetAcc)
                                {
                                    var sourcedatabase = Data.CreateDB(item);
                                    if ((aProgress != null && aProgress.IsCancel)
                                       || !Progress.Reportor(aProgress, 25))
                                    {
                                        return false;
                                    }
                                    if (!BKeyword.AsyncProcess(ids, sourcedatabase, targetPlanId, aProgress)
                                        || !BUnits.AsyncProcess(arrayValidRow, item, Progress.Reportor(aProgress, 25)))
                                    {
                                        return false;
                                    }
                                }
                                return true;
                            }
                        })
                     );

            return true;
        }

        #region 关键词转移
        /// <summary>
        /// Moves keywords to planId and groupId in account acc. Index1260PlanGroup must succeed
        /// first, and it supplies confirm and cmd for the later calls. The target group's
        /// DynamicMaxCost is read as a long. When more than 1000 matching KeywordList rows exist,
        /// two chunked passes run over BTag.TerraceTag with chunk size 10000: group max-cost
        /// updates, then BTag processing. Otherwise a single max-cost update and one
        /// BTag.AsyncProcess call over all ids are made.
        /// </summary>
        public static bool AsyncMove(long[] ids,long planId,long groupId, long acc, Prilarix.Common.Progress aProgress)
        {
            return ActExe(() =>
                {
                    string confirm = string.Empty;
                    Prilarix.Common.LongResult cmd;
                    if (!BEntityVersion.Index1260PlanGroup(planId, groupId, 0, acc, out confirm, out cmd))
                    {
                        return false;
                    }
                    var tdatabase = Prilarix.Data.V3.Bll.Data.CreateDB(acc);// 连接数据库
                    int i = 0;
                    // The scalar is cast straight to long. A zero max cost changes which arguments
                    // the calls below receive.
                    var maxcost = tdatabase.Select(Prilarix.Data.V3.Sem.AdgroupList.DynamicMaxCost).From(Prilarix.Data.V3.Sem.Table.adgroupList).Where(Prilarix.Data.V3.Sem.AdgroupList.GroupId == groupId).ExecuteScalar();
                    var aTargetAdGroup = (long)maxcost;
                    if (tdatabase.Select(Prilarix.Data.V3.Sem.KeywordList.All).From(Prilarix.Data.V3.Sem.Table.keywordList).Where(Prilarix.Data.V3.Sem.KeywordList.KeywordId.In(ids)).ExecuteCount() > 1000)
                    {
                        var terraceTags =
                         BTag.TerraceTag;
                        // The && chain short-circuits: the BTag pass runs only if every max-cost
                        // chunk succeeded, and the final report only if both passes did.
                        return BKeyword.Sal.ForChunk(terraceTags, ids, 10000,
                   item =>
                   {
                       return aTargetAdGroup != 0 ? BEntityVersion.Index1260GroupMaxCost(groupId, aTargetAdGroup, acc, confirm, 0, false, cmd) : BEntityVersion.Index1260GroupMaxCost(groupId, 0, acc, confirm, 0, false, cmd);
                   }, (long)BKeyword.ProcessHandle(aProgress, (ulong)((i) / terraceTags.Length))) && BKeyword.Sal.ForChunk(terraceTags, ids, 10000,
                   item =>
                   {
                       // With a non-zero max cost each chunk item goes to BTag.AsyncProcess. With
                       // zero, the group id is passed instead.
                       return aTargetAdGroup != 0 ? BTag.AsyncProcess(item, acc, aProgress) : BTag.AsyncProcess(groupId, acc, aProgress);

                   }, (long)BKeyword.ProcessHandle(aProgress, (ulong)((i) / terraceTags.Length))
                   ) && BTag.Report(aProgress, MoveLock, ref i);
                    }
                    // In the path with 1000 rows or fewer, the progress report comes first, so
                    // cancellation stops the move before anything is changed.
                    return BTag.Report(aProgress, MoveLock, ref i) && BEntityVersion.Index1260GroupMaxCost(groupId, aTargetAdGroup, acc, confirm, 0, false, cmd) && BTag.AsyncProcess(ids, acc, aProgress);
                });
        }
        #endregion
        #region 关键词转移
        /// <summary>
        /// Same per-account loop as the overload without ckIsSync, but ckIsSync is passed to both
        /// the keyword save and BUnits, and the result of ActExe is returned to the caller.
        /// </summary>
        public static bool AsyncProcess(long[] ids, long[] targetAcc, long groupId, long targetPlanId, Progress aProgress, bool ckIsSync)
        {
            return ActExe(() =>
                {
                    var arrayValidRow = BKeyword.ArrayValidRow(groupId.ToString());
                    using (var database = Data.CreateDB())
                    {
                        if ((aProgress != null && aProgress.IsCancel)
                            || !Progress.Reportor(aProgress, 25))
                        {
                            return false;
                        }
                        foreach (var item in targetAcc)
                        {
                            var sourcedatabase = Data.CreateDB(item);
                            if ((aProgress != null && aProgress.IsCancel)
                               || !Progress.Reportor(aProgress, 25))
                            {
                                return false;
                            }
                            if (!BKeyword.AsyncProcess(ids, sourcedatabase, targetPlanId, aProgress, ckIsSync)
                                || !BUnits.AsyncProcess(arrayValidRow, item, Progress.Reportor(aProgress, 25), ckIsSync))
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                }
                );
        }
        /// <summary>
        /// Reads every KeywordEditor row for ids from the given database. Each row is converted
        /// with BKeywordEditor.KeywordTrans and saved under targetPlanId. Cancellation, a false
        /// progress report or a null result from SaveKeyword returns false, which stops the
        /// remaining rows. The delegate itself returns true after the read.
        /// </summary>
        public static bool AsyncProcess(long[] ids, Prilarix.Data.V3.DB datebase, long targetPlanId, Progress aProgress)
        {
            return ActExe(
                        () =>
                        {
                            datebase.Select(KeywordEditor.All).From(Table.KeywordEditor)
                               .Where(KeywordEditor.KeywordId.In(ids)).ToList(keyword =>
                           {
                               if ((aProgress != null && aProgress.IsCancel)
                                   || !Progress.Reportor(aProgress, 25)
                                   ||
                                   Bll.BKeywordEditor.SaveKeyword(
                                       Model.BSEMHelper.Trans(Bll.BKeywordEditor.KeywordTrans, keyword),
                                       targetPlanId
                                       )
                                   == null
                                   )
                               {
                                   return false;
                               }
                               return true;

                           });
                            return true;
                        });
        }
        #endregion
    }
}
