/*
 * Applies bulk word and URL edits to advanced iOS creative detail rows of one account. Each public
 * entry point checks for cancellation, resolves the account's DBIndex and splits the ids into
 * sub-lists. It then hands them to a context object that Parallel.ForEach runs at most four at a
 * time, with one ConcurrentBag of parent ids shared by all chunks. ApplyCommonEdit,
 * ApplyDeleteEdit, ApplyReplaceEdit, ApplyInsertEdit and URlEdit each turn one data row and an
 * edit model into update parameters: every changed column gets its new value and is revalidated,
 * and the row's JSON local status list is rewritten and appended only when at least one column
 * changed. The remaining helpers merge column lists, read pending values back out of a
 * ParameterArray, and run or queue inserts of copied records with their tag and idea-list entries.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using SemSeniorIosDetails;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 高级创意批量修改表的BLL层
    /// </summary>
    public partial class BSEMSeniorIosDetail
    {
        /// <summary>
        /// 编辑-删除动作
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Any exception is logged by the catch and not rethrown, so the caller gets no failure
            // signal. This includes the NullReferenceException raised when aEditMode is not a
            // WordDeleteEditModel, the cast below yields null and Columns is then read.
            try
            {
                DBIndex _Index;
                ConcurrentBag<long> _ParentIds;

                WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;

                // Cancellation is checked only here, before any chunk is scheduled, so a request
                // that is already cancelled does no database work at all.
                if ((aProgress != null) && aProgress.IsCancel)
                {
                    return;
                }

                // MergeColumns returns a new list made of DefaultColumns plus the model's columns,
                // and it leaves the model's own Columns list as it was.
                MergeColumns(wordDeleteEditModel.Columns);

                // The DBIndex is resolved once per call and reaches every chunk through the
                // context object rather than being looked up per row.
                _Index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                // Each sub-list returned by SplitByCount becomes one Parallel.ForEach item, so
                // AppConfig.TaskCount shapes how the ids are divided among the workers.
                List<List<long>> IdsList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                // A fresh bag per call keeps the parent ids gathered by one edit run apart from
                // those of any other run.
                _ParentIds = new ConcurrentBag<long>();

                // At most four chunks run at once. Each worker keeps its own reader and command
                // list, and only _ParentIds is shared, which is why it is a ConcurrentBag.
                // Each chunk runs through the worker's batch method (BSEMSeniorIosDetail.EditWorkers / .Workers).
                WordDeleteContext _Worker = new WordDeleteContext { aProgress = aProgress, AccountId = acc, _Index = _Index, wordDeleteEditModel = wordDeleteEditModel, _ParentIds = _ParentIds };
                // Parallel.ForEach returns only after every chunk has finished. An exception
                // thrown inside a chunk surfaces here as an AggregateException, which the catch
                // below logs.
                Parallel.ForEach(IdsList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _Worker.CollectWordDeletes);
            }
            catch (Exception ex)
            {

                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }

        /// <summary>
        /// 编辑-替换动作
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Same flow as WordEditDelete, with one extra step: the search Regex is built once
            // from FindString and ROpt before any chunk starts.
            try
            {
                DBIndex _Index;
                Regex _Regex;
                ConcurrentBag<long> _ParentIds;

                WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;

                if ((aProgress != null) && aProgress.IsCancel)
                {
                    return;
                }

                MergeColumns(wordReplaceEditModel.Columns);

                // Regex matching may be used from several threads at once, so this single object
                // is handed to every chunk instead of each chunk compiling its own.
                _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);

                _Index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                List<List<long>> IdsList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                _ParentIds = new ConcurrentBag<long>();

                // Each chunk runs through the worker's batch method (BSEMSeniorIosDetail.EditWorkers / .Workers).
                WordReplaceContext _Worker = new WordReplaceContext { aProgress = aProgress, AccountId = acc, _Index = _Index, wordReplaceEditModel = wordReplaceEditModel, _Regex = _Regex, _ParentIds = _ParentIds };
                Parallel.ForEach(IdsList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _Worker.CollectWordReplaces);
            }
            catch (Exception ex)
            {

                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }

        /// <summary>
        /// 编辑-插入动作
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Same flow as WordEditDelete: a model of another type casts to null, and the
            // resulting exception is only logged.
            try
            {
                DBIndex _Index;
                ConcurrentBag<long> _ParentIds;

                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;

                if ((aProgress != null) && aProgress.IsCancel)
                {
                    return;
                }

                MergeColumns(wordInsertEditModel.Columns);

                _Index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                List<List<long>> IdsList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                _ParentIds = new ConcurrentBag<long>();

                // Each chunk runs through the worker's batch method (BSEMSeniorIosDetail.EditWorkers / .Workers).
                WordInsertContext _Worker = new WordInsertContext { aProgress = aProgress, AccountId = acc, _Index = _Index, wordInsertEditModel = wordInsertEditModel, _ParentIds = _ParentIds };
                Parallel.ForEach(IdsList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _Worker.CollectWordInserts);
            }
            catch (Exception ex)
            {

                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }
        }

        /// <summary>
        /// URl编辑
        /// </summary>
        /// <param name="aProgress">进度条</param>
        /// <param name="acc">acc</param>
        /// <param name="Ids">Ids</param>
        /// <param name="aModel">URl编辑模型</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            // aModel arrives already typed, so no cast is needed, but a null model still throws at
            // aModel.Columns and that failure is only logged.
            try
            {
                DBIndex _Index;
                ConcurrentBag<long> _ParentIds;

                if ((aProgress != null) && aProgress.IsCancel)
                {
                    return;
                }

                // _Columns holds the merged list, while the chunks receive aModel itself through
                // the context object.
                List<SqlColumn> _Columns = MergeColumns(aModel.Columns);

                _Index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                List<List<long>> IdsList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                _ParentIds = new ConcurrentBag<long>();

                // Each chunk runs through the worker's batch method (BSEMSeniorIosDetail.EditWorkers / .Workers).
                UrlEditContext _Worker = new UrlEditContext { aProgress = aProgress, AccountId = acc, _Index = _Index, aModel = aModel, _ParentIds = _ParentIds };
                Parallel.ForEach(IdsList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, _Worker.CollectUrlEdits);
            }
            catch (Exception ex)
            {

                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
            }
        }

        #region 方法
        /// <summary>
        /// 编辑-通用动作取值
        /// </summary>
        /// <param name="aKeywordId"></param>
        /// <param name="aLocalStatus"></param>
        /// <param name="dr">数据</param>
        /// <param name="aEditMode">编辑模型</param>
        /// <param name="cParameters">更新列</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyCommonEdit(long aKeywordId, string aLocalStatus, DataReaderItem dr, WordCommonEditModel aEditMode, ref ParameterArray cParameters)
        {
            try
            {
                String s;
                List<LocalStatusModel> l;
                // r becomes true as soon as any column is changed; it decides whether LocalStatus
                // is written and is also the return value.
                bool r = false;

                // aLocalStatus is the row's stored JSON list of status entries. Each changed
                // column passes its validation result and name to GetLocalStatusModel, whose
                // returned list is used from then on.
                l = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                for (int i = 0; i < aEditMode.Columns.Count; i++)
                {
                    SqlColumn item = aEditMode.Columns[i];
                    Column cColumn;
                    cColumn = item.Column;
                    String c = cColumn.Name;
                    // The column name is lowercased before comparing, so the match against the two
                    // looked-up names ignores case in the column name.
                    string fieldName = c.ToLower();

                    // These two columns go through the Http helper and store its NewValue. Every
                    // other column stores CommonString exactly as given once WordEditCommon
                    // reports success.
                    if (fieldName == StringResources.StringLookup.GetMessage(3716) || fieldName == StringResources.StringLookup.GetMessage(2116))
                    {
                        // With IsSkipNull set, a null or empty cell is left untouched. Without it,
                        // empty cells are also passed to the helper, whose Result decides whether
                        // they change.
                        if (aEditMode.IsSkipNull && string.IsNullOrEmpty((string)dr[c]))
                        {
                            continue;
                        }

                        WordEditResult r1 = WordEditHelper.WordEditCommonHttp((string)dr[c], aEditMode.CommonString);
                        if (!r1.Result)
                        {
                            continue;
                        }

                        cParameters.Add(cColumn, r1.NewValue, false);

                        // Validation runs on the new value, so the status entry describes what
                        // will be saved rather than what was read from the row.
                        l = ValidCommon.GetLocalStatusModel(SEMSeniorIosDetailValid.ValidColumn(cColumn, r1.NewValue, aKeywordId), l, c);

                        r = true;
                    }
                    else
                    {
                        if (aEditMode.IsSkipNull && string.IsNullOrEmpty((string)dr[c]))
                        {
                            continue;
                        }

                        if (!WordEditHelper.WordEditCommon((string)dr[c], aEditMode.CommonString).Result)
                        {
                            continue;
                        }

                        // CommonString itself is written here, not a NewValue from the helper, so
                        // only the Result flag of WordEditCommon matters for these columns.
                        cParameters.Add(cColumn, aEditMode.CommonString, false);

                        l = ValidCommon.GetLocalStatusModel(SEMSeniorIosDetailValid.ValidColumn(cColumn, aEditMode.CommonString, aKeywordId), l, c);

                        r = true;
                    }
                }

                // When no column changed, LocalStatus is not added and cParameters gains nothing
                // from this row.
                if (!r)
                {
                    return r;
                }
                s = MyJson.SerializeObject(l, "");

                cParameters.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus, s, false);

                return r;
            }
            catch (Exception ex)
            {

                // On failure, cParameters may already hold entries for the columns handled before
                // the exception, while LocalStatus is not added and false is returned.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
                return false;
            }
        }

        /// <summary>
        /// 编辑-删除动作取值
        /// </summary>
        /// <param name="cLocalStatus"></param>
        /// <param name="dr">数据</param>
        /// <param name="aEditMode">编辑模型</param>
        /// <param name="cParameters">更新列</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyDeleteEdit(string cLocalStatus, DataReaderItem dr, WordDeleteEditModel aEditMode, ref ParameterArray cParameters)
        {
            try
            {
                String s;
                List<LocalStatusModel> l;
                bool r = false;

                l = MyJson.Deserialize<List<LocalStatusModel>>(cLocalStatus);

                for (int i = 0; i < aEditMode.Columns.Count; i++)
                {
                    SqlColumn item = aEditMode.Columns[i];
                    Column cColumn;
                    cColumn = item.Column;
                    String c = cColumn.Name;

                    // Empty cells have nothing to delete and are skipped whatever the model says.
                    // Every non-empty chosen column is cleared to an empty string.
                    if (string.IsNullOrEmpty((string)dr[c]))
                    {
                        continue;
                    }

                    cParameters.Add(cColumn, "", false);

                    // Validation gets null instead of a keyword id here, unlike the other edit
                    // kinds, which pass an id from the row.
                    l = ValidCommon.GetLocalStatusModel(SEMSeniorIosDetailValid.ValidColumn(cColumn, "", null), l, c);

                    r = true;
                }

                if (!r)
                {
                    return r;
                }
                s = MyJson.SerializeObject(l, "");

                cParameters.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus, s, false);

                return r;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), ex);
                return false;
            }
        }

        /// <summary>
        /// 编辑-替换动作取值
        /// </summary>
        /// <param name="aKeywordId"></param>
        /// <param name="aLocalStatus"></param>
        /// <param name="dr">数据</param>
        /// <param name="aEditMode">编辑模型</param>
        /// <param name="cParameters">更新列</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyReplaceEdit(long aKeywordId, string aLocalStatus, DataReaderItem dr, WordReplaceEditModel aEditMode, Regex aRegex, ref ParameterArray cParameters)
        {
            try
            {
                String s;
                List<LocalStatusModel> l;
                bool r = false;

                l = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                // No IsSkipNull check applies to replace. Empty cells go straight to the replace
                // helpers, and their Result alone decides whether the column changes.
                for (int i = 0; i < aEditMode.Columns.Count; i++)
                {
                    SqlColumn item = aEditMode.Columns[i];
                    Column cColumn;
                    cColumn = item.Column;
                    String c = cColumn.Name;
                    string fieldName = c.ToLower();
                    // The two named columns use the Http replace variant; both branches store
                    // NewValue and validate it with aKeywordId.
                    if (fieldName == StringResources.StringLookup.GetMessage(3716) || fieldName == StringResources.StringLookup.GetMessage(2116))
                    {
                        WordEditResult r1 = WordEditHelper.WordEditReplaceHttp((string)dr[c], aEditMode.ReplaceString, aRegex);
                        if (!r1.Result)
                        {
                            continue;
                        }
                        cParameters.Add(cColumn, r1.NewValue, false);

                        l = ValidCommon.GetLocalStatusModel(SEMSeniorIosDetailValid.ValidColumn(cColumn, r1.NewValue, aKeywordId), l, c);

                        r = true;
                    }
                    else
                    {
                        WordEditResult r1 = WordEditHelper.WordEditReplace((string)dr[c], aEditMode.ReplaceString, aRegex);
                        if (!r1.Result)
                        {
                            continue;
                        }

                        cParameters.Add(cColumn, r1.NewValue, false);

                        l = ValidCommon.GetLocalStatusModel(SEMSeniorIosDetailValid.ValidColumn(cColumn, r1.NewValue, aKeywordId), l, c);

                        r = true;
                    }
                }
                if (!r)
                {
                    return r;
                }
                s = MyJson.SerializeObject(l, "");

                cParameters.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus, s, false);

                return r;
            }
            catch (Exception ex)
            {

                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), ex);
                return false;
            }
        }

        /// <summary>
        /// 编辑-插入动作取值
        /// </summary>
        /// <param name="cPlannelId"></param>
        /// <param name="cLocalStatus"></param>
        /// <param name="dr">数据</param>
        /// <param name="aEditMode">编辑模型</param>
        /// <param name="cParameters">更新列</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyInsertEdit(long cPlannelId, string cLocalStatus, DataReaderItem dr, WordInsertEditModel aEditMode, ref ParameterArray cParameters)
        {
            try
            {
                String s;
                List<LocalStatusModel> l;
                bool r = false;

                l = MyJson.Deserialize<List<LocalStatusModel>>(cLocalStatus);

                for (int i = 0; i < aEditMode.Columns.Count; i++)
                {
                    SqlColumn item = aEditMode.Columns[i];
                    Column cColumn;
                    cColumn = item.Column;
                    String c = cColumn.Name;
                    string fieldName = c.ToLower();

                    // As in ApplyCommonEdit, the two named columns use the Http helper. Here,
                    // though, both branches store the helper's NewValue.
                    if (fieldName == StringResources.StringLookup.GetMessage(3716) || fieldName == StringResources.StringLookup.GetMessage(2116))
                    {

                        if (aEditMode.IsSkipNull && string.IsNullOrEmpty((string)dr[c]))
                        {
                            continue;
                        }

                        // Post is passed to the helper together with InsertString, and cPlannelId,
                        // not a keyword id, is the id handed to ValidColumn.
                        WordEditResult r1 = WordEditHelper.WordEditInsertHttp((string)dr[c], aEditMode.InsertString, aEditMode.Post);
                        if (!r1.Result)
                        {
                            continue;
                        }

                        cParameters.Add(cColumn, r1.NewValue, false);

                        l = ValidCommon.GetLocalStatusModel(SEMSeniorIosDetailValid.ValidColumn(cColumn, r1.NewValue, cPlannelId), l, c);

                        r = true;
                    }
                    else
                    {
                        if (aEditMode.IsSkipNull && string.IsNullOrEmpty((string)dr[c]))
                        {
                            continue;
                        }

                        WordEditResult r1 = WordEditHelper.WordEditInsert((string)dr[c], aEditMode.InsertString, aEditMode.Post);
                        if (!r1.Result)
                        {
                            continue;
                        }

                        cParameters.Add(cColumn, r1.NewValue, false);

                        l = ValidCommon.GetLocalStatusModel(SEMSeniorIosDetailValid.ValidColumn(cColumn, r1.NewValue, cPlannelId), l, c);

                        r = true;
                    }
                }

                if (!r)
                {
                    return r;
                }
                s = MyJson.SerializeObject(l, "");

                cParameters.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus, s, false);

                return r;
            }
            catch (Exception ex)
            {

                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), ex);
                return false;
            }
        }

        /// <summary>
        /// URL编辑取值
        /// </summary>
        /// <param name="aKeywordId">关键词ID</param> 
        ///<param name="aLocalStatus">本地状态</param>        
        /// <param name="dr">数据</param>
        /// <param name="aEditMode">编辑模型</param>
        /// <param name="cParameters">更新列</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool URlEdit(long aKeywordId, string aLocalStatus, DataReaderItem dr, URLEditModel aEditMode, ref ParameterArray cParameters)
        {
            try
            {
                // 判断是否有更新
                bool isFind = false;
                // 更新状态
                List<LocalStatusModel> v;
                v = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

                String s; 
                // Url 的替换
                foreach (SqlColumn item in aEditMode.Columns)
                {
                    Column cColumn = item.Column;
                    string c = cColumn.Name;
                    // Only the column whose lowercased name matches this lookup goes through
                    // URLEditHelper.URLEdit; every other chosen column goes through URLEditHttp.
                    if (c.ToLower() == StringResources.StringLookup.GetMessage(4506))
                    {
                        if (aEditMode.IsSkipNull && string.IsNullOrEmpty((string)dr[c]))
                        {

                            continue;
                        }

                        URLEditResult r1 = URLEditHelper.URLEdit((string)dr[c], aEditMode);

                        // A column counts as changed only when the helper succeeds and its
                        // NewValue differs from the stored text. For example, stored text X with
                        // NewValue X is skipped even when Result is true, so it adds neither a
                        // parameter nor a status update.
                        if (!r1.Result || r1.NewValue.Equals((string)dr[c]))
                        {
                            continue;
                        }

                        isFind = true;
                        cParameters.Add(cColumn, r1.NewValue, false);

                        v = ValidCommon.GetLocalStatusModel(SEMSeniorIosDetailValid.ValidColumn(cColumn, r1.NewValue, aKeywordId), v, c);
                    }
                    else
                    {
                        if (aEditMode.IsSkipNull && string.IsNullOrEmpty((string)dr[c]))
                        {

                            continue;
                        }

                        URLEditResult r1 = URLEditHelper.URLEditHttp((string)dr[c], aEditMode);

                        if (!r1.Result || r1.NewValue.Equals((string)dr[c]))
                        {
                            continue;
                        }

                        isFind = true;
                        cParameters.Add(cColumn, r1.NewValue, false);

                        v = ValidCommon.GetLocalStatusModel(SEMSeniorIosDetailValid.ValidColumn(cColumn, r1.NewValue, aKeywordId), v, c);
                    }
                }
                // isFind plays the role r plays in the other edit methods: false means cParameters
                // got nothing from this row.
                if (!isFind)
                {
                    return isFind;
                }
                s = MyJson.SerializeObject(v, "");

                // 状态值
                cParameters.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus, s, false);

                return isFind;
            }
            catch (Exception ex)
            {

                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the LocalStatus that will be saved: the value already queued in cParameters if
        /// there is one, otherwise the LocalStatus passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetParameterValue(string LocalStatus, ParameterArray cParameters)
        {
            string RetLocalStatus = LocalStatus;

            //更新本地修改状态
            Parameter cLocalStatus = cParameters.ToArray().Find(x => ((Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus.Name.ToLower() != null)) && (((x.Column.Name.ToLower() == (Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus.Name.ToLower())))));
            if (cLocalStatus != null)
            {
                RetLocalStatus = cLocalStatus.Values[0].ToString();
            }

            // Either of two looked-up values becomes an empty string. LocalStatus must not be null
            // when cParameters holds no LocalStatus entry, because Equals is then called on it and
            // nothing here catches the exception.
            if ((RetLocalStatus.Equals(StringResources.StringLookup.GetMessage(125974)) || RetLocalStatus.Equals(StringResources.StringLookup.GetMessage(125986))))
            {
                RetLocalStatus = string.Empty;
            }

            return RetLocalStatus;
        }

        /// <summary>
        /// Defaults come first and win any name clash, and caller columns are appended in order
        /// unless their exact, case-sensitive name is already present. Example: defaults [A, B] and
        /// input [B, C, C] give [A, B, C], where the B kept is the default instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static List<SqlColumn> MergeColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> ret = new List<SqlColumn>();
            ret.AddRange(DefaultColumns);

            foreach (var item in aColumns)
            {
                var find = ret.Find(x =>
                {
                    if (x.Column.Name == item.Column.Name)
                    {
                        return true;
                    }

                    return false;
                });

                if (find == null)
                {
                    ret.Add(item);
                }
            }

            // Distinct uses SqlColumn's default equality. Names taken from aColumns are already
            // unique by the check above, so only repeats inside DefaultColumns can be removed
            // here.
            return ret.ToList().Distinct().ToList();
        }

        /// <summary>
        /// Returns the first queued value for aColumn, matched by name ignoring case, or cKey when
        /// cNewValues has no entry for it. The result is the pending new value if one exists and
        /// the given fallback otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetColumnParameterValue(string cKey, ParameterArray cNewValues, Column aColumn)
        {
            string color = cKey;
            Parameter cbg = cNewValues.ToArray().Find(x => ((aColumn.Name.ToLower() != null)) && (((x.Column.Name.ToLower() == (aColumn.Name.ToLower())))));
            if (cbg != null)
            {
                color = cbg.Values[0].ToString();
            }
            return color;
        }

        /// <summary>
        /// 关键词拷贝-高级批量修改
        /// </summary>
        /// <param name="cIndex"></param>
        /// <param name="cParameters"></param>
        /// <param name="aUnitId"></param>
        /// <param name="aGroupName"></param>
        /// <param name="aPlanName"></param>
        /// <param name="aTagName"></param>
        /// <param name="aAdGroupId"></param>
        /// <param name="cPlanId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void InsertIdeaRecord(DBIndex cIndex, ParameterArray cParameters, Int64 aUnitId, string aGroupName, string aPlanName, string aTagName, Int64 aAdGroupId, long cPlanId)
        {
            //重新生成 新ID
            Int64 newId = AddMaterialID.GetAddID(cIndex.ID, ELocalMateriayType.Idea);

            // The identifying parameters come from the unit id and newId rather than from an
            // existing data row.
            Parameter[] ParameterId = SemIosDetailQueries.BuildDetailParametersById(cIndex, aUnitId, newId);

            // The caller's parameters take precedence: an identifying parameter is added only when
            // no parameter with the same exact column name is already present.
            List<Parameter> mCopy = cParameters.ToArray().ToList();

            foreach (var item in ParameterId)
            {
                if (mCopy.Find(x => ((x.Column.Name == item.Column.Name))) == null)
                {
                    mCopy.Add(item);
                }
            }

            // The record, its tag and its idea-list entry are written at once against cIndex in
            // that order, all referring to newId. Exceptions are not caught here and reach the
            // caller.
            Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Insert(mCopy.ToArray()).ExecuteNonQuery(cIndex);

            BTag.InsertTag(cIndex, newId, aAdGroupId, cPlanId, ETagType.Add, ELocalMateriayType.SEMSeniorIosDetail, aTagName, StringResources.StringLookup.GetMessage(25322));

            BSEMIdeaList.Insert(cIndex, newId, cPlanId, aAdGroupId, aGroupName, aPlanName, 10133);
        }

        /// <summary>
        /// 关键词拷贝-高级批量修改
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="commands"></param>
        /// <param name="cParameters"></param>
        ///  <param name="cDataReader"></param>
        /// <param name="aGroupName"></param>
        /// <param name="aPlanName"></param>
        /// <param name="aTagName"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void BuildInsertCommands(Int64 acc, List<Command> commands, ParameterArray cParameters, DataReaderItem cDataReader, string aGroupName, string aPlanName, string aTagName)
        {
            //重新生成 新ID
            Int64 newId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
            // Unlike InsertIdeaRecord, the new id is drawn for acc, and the other identifying
            // fields are copied from the source row cDataReader.
            Parameter[] ParameterId = SemIosDetailQueries.BuildDetailParameters(cDataReader, newId, null, null);

            // Same precedence rule as InsertIdeaRecord: a copied field is added only when
            // cParameters has no parameter with that exact column name.
            List<Parameter> mCopy = cParameters.ToArray().ToList();

            foreach (var item in ParameterId)
            {
                if (mCopy.Find(x => ((x.Column.Name == item.Column.Name))) == null)
                {
                    mCopy.Add(item);
                }
            }
            // Nothing is executed here. The insert, tag and idea-list commands are appended to
            // commands in that order, all referring to newId, and run only when whoever owns the
            // list executes it.
            commands.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Insert(mCopy.ToArray()));
            //标记
            commands.Add(SemIosDetailQueries.CreateTagInsertFromReader(newId, cDataReader, ETagType.Add, aTagName));
            commands.Add(BSEMIdeaList.InsertCommand(newId, cDataReader, aGroupName));
        }
        #endregion
    }
}
