/*
 * Applies bulk edits to the ad ideas of one account: text replacement by regex, text insertion and
 * URL rewriting. The two public entry points, WordEditInsert and UrlEdit, read the selected idea
 * rows and hand each row to a private per-row helper. The helper builds a ParameterArray holding
 * only the columns it actually changed, plus a refreshed LocalStatus JSON that folds in the
 * validation result for each changed column. When the helper returns true, the entry point updates
 * that row by IdeaId and records the row's AdGroupId once in the out list. The remaining helpers
 * merge select columns, read values back out of a ParameterArray, and insert a copied idea with
 * its tag and list records.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using QuaveNor.V3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BIdea
    {
        #region static

        /// <summary>
        /// Per-row regex replacement. Each requested column whose lowercased Name is one of six
        /// known names is rewritten with WordEditHelper. On success the new value goes into
        /// parameters and the column's validation result is merged into the status list. It returns
        /// true only when at least one column changed, and only then is LocalStatus added. A false
        /// result (no change or an exception) means the row should not be updated, even if
        /// parameters already holds some entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool IdeaWordReplace(long acc, string infostatus, DataReaderItem rows, WordReplaceEditModel model, Regex regex, ref ParameterArray parameters)
        {
            // Constant true, OR-ed into isRepace after each successful column so that the flag can
            // only go from false to true.
            const bool result = true;
            try
            {
                // Status list parsed from the row's LocalStatus JSON. Each successful column
                // passes it through GetLocalStatusModel and keeps the returned list, so later
                // columns build on earlier ones' results.
                List<LocalStatusModel> datel = MyJson.Deserialize<List<LocalStatusModel>>(infostatus);
                bool isRepace = false;

                var atable = Prilarix.Data.V3.Sem.IdeaEditor;
                foreach (var item in model.Columns)//获取修改项
                {

                    // Names are matched lowercased, so "Title" and "TITLE" both hit the first
                    // case. Names outside the six cases match no case and leave the row untouched.
                    switch (item.Name.ToLower())
                    {
                        case "title":
                            #region 修改文本后将处理的信息保存到配置中
                            WordEditResult wordEditReplacePCUrl = WordEditHelper.WordEditReplace((string)rows[atable.Title], model.ReplaceString, regex);
                            // No replacement for this column: the break leaves only the switch, so
                            // the loop moves on to the next requested column with the flag
                            // unchanged.
                            if (wordEditReplacePCUrl.Result == false)
                            {
                                // Evaluates to the current isRepace, so a column with no match
                                // never clears a change already made by an earlier column.
                                isRepace = false || isRepace;
                                break;
                            }
                            parameters.Add(atable.Title, wordEditReplacePCUrl.NewValue);

                            // Text columns are validated without the account id. The validation
                            // result is stored under the column's Name.
                            datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(atable.Title,
                                wordEditReplacePCUrl.NewValue),
                                datel, atable.Title.Name);
                            isRepace |= result;
                            #endregion
                            break;
                        case "description1":
                            #region 修改文本后将处理的信息保存到配置中
                            WordEditResult wordEditReplacePCUrl1 = WordEditHelper.WordEditReplace((string)rows[atable.Description1], model.ReplaceString, regex);
                            if (wordEditReplacePCUrl1.Result == false)
                            {
                                isRepace = false || isRepace;
                                break;
                            }
                            parameters.Add(atable.Description1, wordEditReplacePCUrl1.NewValue);

                            datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(atable.Description1,
                                wordEditReplacePCUrl1.NewValue),
                                datel, atable.Description1.Name);

                            isRepace |= result;
                            #endregion
                            break;
                        case "description2":
                            #region 修改文本后将处理的信息保存到配置中
                            WordEditResult wordEditReplacePCUrl2 = WordEditHelper.WordEditReplace((string)rows[atable.Description2], model.ReplaceString, regex);


                            if (wordEditReplacePCUrl2.Result == false)
                            {
                                isRepace = false || isRepace;
                                break;
                            }
                            parameters.Add(atable.Description2, wordEditReplacePCUrl2.NewValue);

                            datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(atable.Description2,
                                wordEditReplacePCUrl2.NewValue),
                                datel, atable.Description2.Name);

                            isRepace |= result;
                            #endregion
                            break;
                        case "pcdestinationurl":
                            #region 修改文本后将处理的信息保存到配置中

                            // Destination URL columns use the Http variant of the replace helper,
                            // and their validation below also receives acc.
                            WordEditResult wordEditReplaceMobileUrl = WordEditHelper.WordEditReplaceHttp((string)rows[atable.PcDestinationUrl], model.ReplaceString, regex);
                            // For URL columns, a pattern that ends in "?" makes the last '?' in
                            // the new value be dropped. This runs before the Result check. If
                            // NewValue is null or has no '?', it is left as it is.
                            if (regex.ToString().EndsWith("?") && wordEditReplaceMobileUrl.NewValue != null && wordEditReplaceMobileUrl.NewValue.LastIndexOf('?') >= 0)
                            {
                                wordEditReplaceMobileUrl.NewValue = wordEditReplaceMobileUrl.NewValue.Remove(wordEditReplaceMobileUrl.NewValue.LastIndexOf('?'), 1);
                            }
                            if (wordEditReplaceMobileUrl.Result == false)
                            {
                                isRepace = false || isRepace;
                                break;
                            }
                            parameters.Add(atable.PcDestinationUrl, wordEditReplaceMobileUrl.NewValue);

                            // URL validation is given acc, unlike the three text columns.
                            datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(atable.PcDestinationUrl,
                               wordEditReplaceMobileUrl.NewValue, acc),
                               datel, atable.PcDestinationUrl.Name);

                            isRepace |= result;
                            #endregion
                            break;
                        case "mobiledestinationurl":
                            #region 修改文本后将处理的信息保存到配置中

                            WordEditResult wordEditReplaceMobileDestinationurl = WordEditHelper.WordEditReplaceHttp((string)rows[atable.MobileDestinationUrl], model.ReplaceString, regex);
                            if (regex.ToString().EndsWith("?") && wordEditReplaceMobileDestinationurl.NewValue != null && wordEditReplaceMobileDestinationurl.NewValue.LastIndexOf('?') >= 0)
                            {
                                wordEditReplaceMobileDestinationurl.NewValue = wordEditReplaceMobileDestinationurl.NewValue.Remove(
                                    wordEditReplaceMobileDestinationurl.NewValue.LastIndexOf('?'), 1);
                            }
                            if (wordEditReplaceMobileDestinationurl.Result == false)
                            {

                                isRepace = false || isRepace;
                                break;
                            }
                            parameters.Add(atable.MobileDestinationUrl, wordEditReplaceMobileDestinationurl.NewValue);

                            datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(atable.MobileDestinationUrl,
                               wordEditReplaceMobileDestinationurl.NewValue, acc),
                               datel, atable.MobileDestinationUrl.Name);

                            isRepace |= result;
                            #endregion
                            break;
                        case "miniprogramurl":
                            #region 修改文本后将处理的信息保存到配置中

                            // The mini program URL uses the plain replace helper, with no trailing
                            // '?' handling, yet it is still validated with acc.
                            WordEditResult wordEditReplaceMiniProgramUrl = WordEditHelper.WordEditReplace((string)rows[atable.MiniProgramUrl], model.ReplaceString, regex);
                            if (wordEditReplaceMiniProgramUrl.Result == false)
                            {

                                isRepace = false || isRepace;
                                break;
                            }
                            parameters.Add(atable.MiniProgramUrl, wordEditReplaceMiniProgramUrl.NewValue);

                            datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(atable.MiniProgramUrl,
                               wordEditReplaceMiniProgramUrl.NewValue, acc),
                               datel, atable.MiniProgramUrl.Name);

                            isRepace |= result;
                            #endregion
                            break;

                    }
                }


                // Returning before LocalStatus is added leaves parameters holding no status entry
                // for rows where nothing changed.
                if (!isRepace)
                {
                    return isRepace;
                }


                // The merged status list is written back as JSON, so a row's update carries both
                // the new column values and their validation state.
                infostatus = MyJson.SerializeObject(datel, "");
                parameters.Add(atable.LocalStatus, infostatus);



                return isRepace;
            }
            catch (Exception e)
            {
                // Any exception, such as a failed cast of a row value, is logged with code 9 and
                // reported as no change.
                Logger.Error(9, e);
                return false;
            }
        }

        /// <summary>
        /// 创意文案修改
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel _model, WordInsertEditModel wordInsertEditModel, out List<long> _plan)
        {
            #region 统计
            // The out list is assigned before any early return or exception, so callers always get
            // a list. It is empty when the method stops early.
            _plan = new List<long>();
            try
            {
                #region 验证参数

                // Stops when the progress was cancelled, or when acc is not a key of GetDic and
                // IsExceptSelected is false. Example: GetDic keys {5} with acc 7 returns here, but
                // the same case with IsExceptSelected true goes on to query.
                if ((aProgress != null && aProgress.IsCancel) ||
                    (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected)
                )
                {
                    return;
                }

                #endregion

                #region 创建命令 Commands
                List<long> planid = new List<long>();
                List<Command> commands = new List<Command>();

                // Merges the requested columns into _ideaBaseColumns, so the reader returns the
                // base set plus every column being edited.
                List<SqlColumn> columns = GetSelectArray(wordInsertEditModel.Columns);

                #region 获取备份表
                // One table index for this account is used both to read the rows and to run every
                // per-row update.
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
                List<long> _ParentIds = new List<long>();
                #endregion
                #region 判断是不是在前面取消了
                // Cancellation is checked again just before the query runs.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                #endregion
                Command cWza = Prilarix.Data.V3.Sem.IdeaEditor.Select(columns.ToArray());
                // Row filter built from the account, the IdeaId column and the selection model.
                cWza.WhereBuilder = BTag.GetExWhere(acc, Prilarix.Data.V3.Sem.IdeaEditor.IdeaId, _model);

                int i = 0;


                // The callback runs once per row and returns true after every row. A row the
                // helper rejects is simply not updated.
                cWza.ExecuteDataReader(_Index, rows =>
                {

                    ParameterArray _para = new ParameterArray();
                    EntityService fileRequest = null;
                    bool isExcetion;
                    // isExcetion is true whenever the helper returned false, which covers both
                    // "nothing to change" and "exception while building parameters".
                    isExcetion = !IdeaWordEditInsert(acc, rows.Get<string>(Prilarix.Data.V3.Sem.IdeaEditor.LocalStatus), rows, wordInsertEditModel, ref _para);


                    if (!isExcetion)
                    {
                        // Updates this single idea through the Idea_Update entity service, with
                        // the parameters limited by the row's IdeaId.
                        fileRequest = new EntityService();
                        fileRequest.parameter = _para;
                        fileRequest.Where.Add(new ParameterLink(Prilarix.Data.V3.Sem.IdeaEditor.IdeaId, rows[Prilarix.Data.V3.Sem.IdeaEditor.IdeaId].Value as long?));
                        fileRequest.EntityId = EntityServiceSql.ServiceID(EServiceType.Idea_Update);
                        DateController.Instance().Update3(fileRequest, _Index);

                        // planid is shared by every callback invocation, so adding to it is done
                        // under a lock.
                        lock (planid)
                        {
                            // Keeps each AdGroupId once, in order of first appearance. Example:
                            // rows in groups 11, 11, 12, 11 give [11, 12].
                            if (!planid.Contains((long)rows[Prilarix.Data.V3.Sem.IdeaEditor.AdGroupId]))
                            {
                                planid.Add((long)rows[Prilarix.Data.V3.Sem.IdeaEditor.AdGroupId]);
                            }
                        }
                    }

                    return true;
                }, 10000, true);

                // The collected group ids reach the caller only after the reader has finished, so
                // an exception thrown earlier leaves _plan empty.
                _plan.AddRange(planid);

                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, XNije7uAyV, ref i, 0);


                #endregion

            }
            catch (Exception e)
            {
                // Errors are logged with code 9 and not rethrown. Rows already updated before the
                // failure stay updated.
                Logger.Error(9, e);
            }
            #endregion
        }

        /// <summary>
        /// Per-row text insertion. Unlike the replace helper, it can skip empty cells, and it
        /// inserts InsertString at the position given by Post for every column type, URL columns
        /// included. Validation uses the requested column's Column, and the status is stored under
        /// the requested name exactly as given, not lowercased. Only the three URL columns are
        /// validated with acc.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IdeaWordEditInsert(long acc, string infostatus, DataReaderItem rows, WordInsertEditModel model, ref ParameterArray parameters)
        {
            #region 修改创意
            try
            {
                List<LocalStatusModel> datel = MyJson.Deserialize<List<LocalStatusModel>>(infostatus);
                bool isRepace = false;

                var atable = Prilarix.Data.V3.Sem.IdeaEditor;
                for (int i = 0; i < model.Columns.Count; i++) //获取修改项
                {
                    string aname = model.Columns[i].Name;
                    switch (aname.ToLower())
                    {
                        case "title":
                            #region 修改文本后将处理的信息保存到配置中
                            // With IsSkipNull set, a null or "" cell is left unchanged. Example:
                            // an empty Description2 gets no inserted text and adds no parameter.
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)rows[model.Columns[i]])) //如果当前项为空则不修改
                            {
                                break;
                            }

                            // A false Result means the helper produced no new value, so the column
                            // is skipped and the flag stays as it is.
                            WordEditResult wordEditReplacePCUrl = WordEditHelper.WordEditInsert((string)rows[atable.Title], model.InsertString, model.Post);
                            if (wordEditReplacePCUrl.Result == false)
                            {
                                break;
                            }
                            parameters.Add(atable.Title, wordEditReplacePCUrl.NewValue);

                            // The status entry is keyed by aname, so "Title" and "title" would
                            // produce differently keyed entries.
                            datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(model.Columns[i].Column,
                                wordEditReplacePCUrl.NewValue),
                                datel, aname);

                            isRepace = true;
                            #endregion
                            break;
                        case "description1":
                            #region 修改文本后将处理的信息保存到配置中
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)rows[model.Columns[i]])) //如果当前项为空则不修改
                            {
                                break;
                            }

                            WordEditResult wordEditReplacePCUrl1 = WordEditHelper.WordEditInsert((string)rows[atable.Description1], model.InsertString, model.Post);
                            if (wordEditReplacePCUrl1.Result == false)
                            {
                                break;
                            }
                            parameters.Add(atable.Description1, wordEditReplacePCUrl1.NewValue);

                            datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(model.Columns[i].Column,
                                wordEditReplacePCUrl1.NewValue),
                                datel, aname);

                            isRepace = true;
                            #endregion
                            break;
                        case "description2":
                            #region 修改文本后将处理的信息保存到配置中
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)rows[model.Columns[i]])) //如果当前项为空则不修改
                            {
                                break;
                            }

                            WordEditResult wordEditReplacePCUrl2 = WordEditHelper.WordEditInsert((string)rows[atable.Description2], model.InsertString, model.Post);
                            if (wordEditReplacePCUrl2.Result == false)
                            {
                                break;
                            }
                            parameters.Add(atable.Description2, wordEditReplacePCUrl2.NewValue);

                            datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(model.Columns[i].Column,
                                wordEditReplacePCUrl2.NewValue),
                                datel, aname);

                            isRepace = true;
                            #endregion
                            break;

                        case "pcdestinationurl":
                            #region 修改文本后将处理的信息保存到配置中
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)rows[model.Columns[i]])) //如果当前项为空则不修改
                            {
                                break;
                            }

                            // Destination URLs take the same plain insert as text columns. Only
                            // their validation differs, by passing acc.
                            WordEditResult WordEditReplacePCUrl = WordEditHelper.WordEditInsert((string)rows[atable.PcDestinationUrl], model.InsertString, model.Post);
                            if (WordEditReplacePCUrl.Result == false)
                            {
                                break;
                            }

                            parameters.Add(atable.PcDestinationUrl, WordEditReplacePCUrl.NewValue);

                            datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(model.Columns[i].Column,
                                WordEditReplacePCUrl.NewValue, acc),
                                datel, aname);

                            isRepace = true;
                            #endregion
                            break;
                        case "mobiledestinationurl":
                            #region 修改文本后将处理的信息保存到配置中
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)rows[model.Columns[i]])) //如果当前项为空则不修改
                            {
                                break;
                            }

                            WordEditResult WordEditReplaceMobileDestinationUrl = WordEditHelper.WordEditInsert((string)rows[atable.MobileDestinationUrl], model.InsertString, model.Post);
                            if (WordEditReplaceMobileDestinationUrl.Result == false)
                            {
                                break;
                            }
                            parameters.Add(atable.MobileDestinationUrl, WordEditReplaceMobileDestinationUrl.NewValue);

                            datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(model.Columns[i].Column,
                                WordEditReplaceMobileDestinationUrl.NewValue, acc),
                                datel, aname);

                            isRepace = true;
                            #endregion
                            break;
                        case "miniprogramurl":
                            #region 修改文本后将处理的信息保存到配置中
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)rows[model.Columns[i]])) //如果当前项为空则不修改
                                {
                                    break;
                                }

                                WordEditResult wordEditReplaceMiniUrl = WordEditHelper.WordEditInsert((string)rows[atable.MiniProgramUrl], model.InsertString, model.Post);
                                if (wordEditReplaceMiniUrl.Result == false)
                                {
                                    break;
                                }
                                parameters.Add(atable.MiniProgramUrl, wordEditReplaceMiniUrl.NewValue);

                                datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(model.Columns[i].Column,
                                    wordEditReplaceMiniUrl.NewValue, acc),
                                    datel, aname);

                                isRepace = true;
                                #endregion
                                break;
                        // Unrecognised column names are ignored.
                        default:
                            break;
                    }
                }


                // With no column changed, returning early means no LocalStatus is written and the
                // caller skips the row.
                if (!isRepace)
                {
                    return isRepace;
                }

                // Serialised status from every changed column, written together with the new
                // values.
                infostatus = MyJson.SerializeObject(datel, "");
                parameters.Add(atable.LocalStatus, infostatus);


                return isRepace;
            }
            catch (Exception e)
            {
                // Logged with code 9. A false result makes the caller skip the row.
                Logger.Error(9, e);
                return false;
            }
            #endregion
        }

        /// <summary>
        /// 创意URL修改
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel _model, URLEditModel aModel, out List<long> _planid)
        {
            #region 统计
            // Out list assigned first, so it is valid on every return path.
            _planid = new List<long>();
            try
            {
                #region 验证参数
                // Same early exit as the insert path: cancelled progress, or an account that is
                // not selected while IsExceptSelected is false.
                if ((aProgress != null && aProgress.IsCancel) ||
                   (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected)
                   )
                {
                    return;
                }
                #endregion

                #region 创建命令 Commands
                // Base columns plus the requested URL columns, so the per-row helper can read
                // every column it compares.
                List<SqlColumn> columns = GetSelectArray(aModel.Columns);

                #region 获取备份表
                DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
                List<long> _ParentIds = new List<long>();
                #endregion
                List<long> planid = new List<long>();
                // Second cancellation check before the query.
                if ((aProgress != null && aProgress.IsCancel)
                    )
                {
                    return;
                }
                #endregion
                List<Command> commands = new List<Command>();
                Command cUrl = Prilarix.Data.V3.Sem.IdeaEditor.Select(columns.ToArray());
                cUrl.WhereBuilder = BTag.GetExWhere(acc, Prilarix.Data.V3.Sem.IdeaEditor.IdeaId, _model);

                int i = 0;
                // Per-row callback. It runs the URL helper and updates the idea only when at least
                // one URL actually changed.
                cUrl.ExecuteDataReader(_Index, delegate (DataReaderItem rows)
                    {

                        ParameterArray _para = new ParameterArray();
                        bool isExcetion;
                        isExcetion = !IdeaWordUrlEdit(acc, rows.Get<string>(Prilarix.Data.V3.Sem.IdeaEditor.LocalStatus), rows, aModel, ref _para);

                        if (!isExcetion)
                        {
                            EntityService fileRequest = new EntityService();
                            fileRequest.parameter = _para;
                            // The update is limited to this row's IdeaId. An IdeaId that is not a
                            // long becomes null through the as cast.
                            fileRequest.Where.Add(new ParameterLink(Prilarix.Data.V3.Sem.IdeaEditor.IdeaId, rows[Prilarix.Data.V3.Sem.IdeaEditor.IdeaId].Value as long?));
                            fileRequest.EntityId = EntityServiceSql.ServiceID(EServiceType.Idea_Update);
                            DateController.Instance().Update3(fileRequest, _Index);

                            // Shared planid list guarded by a lock. Each AdGroupId is added once.
                            lock (planid)
                            {
                                if (!planid.Contains((long)rows[Prilarix.Data.V3.Sem.IdeaEditor.AdGroupId]))
                                {
                                    planid.Add((long)rows[Prilarix.Data.V3.Sem.IdeaEditor.AdGroupId]);
                                }
                            }
                        }

                        return true;
                    }, 10000, true);


                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, XNije7uAyV, ref i, 0);
                // Distinct group ids are copied out only after the reader and the progress report
                // have finished.
                _planid.AddRange(planid);

            }
            catch (Exception e)
            {
                // Errors are logged with code 8 and swallowed, so _planid may be empty.
                Logger.Error(8, e);
            }
            #endregion
        }

        /// <summary>
        /// Per-row URL rewrite driven by the whole URLEditModel. Cases are chosen by the lowercased
        /// Column.Name, not by Name. The two destination URLs go through URLEditHttp and the mini
        /// program URL through URLEdit. A column counts as changed only when the helper succeeds
        /// and its result differs from the stored value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IdeaWordUrlEdit(long acc, string infostatus, DataReaderItem rows, URLEditModel model, ref ParameterArray parameters)
        {
            const bool result = true;
            try
            {
                bool isRepace = false;

                List<LocalStatusModel> datel = MyJson.Deserialize<List<LocalStatusModel>>(infostatus);


                var atable = Prilarix.Data.V3.Sem.IdeaEditor;

                foreach (var item in model.Columns)//获取修改项
                {
                    switch (item.Column.Name.ToLower())
                    {
                        case "pcdestinationurl":
                            #region 文本1修改
                            // With IsSkipNull, a null or empty PC URL is not rewritten.
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)rows[atable.PcDestinationUrl])) //如果当前项为空则不修改
                            {
                                break;
                            }
                            URLEditResult urlEditReplaceURL = URLEditHelper.URLEditHttp((string)rows[atable.PcDestinationUrl], model);
                            if (!urlEditReplaceURL.Result || urlEditReplaceURL.NewValue.Equals((string)rows[atable.PcDestinationUrl]))
                            {
                                break;//继续下一行
                            }

                            // The flag is set before parameters are added. An exception in the
                            // following lines would still end in the false result from the catch.
                            isRepace |= result;
                            parameters.Add(atable.PcDestinationUrl, urlEditReplaceURL.NewValue);
                            datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(atable.PcDestinationUrl,
                                urlEditReplaceURL.NewValue, acc),
                                datel, atable.PcDestinationUrl.Name);
                            #endregion
                            break;
                        case "mobiledestinationurl":
                            #region 文本修改
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)rows[atable.MobileDestinationUrl])) //如果当前项为空则不修改
                            {
                                break;
                            }
                            // The mobile URL is handled the same way as the PC URL, including the
                            // skip-empty rule and the unchanged-value check.
                            URLEditResult urlEditReplaceMD = URLEditHelper.URLEditHttp((string)rows[atable.MobileDestinationUrl], model);
                            if (!urlEditReplaceMD.Result || urlEditReplaceMD.NewValue.Equals((string)rows[atable.MobileDestinationUrl]))
                            {
                                break;//继续下一行
                            }

                            isRepace |= result;
                            parameters.Add(atable.MobileDestinationUrl, urlEditReplaceMD.NewValue);
                            datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(atable.MobileDestinationUrl,
                                urlEditReplaceMD.NewValue, acc),
                                datel, atable.MobileDestinationUrl.Name);
                            #endregion
                            break;
                        case "miniprogramurl":
                            #region 文本修改
                            if (model.IsSkipNull && string.IsNullOrEmpty((string)rows[atable.MiniProgramUrl])) //如果当前项为空则不修改
                            {
                                break;
                            }
                            // The mini program URL uses URLEdit rather than the Http variant, but
                            // is still validated with acc.
                            URLEditResult aURL = URLEditHelper.URLEdit((string)rows[atable.MiniProgramUrl], model);
                            if (!aURL.Result || aURL.NewValue.Equals((string)rows[atable.MiniProgramUrl]))
                            {
                                break;//继续下一行
                            }

                            isRepace |= result;
                            parameters.Add(atable.MiniProgramUrl, aURL.NewValue);
                            datel = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(atable.MiniProgramUrl,
                                aURL.NewValue, acc),
                                datel, atable.MiniProgramUrl.Name);
                            #endregion
                            break;
                        default:
                            break;
                    }
                }

                if (!isRepace)
                {
                    return isRepace;
                }

                // Unlike the other helpers, a null or empty status list is stored as string.Empty
                // instead of being serialised.
                if (datel != null && datel.Count > 0)
                {
                    infostatus = MyJson.SerializeObject(datel, "");
                }
                else
                {
                    infostatus = string.Empty;
                }

                parameters.Add(atable.LocalStatus, infostatus);


                return isRepace;
            }
            catch (Exception e)
            {
                // Logged with code 10 and reported as no change.
                Logger.Error(10, e);
                return false;
            }
        }
        #endregion

        #region 通用函数
        /// <summary>
        /// Default value resolved from parameters. If a parameter whose column is named
        /// "DefaultStatus" exists, its first value is used with single quotes trimmed from both
        /// ends. The result is then normalised so that null, "null", "NULL" and "0" all become
        /// empty. Example: "'1'" gives "1", while "'0'" gives "0" and then "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string ReturnDefaultString(string defaultString, ParameterArray _para)
        {
            string defstr = defaultString;
            Parameter para = _para.ToArray().Find(aresult => aresult.Column.Name == "DefaultStatus");
            if (para != null)
            {
                defstr = para.Values[0].ToString().Trim('\'');
            }

            // The match is exact and case-sensitive, so "Null" or "00" are returned as they are.
            if (defstr == null || defstr.Equals("null") || defstr.Equals("NULL") || defstr.Equals("0"))
            {
                defstr = string.Empty;
            }
            return defstr;
        }

        /// <summary>
        /// Builds the select list. It starts from _ideaBaseColumns and appends each requested
        /// column whose Column is not already present. Example: base holding Title, with a request
        /// for Title and Description1 twice, appends Description1 once, because the second copy is
        /// found among the columns already added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<SqlColumn> GetSelectArray(List<SqlColumn> acolumns)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(_ideaBaseColumns);
            foreach (SqlColumn item in acolumns)
            {
                SqlColumn newitem = item;
                SqlColumn getresult = columns.Find(aresult => aresult.Column == newitem.Column);
                if (getresult == null)
                {
                    columns.Add(newitem);
                }
            }

            // Distinct also removes repeated entries that were already in the base list.
            return columns.Distinct().ToList();
        }

        /// <summary>
        /// Returns the first value of the parameter whose column equals acolumn, converted with
        /// ToString. When no such parameter exists it returns defaultString. Unlike
        /// ReturnDefaultString, nothing is trimmed or normalised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReturnString(string defaultString, ParameterArray _para, Column acolumn)
        {
            string defstr = defaultString;
            Parameter para = _para.ToArray().Find(aresult => aresult.Column == acolumn);
            if (para != null)
            {
                defstr = para.Values[0].ToString();
            }
            return defstr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddIdea(DBIndex _DbIndex, ParameterArray param, long acc, string acopyid1, string planids_sql, long planid, long planid1,
            string aAddLocal, string aLocal)
        {
            // A new idea id is allocated for this database index and the Idea material type before
            // any rows are written.
            long adid = AddMaterialID.GetAddID(_DbIndex.ID, ELocalMateriayType.Idea);

            // Parameters produced by BIdeaEditor.Copy for the new id. Below, those not already
            // present in param are appended to lparas.
            Parameter[] para = BIdeaEditor.Copy(_DbIndex, acc, adid);
            // After the insert, the new idea is recorded as an Add tag under planid and planid1,
            // and then as an entry in BIdeaList carrying the copy id and both local strings.
            List<Parameter> lparas = param.ToArray().ToList();
            foreach (Parameter item in para)
            {
                if (lparas.Find(aresult => aresult == item) == null)
                {
                    lparas.Add(item);
                }
            }
            //创意插入
            Prilarix.Data.V3.Sem.IdeaEditor.Insert(param).ExecuteNonQuery(_DbIndex);

            //添加一个新增记录
            BTag.InsertTag(_DbIndex, adid, planid1, planid, ETagType.Add,
                ELocalMateriayType.Idea, planids_sql, BIdeaList._iderbitid);
            //添加创意插入记录
            BIdeaList.Insert(_DbIndex, adid, planid1, planid, acopyid1, aAddLocal, aLocal, 0);
        }
        #endregion
    }
}
