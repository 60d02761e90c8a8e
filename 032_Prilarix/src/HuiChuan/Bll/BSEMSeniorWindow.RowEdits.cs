/*
 * Applies batch text and URL edits to rows of an SEM creative editor table, and adds or strips a
 * URL parameter on the Targeturl column in bulk. Each Apply*Edit method takes one database row and
 * an editor model. It runs the matching WordEditHelper or URLEditHelper call on each selected
 * column and appends changed values to a ParameterArray owned by the caller. It then re-validates
 * each changed column into a JSON list of local status entries, which is added as the LocalStatus
 * parameter only when some column changed. AddPara and DeletePara split the ids into chunks, read
 * each chunk's rows, queue per-row update commands through BCommandHelper.IdeaXLPara, and flush
 * them in batches. The insert helpers merge caller parameters with generated idea parameters, and
 * the caller's values take precedence.
 */
namespace Prilarix.HuiChuan.Bll;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using global::Diagnostics;
using global::SemSeniorWindowSync;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using static Prilarix.Data.V3.HuiChuan;
using XLPer = QuaveNor.Ellanix.PermissionService;

/// <summary>
/// 创意:智能创意(SEM)
/// </summary>
public partial class BSEMSeniorWindow
{
    /// <summary>
    /// 按钮提交字段
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SuppressMessage("Style", "IDE0060:移除未使用的参数", Justification = "<挂起>")]
    private static bool ApplyCommonEdit(long aAccID, string LocalString, DataReaderItem item, WordCommonEditModel Editor, ref ParameterArray updateParaArr)
    {
        // BolM is only ever true here, so `IsEdit |= BolM` just latches IsEdit to true once any
        // column produces a change.
        bool BolM = true;
        try
        {
            string LStatus = null!;
            // The status list is deserialized once, before any parameter is added. Each
            // GetLocalStatusModel call returns the list to use next. A malformed LocalString
            // therefore ends in the catch with nothing added, and the row is reported unchanged.
            List<LocalStatusModel> localStatusModels = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(LocalString)!;
            bool IsEdit = false;
            for (int i = 0; i < Editor.Columns.Count; i++)
            {
                var column = Editor.Columns[i].Column;
                string columnString = column.Name!;
                string columnStringLower = columnString.ToLower();
                // The match is case-insensitive through ToLower, so "Title1" and "title1" take the
                // same branch. These five columns store the NewValue returned by
                // WordEditCommonHttp. Every other column goes through WordEditCommon below.
                if (columnStringLower == "title1" || columnStringLower == "title2" || columnStringLower == "title3" || columnStringLower == "description1" || columnStringLower == "description2")
                {
                    // With IsSkipNull set, null or empty cells are left out entirely: no parameter
                    // and no status entry.
                    if (Editor.IsSkipNull && string.IsNullOrEmpty((string)item[columnString]))
                    {
                        continue;
                    }

                    WordEditResult wordEditResult = WordEditHelper.WordEditCommonHttp((string)item[columnString], Editor.CommonString);
                    string newvalue = wordEditResult.NewValue!;
                    if (wordEditResult.Result)
                    {
                        updateParaArr.Add(column, newvalue, false);
                        // The new value, not the old cell content, is validated for this column
                        // and account. The outcome is merged into the status list under the
                        // column's name.
                        localStatusModels = ValidCommon.GetLocalStatusModel(SEMSeniorWindowValid.ValidColumn(column, newvalue, aAccID), localStatusModels, columnString);
                        IsEdit |= BolM;

                    }
                }
                else
                {
                    if (Editor.IsSkipNull && string.IsNullOrEmpty((string)item[columnString]))
                    {
                        continue;
                    }

                    // On this branch the helper's Result only decides whether to write. The stored
                    // value is Editor.CommonString itself, not a value computed by the helper.
                    if (WordEditHelper.WordEditCommon((string)item[columnString], Editor.CommonString).Result)
                    {
                        updateParaArr.Add(column, Editor.CommonString, false);
                        localStatusModels = ValidCommon.GetLocalStatusModel(SEMSeniorWindowValid.ValidColumn(column, Editor.CommonString, aAccID), localStatusModels, columnString);
                        IsEdit |= BolM;
                    }
                }
            }

            // Returning false without adding LocalStatus tells the caller that this row has
            // nothing to update.
            if (!IsEdit)
            {
                return IsEdit;
            }

            // The status JSON is added after all column parameters, as one more column in the same
            // update.
            LStatus = Prilarix.Common.MyJson.SerializeObject(localStatusModels, "");
            updateParaArr.Add(SEMSeniorWindowEditor.LocalStatus, LStatus, false);
            return IsEdit;
        }
        catch (Exception e)
        {
            // Any exception is logged and reported as no edit. This covers bad JSON, a failed cast
            // of a cell to string, and helper errors. Parameters added before the failure remain
            // in updateParaArr.
            AppLogger.Logger.Error("批量图文编辑(以通用表达式编辑)——SEM创意", e);
            return false;
        }
    }

    /// <summary>
    /// 按钮删除
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool ApplyDeleteEdit(string LocalString, DataReaderItem item, WordDeleteEditModel Editor, ref ParameterArray updateParaArr)
    {
        bool BolM = true;
        try
        {
            string LStatus = null!;
            List<LocalStatusModel> localStatusModels = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(LocalString)!;
            bool IsEdit = false;
            for (int i = 0; i < Editor.Columns.Count; i++)
            {
                var column = Editor.Columns[i].Column;
                string columnString = column.Name!;
                string columnStringLower = columnString.ToLower();
                // Clearing skips empty cells whatever the editor settings are, because writing ""
                // over an empty cell would change nothing and would only add a status entry.
                if (string.IsNullOrEmpty((string)item[columnString]))
                {
                    continue;
                }
                // Each non-empty selected column is set to an empty string. There is no
                // title/description split in this method.
                updateParaArr.Add(column, "", false);
                // Validation here gets a null account id, whereas the other edit methods pass the
                // account.
                localStatusModels = ValidCommon.GetLocalStatusModel(SEMSeniorWindowValid.ValidColumn(column, "", null), localStatusModels, columnString);
                IsEdit |= BolM;
            }

            if (!IsEdit)
            {
                return IsEdit;
            }

            LStatus = Prilarix.Common.MyJson.SerializeObject(localStatusModels, "");
            updateParaArr.Add(SEMSeniorWindowEditor.LocalStatus, LStatus, false);
            return IsEdit;
        }
        catch (Exception e)
        {
            AppLogger.Logger.Error("批量图文编辑(以通用表达式编辑)——SEM创意", e);
            return false;
        }
    }

    /// <summary>
    /// 按钮替换字段
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool ApplyReplaceEdit(long AccID, string LocalString, DataReaderItem item, WordReplaceEditModel Editor, Regex regex, ref ParameterArray updateParaArr)
    {
        bool BolM = true;
        try
        {
            string LStatus = null!;
            List<LocalStatusModel> localStatusModels = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(LocalString)!;
            bool IsEdit = false;
            for (int i = 0; i < Editor.Columns.Count; i++)
            {
                var column = Editor.Columns[i].Column;
                string columnString = column.Name!;
                string columnStringLower = columnString.ToLower();
                // The regex comes from the caller and is used for every column of the row. Title
                // and description columns use the Http variant of the replace helper.
                if (columnStringLower == "title1" || columnStringLower == "title2" || columnStringLower == "title3" || columnStringLower == "description1" || columnStringLower == "description2")
                {
                    // There is no IsSkipNull check in replace mode. Empty cells still go to the
                    // helper, and its Result decides whether anything is written.
                    WordEditResult wordEditResult = WordEditHelper.WordEditReplaceHttp((string)item[columnString], Editor.ReplaceString, regex);
                    if (!wordEditResult.Result)
                    {
                        continue;
                    }

                    updateParaArr.Add(column, wordEditResult.NewValue!, false);
                    localStatusModels = ValidCommon.GetLocalStatusModel(SEMSeniorWindowValid.ValidColumn(column, wordEditResult.NewValue!, AccID), localStatusModels, columnString);
                    IsEdit |= BolM;
                }
                else
                {
                    // For other columns the helper's NewValue is stored, just as on the
                    // title/description branch. Only the helper called differs.
                    WordEditResult wordEditResult = WordEditHelper.WordEditReplace((string)item[columnString], Editor.ReplaceString, regex);
                    if (!wordEditResult.Result)
                    {
                        continue;
                    }

                    updateParaArr.Add(column, wordEditResult.NewValue!, false);
                    localStatusModels = ValidCommon.GetLocalStatusModel(SEMSeniorWindowValid.ValidColumn(column, wordEditResult.NewValue!, AccID), localStatusModels, columnString);
                    IsEdit |= BolM;
                }
            }

            if (!IsEdit)
            {
                return IsEdit;
            }

            LStatus = Prilarix.Common.MyJson.SerializeObject(localStatusModels, "");
            updateParaArr.Add(SEMSeniorWindowEditor.LocalStatus, LStatus, false);
            return IsEdit;
        }
        catch (Exception e)
        {
            AppLogger.Logger.Error("批量图文编辑(以通用表达式编辑)——SEM创意", e);
            return false;
        }
    }

    /// <summary>
    /// 按钮插入字段
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool ApplyInsertEdit(long aAccID, string LocalString, DataReaderItem item, WordInsertEditModel Editor, ref ParameterArray updateParaArr)
    {

        try
        {
            string LStatus = null!;
            List<LocalStatusModel> localStatusModels = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(LocalString)!;
            bool IsEdit = false;

            for (int i = 0; i < Editor.Columns.Count; i++)
            {
                var column = Editor.Columns[i].Column;
                string columnString = column.Name!;
                string columnStringLower = columnString.ToLower();
                if (columnStringLower == "title1" || columnStringLower == "title2" || columnStringLower == "title3" || columnStringLower == "description1" || columnStringLower == "description2")
                {
                    if (Editor.IsSkipNull && string.IsNullOrEmpty((string)item[columnString]))
                    {
                        continue;
                    }

                    // InsertString and Editor.Post are passed straight through. Whatever NewValue
                    // the helper returns is what gets stored.
                    WordEditResult wordEditResult = WordEditHelper.WordEditInsertHttp((string)item[columnString], Editor.InsertString, Editor.Post);
                    if (wordEditResult.Result)
                    {
                        updateParaArr.Add(column, wordEditResult.NewValue!, false);
                        localStatusModels = ValidCommon.GetLocalStatusModel(SEMSeniorWindowValid.ValidColumn(column, wordEditResult.NewValue!, aAccID), localStatusModels, columnString);
                        // This is set directly instead of through the `|=` latch used elsewhere.
                        // The effect is the same.
                        IsEdit = true;
                    }
                }
                else
                {
                    if (Editor.IsSkipNull && string.IsNullOrEmpty((string)item[columnString]))
                    {
                        continue;
                    }

                    WordEditResult wordEditResult = WordEditHelper.WordEditInsert((string)item[columnString], Editor.InsertString, Editor.Post);
                    if (wordEditResult.Result)
                    {
                        updateParaArr.Add(column, wordEditResult.NewValue!, false);
                        localStatusModels = ValidCommon.GetLocalStatusModel(SEMSeniorWindowValid.ValidColumn(column, wordEditResult.NewValue!, aAccID), localStatusModels, columnString);
                        IsEdit = true;
                    }
                }
            }

            if (!IsEdit)
            {
                return IsEdit;
            }

            LStatus = Prilarix.Common.MyJson.SerializeObject(localStatusModels, "");
            updateParaArr.Add(SEMSeniorWindowEditor.LocalStatus, LStatus, false);
            return IsEdit;
        }
        catch (Exception e)
        {
            AppLogger.Logger.Error("批量图文编辑(以通用表达式编辑)——智能创意(SEM)", e);
            return false;
        }
    }

    /// <summary>
    /// 按钮Url
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool ApplyUrlEdit(long AccID, string LocalString, DataReaderItem item, URLEditModel Editor, ref ParameterArray updateParaArr)
    {
        bool BolM = true;
        try
        {
            bool IsEdit = false;
            List<LocalStatusModel> localStatusModels = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(LocalString)!;
            string LStatus = null!;
            foreach (var item2 in Editor.Columns)
            {
                var column = item2.Column;
                string columnString = column.Name!;
                // Only the targeturl column, matched case-insensitively, goes through URLEdit.
                // Every other selected column goes through URLEditHttp.
                if (columnString.ToLower() == "targeturl")
                {
                    if (Editor.IsSkipNull && string.IsNullOrEmpty((string)item[columnString]))
                    {
                        continue;
                    }

                    URLEditResult urlEditResult = URLEditHelper.URLEdit((string)item[columnString], Editor);
                    // A result equal to the current cell counts as no change. For example, a cell
                    // "a?x=1" that edits back to "a?x=1" adds no parameter and leaves the status
                    // list alone.
                    if (!urlEditResult.Result || urlEditResult.NewValue!.Equals((string)item[columnString]))
                    {
                        continue;
                    }

                    // The flag is set before the parameter is added. An exception in the Add or
                    // validation call still lands in the catch, which returns false.
                    IsEdit |= BolM;
                    updateParaArr.Add(column, urlEditResult.NewValue!, false);
                    localStatusModels = ValidCommon.GetLocalStatusModel(SEMSeniorWindowValid.ValidColumn(column, urlEditResult.NewValue!, AccID), localStatusModels, columnString);
                }
                else
                {
                    if (Editor.IsSkipNull && string.IsNullOrEmpty((string)item[columnString]))
                    {
                        continue;
                    }

                    URLEditResult urlEditResult = URLEditHelper.URLEditHttp((string)item[columnString], Editor);
                    // This is the same no-change rule as the targeturl branch, using an ordinal
                    // string comparison of the new and current values.
                    if (!urlEditResult.Result || urlEditResult.NewValue!.Equals((string)item[columnString]))
                    {
                        continue;
                    }

                    IsEdit |= BolM;
                    updateParaArr.Add(column, urlEditResult.NewValue!, false);
                    localStatusModels = ValidCommon.GetLocalStatusModel(SEMSeniorWindowValid.ValidColumn(column, urlEditResult.NewValue!, AccID), localStatusModels, columnString);
                }
            }

            if (!IsEdit)
            {
                return IsEdit;
            }

            LStatus = Prilarix.Common.MyJson.SerializeObject(localStatusModels, "");
            updateParaArr.Add(SEMSeniorWindowEditor.LocalStatus, LStatus, false);
            return IsEdit;
        }
        catch (Exception e)
        {
            AppLogger.Logger.Error("批量图文编辑(以通用表达式编辑)——SEM创意", e);
            return false;
        }
    }

    /// <summary>
    /// Returns the first value of a LocalStatus parameter already queued in para, or else the given
    /// value. Both "-100" and "0" then collapse to an empty string. For example, value "x" with no
    /// LocalStatus queued returns "x", and a queued LocalStatus of "0" returns "".
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SuppressMessage("Style", "IDE0060:移除未使用的参数", Justification = "<挂起>")]
    private static string ReadParameterValue(string value, ParameterArray para)
    {
        string valueNew = value;
        // The local-status parameter, when present, overrides the incoming value.
        Parameter parameter = para.ToArray().Find(p => p.Column == SEMSeniorWindowEditor.LocalStatus)!;
        // List.Find returns null when nothing matches. The null-forgiving operator above only
        // silences the compiler, so this check is still needed.
        if (parameter != null)
        {
            valueNew = parameter.Values[0].ToString()!;
        }

        // Equals is an exact ordinal match, so " 0" or "00" is returned unchanged.
        if ((valueNew.Equals("-100")) || (valueNew.Equals("0")))
        {
            valueNew = string.Empty;
        }
        return valueNew;
    }

    /// <summary>
    /// 定义通配符列表
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static List<SqlColumn> MergeDistinctColumns(List<SqlColumn> aSqlColumns)
    {
        // PendingColumns go in first, so on a shared Column the pending entry wins over the one in
        // aSqlColumns.
        List<SqlColumn> sqlColumns = new();
        sqlColumns.AddRange(PendingColumns);
        foreach (SqlColumn item in aSqlColumns)
        {
            // Entries are compared by their Column, so two different SqlColumn objects for the
            // same column collapse to the first one seen.
            if (sqlColumns.Find(p => p.Column == item.Column) == null)
            {
                sqlColumns.Add(item);
            }
        }

        // Distinct uses SqlColumn's own equality. It is the only step applied to repeats that sit
        // within PendingColumns itself.
        return sqlColumns.Distinct().ToList();
    }

    /// <summary>
    /// 替换通配符
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string GetColumnParameter(string value, ParameterArray para, Column column)
    {
        // Returns the first queued value for the column, or else the given value. Unlike
        // ReadParameterValue, "0" and "-100" are not rewritten. For example, para holding
        // Title1="新" returns "新" for Title1.
        string valueNew = value;
        Parameter parameter = para.ToArray().Find(p => p.Column == column)!;
        if (parameter != null)
        {
            valueNew = parameter.Values[0].ToString()!;
        }

        return valueNew;
    }

    /// <summary>
    /// 批量插入
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void InsertParaRecords(DBIndex dBIndex, ParameterArray wordParams, long AccID, string campaignName, string adsetName, string tagName, long campaignId, long adsetId)
    {
        // A new local id is drawn from the database index id. The same id keys the idea row, its
        // tag and its list entry below, so all three calls must receive it.
        long id = AddMaterialID.GetAddID(dBIndex.ID, ELocalMateriayType.Idea);
        Parameter[] para = SemSeniorWindowCommands.LoadIdeaParameters(dBIndex, AccID, id);
        // The caller's edited parameters come first. Loaded idea parameters fill only the columns
        // not already present. For example, wordParams {Title1} plus loaded {Title1, Targeturl}
        // keeps the caller's Title1 and the loaded Targeturl.
        List<Parameter> parameters1 = wordParams.ToArray().ToList();

        foreach (Parameter para2 in para)
        {
            if (parameters1.Find(p => p.Column == para2.Column) == null)
            {
                parameters1.Add(para2);
            }
        }

        // The insert runs immediately against dBIndex, unlike BuildInsertCommands, which only
        // queues commands.
        SEMSeniorWindowEditor.Insert(parameters1.ToArray()).ExecuteNonQuery(dBIndex);

        // The tag and idea-list rows are written as separate calls after the idea row, using the
        // same campaign and adset ids.
        BTag.InsertTag(dBIndex, id, campaignId, adsetId, ETagType.Add, ELocalMateriayType.SEMSeniorWindow, tagName, StringResources.StringLookup.GetMessage(25322));
        BSEMIdeaList.Insert(dBIndex, id, adsetId, campaignId, campaignName, adsetName, 10129);
    }

    /// <summary>
    /// 批量插入语法处理命令
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void BuildInsertCommands(long AccID, List<Command> sqlCommands, ParameterArray wordParams, DataReaderItem item, string adsetName, string accName, string campaignName)
    {
        // Here the id is drawn from the account id, and the idea parameters are built from the row
        // that was read, not loaded from the database.
        long id = AddMaterialID.GetAddID(AccID, ELocalMateriayType.Idea);
        Parameter[] para = SemSeniorWindowCommands.BuildIdeaParameters(item, id, null, null);
        List<Parameter> parameters1 = wordParams.ToArray().ToList();

        // This is the same merge rule as InsertParaRecords: a column already in wordParams keeps
        // the caller's value.
        foreach (Parameter para2 in para)
        {
            if (parameters1.Find(p => p.Column == para2.Column) == null)
            {
                parameters1.Add(para2);
            }
        }
        // Nothing runs here. Three commands are appended in order (idea insert, tag, idea list)
        // for the caller to execute later.
        sqlCommands.Add(SEMSeniorWindowEditor.Insert(parameters1.ToArray()));
        sqlCommands.Add(SemSeniorWindowCommands.CreateInsertTagCommand(id, item, ETagType.Add, campaignName));
        sqlCommands.Add(BSEMIdeaList.InsertCommand(id, item, adsetName));
    }

    /// <summary>
    /// 智能SEM批量添加
    /// </summary>
    /// <param name="aAccID">账户Id</param>
    /// <param name="aIDs">智能创意Id列表</param>
    /// <param name="urlParam">后缀参数</param>
    /// <param name="aProgress">进度条</param>
    /// <returns>成功条数</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SuppressMessage("Style", "IDE0060:移除未使用的参数", Justification = "<挂起>")]
    public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Prilarix.Common.Progress? aProgress)
    {
        try
        {
            // When the data-link permission check fails, no row is read or changed. The full id
            // count is returned, so the caller counts every id as done.
            bool isP = XLPer.IsOpenDataLink(EPlatform.Huichuan, aAccID);
            if (!isP) return aIDs.Count;
            // Each chunk of at most AppConfig.TaskCount ids becomes one query and one command
            // list.
            List<List<long>> IdsArr = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);

            int count = 0;
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccID);
            foreach (List<long> ids in IdsArr)
            {
                // Cancellation is checked before each chunk and each row. The count so far is
                // returned, and commands still queued for the current chunk are not executed.
                if (aProgress != null && aProgress.IsCancel) return count;
                DataReader dr = BuildEditorStatusQuery(ids).ExecuteDataReader(dBIndex);
                List<Command> sqlCommands = new();
                foreach (DataReaderItem item in dr.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return count;

                    // Rows with an empty Targeturl keep newUrl as "", so the update writes an
                    // empty URL back.
                    string newUrl = "";
                    if (item[SEMSeniorWindowEditor.Targeturl].ToString()!.Length > 0)
                    {
                        // The account id is formatted into the default parameter template.
                        // AddUrlParam places it in the URL according to urlParam.Position.
                        string aXLPara = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                        newUrl = BTag.AddUrlParam(urlParam.Position, (string)item[SEMSeniorWindowEditor.Targeturl], aXLPara);
                    }

                    //修改状态
                    int editTag = (int)item[SEMSeniorWindowEditor.EditorTag];
                    // An EditorTag of 0 becomes 2 before it is written and passed on as the
                    // ETagType. Any other tag is kept as read.
                    if (editTag == 0)
                        editTag = 2;

                    Command update = SEMSeniorWindowEditor.Update(SEMSeniorWindowEditor.Targeturl == newUrl,
                        SEMSeniorWindowEditor.EditorTag == editTag);
                    update.WhereBuilder = SEMSeniorWindowEditor.IdeaId == (string)item[SEMSeniorWindowEditor.IdeaId];

                    //增加同步表记录及首位
                    long localId = (long)item[SEMSeniorWindowEditor.IdeaId];
                    string localStatus = (string)item[SEMSeniorWindowEditor.LocalStatus];
                    // The update command, the row and its current LocalStatus go to IdeaXLPara,
                    // which appends to sqlCommands. CreateInsertTagCommand is passed along as the
                    // tag command builder.
                    BCommandHelper.IdeaXLPara(sqlCommands, update, localId, item, (ETagType)editTag, localStatus, SemSeniorWindowCommands.CreateInsertTagCommand);
                    // count counts rows handled, not commands. One row may queue several commands.
                    Interlocked.Increment(ref count);

                    // When the queue exceeds LargeTaskCount, it is flushed early and cleared so
                    // one chunk cannot build an unbounded list. The last ExCommand argument is
                    // half the queued count; 1001 queued commands pass 500.
                    if (sqlCommands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(dBIndex, sqlCommands, aProgress, DisplayFormat, sqlCommands.Count / 2);
                        sqlCommands.Clear();
                    }
                }
                // Whatever remains for the chunk is flushed after its rows, even when the list is
                // empty.
                BCommandHelper.ExCommand(dBIndex, sqlCommands, aProgress, DisplayFormat, sqlCommands.Count / 2);
            }
            return count;
        }
        catch (Exception e)
        {
            // Any exception returns 0, even though earlier chunks may already have been executed.
            AppLogger.Logger.Error("批量添加小鹿参数——SEM创意", e);
            return 0;
        }
    }

    /// <summary>
    /// 智能SEM批量删除
    /// </summary>
    /// <param name="aAccID">账户Id</param>
    /// <param name="aIDs">智能创意Id列表</param>
    /// <param name="aProgress">进度条</param>
    /// <returns>成功条数</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SuppressMessage("Style", "IDE0060:移除未使用的参数", Justification = "<挂起>")]
    public static int DeletePara(long aAccID, List<long> aIDs, Prilarix.Common.Progress? aProgress)
    {
        try
        {
            bool isP = XLPer.IsOpenDataLink(EPlatform.Huichuan, aAccID);
            // The permission rule is the same as in AddPara: without the data link, every id is
            // reported as done and nothing is touched.
            if (!isP) return aIDs.Count;
            List<List<long>> IdsArr = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);

            int count = 0;
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccID);
            foreach (List<long> ids in IdsArr)
            {
                if (aProgress != null && aProgress.IsCancel) return count;
                DataReader dr = BuildEditorStatusQuery(ids).ExecuteDataReader(dBIndex);
                List<Command> sqlCommands = new();
                foreach (DataReaderItem item in dr.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return count;

                    // GetDelNewUrl yields the URL with the parameter removed. If it matches the
                    // stored URL, the row is counted as a success and no command is queued.
                    string newUrl = DefaultValueConfig.GetDelNewUrl((string)item[SEMSeniorWindowEditor.Targeturl]);
                    if (newUrl.Equals((string)item[SEMSeniorWindowEditor.Targeturl]))
                    {
                        Interlocked.Increment(ref count);
                        continue;
                    }

                    //修改状态
                    int editTag = (int)item[SEMSeniorWindowEditor.EditorTag];
                    // This is the same tag rule as in AddPara: 0 becomes 2 and other values are
                    // kept.
                    if (editTag == 0)
                        editTag = 2;

                    Command update = SEMSeniorWindowEditor.Update(SEMSeniorWindowEditor.Targeturl == newUrl,
                        SEMSeniorWindowEditor.EditorTag == editTag);
                    update.WhereBuilder = SEMSeniorWindowEditor.IdeaId == (string)item[SEMSeniorWindowEditor.IdeaId];

                    //增加同步表记录及首位
                    long localId = (long)item[SEMSeniorWindowEditor.IdeaId];
                    string localStatus = (string)item[SEMSeniorWindowEditor.LocalStatus];
                    // The update and current status go through the same IdeaXLPara path as
                    // AddPara, so both operations produce the same kind of sync and tag records.
                    BCommandHelper.IdeaXLPara(sqlCommands, update, localId, item, (ETagType)editTag, localStatus, SemSeniorWindowCommands.CreateInsertTagCommand);
                    Interlocked.Increment(ref count);

                    // This is the same early-flush threshold as AddPara. The list is cleared after
                    // each flush so commands are not executed twice.
                    if (sqlCommands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(dBIndex, sqlCommands, aProgress, DisplayFormat, sqlCommands.Count / 2);
                        sqlCommands.Clear();
                    }
                }
                // The rest of each chunk is flushed here. Rows skipped as unchanged added nothing
                // to this list.
                BCommandHelper.ExCommand(dBIndex, sqlCommands, aProgress, DisplayFormat, sqlCommands.Count / 2);
            }
            return count;
        }
        catch (Exception e)
        {
            AppLogger.Logger.Error("批量添加小鹿参数——SEM创意", e);
            return 0;
        }
    }
}
