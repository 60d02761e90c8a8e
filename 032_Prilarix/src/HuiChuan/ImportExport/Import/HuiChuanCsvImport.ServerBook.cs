/*
 * Turns one parsed CSV row into queued database commands for three kinds of SEM server creative:
 * the server book main card, the sub-chain card and the nebula banner. Each Import method resolves
 * the parent group and plan by name, maps the row into a column dictionary, may rewrite the target
 * URL, pads the dictionary to the type's full column list, and stores the validator's verdict in
 * LocalStatus. It then hands off to an Insert or Update helper, depending on the import setting.
 * The helpers build their commands and pass them as one list to EnqueueCommands. Every method
 * catches exceptions and reports them as a failed ImportResult tied to the row's Line. Shared
 * state read here is accountId, selectResult, Kd6juigKNv and perUrlSuffix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.HuiChuan.Bll;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    /// <summary>
    /// 汇川 CSV 导入
    /// </summary>
    public partial class HuiChuanCsvImport
    {
        #region 导入SEM服务器图书主卡
        /// <summary>
        /// Entry point for a server book main card row. The result starts as false, so the early
        /// exits for an empty package or unresolved parents report failure. Once MapPackageToRecord
        /// succeeds, its result becomes the return value unless an Insert or Update helper replaces
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportSEMSeniorServerBook(ImportPackageModel package)//SEM服务器图书主卡
        {
            ImportResult finalResult = new ImportResult();
            finalResult.Result = false;
            try
            {
                //通过名称查对应长整型Id
                if (package.Package == null || package.Package.Count == 0)
                {
                    // A null or empty package gives nothing to map; this failure carries no
                    // Message, unlike the catch path.
                    return finalResult;
                }
                // BuildParentKeys looks up the parent group and plan by name and also fetches the
                // plan's EditorTag so it can be read below. The helpers read GroupEditor.GroupId
                // and PlanEditor.PlanId from this map with the indexer, so a missing key throws
                // and ends in the catch.
                Dictionary<Column, object> dicParent = BuildParentKeys(package.ParentGroupName, package.ParentPlanName, null, new List<Column> { Prilarix.Data.V3.HuiChuan.PlanEditor.EditorTag });
                if (dicParent == null)
                {
                    // A null map means the parents could not be resolved, so the row fails before
                    // any column mapping is done.
                    return finalResult;
                }
                long parentPlanId = MyConvert.ToLong(dicParent[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId], 0);


                Dictionary<Column, object> dic = new Dictionary<Column, object>();

                // MapPackageToRecord fills dic from the row's cells through its out parameter, so
                // the empty dictionary created above is replaced. A failed mapping is returned
                // unchanged so its message reaches the caller.
                finalResult = MapPackageToRecord(package, out dic);
                if (!finalResult.Result)
                {
                    return finalResult;
                }
                object targeturl;
                // The URL rewrite runs only when the row carried a Targeturl cell and Kd6juigKNv
                // is true. The output of GetDelNewUrl is fed into GetAddPerUrl together with
                // perUrlSuffix, and the final string overwrites the cell.
                if (dic.TryGetValue(Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Targeturl, out targeturl))
                {
                    if (true == Kd6juigKNv)
                    {
                        string url = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(targeturl));
                        url = CsvImportHelper.GetAddPerUrl(url, perUrlSuffix);
                        dic[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Targeturl] = url;
                    }
                }
                // Every column in the type's list gets a key, with null for cells the CSV left
                // out. The validator and the parameter builders therefore see the full set, and
                // later indexer reads of listed columns find a key instead of throwing.
                foreach (var vailcol in ImportColumnSource.SEMSeniorServerBookAllColumns)//统一做补全
                {
                    if (!dic.ContainsKey(vailcol))
                    {
                        dic[vailcol] = null;
                    }
                }
                // ValidColumns checks the padded row for this account and returns a status string.
                // The row is not rejected on a bad status; the string is stored in LocalStatus, so
                // the record is still written and carries its validation outcome.
                string valResult = SEMSeniorServerBookValid.ValidColumns(dic, accountId);

                dic[SEMSeniorServerBookEditor.LocalStatus] = valResult;

                long ideaId = 0;
                DataReaderItem? editor = null;
                object objTag;
                if ((dicParent.TryGetValue(PlanEditor.EditorTag, out objTag)) && (1 == MyConvert.ToInt(objTag, 0)))
                {
                    editor = null;
                }
                else
                {
                    editor = null;
                }
                // Which helper runs depends on whether an existing record is held in editor and on
                // the ImportOpt setting: Insert and Cover create, Update and Cover change. For
                // example, with ImportOpt set to Update and no existing record, neither helper is
                // called. The method then returns the successful mapping result, so the row counts
                // as success with nothing queued.
                if (!editor.HasValue)//创建
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.Cover)
                    {
                        finalResult = InsertSEMSeniorServerBook(package, dic, ideaId, dicParent);
                    }
                }
                if (editor.HasValue)//更新
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.Cover)
                    {
                        finalResult = UpdateSEMSeniorServerBook(package, dic, editor.Value, dicParent);
                    }
                }
                // This is the helper's result, or the mapping result when no helper ran.
                return finalResult;
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing parent key or a failed conversion, is logged
                // and turned into a failed result. Its message is built from the row's Line and
                // the exception text, so the exception does not propagate to the caller.
                Diagnostics.AppLogger.Logger.Error(ex);
                finalResult.Result = false;
                finalResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return finalResult;
            }
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="package"></param>
        /// <param name="dic"></param>
        /// <param name="editor"></param>
        /// <param name="dicParent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateSEMSeniorServerBook(ImportPackageModel package, Dictionary<Column, object> dic, DataReaderItem editor, Dictionary<Column, object> dicParent)//图书
        {
            // Starts as success, so an update that finds nothing to change still reports success.
            ImportResult finalResult = new ImportResult();
            finalResult.Result = true;
            try
            {
                // GetLocalError combines the stored LocalStatus of the existing record with the
                // status the validator just produced. The combined value is written back into dic
                // first, so GetUpdateParameter, which is also given the LocalStatus column, sees
                // the merged value.
                string localStatus = CsvImportHelper.GetLocalError(MyConvert.ToString(editor[SEMSeniorServerBookEditor.LocalStatus]), MyConvert.ToString(dic[SEMSeniorServerBookEditor.LocalStatus]));
                dic[SEMSeniorServerBookEditor.LocalStatus] = localStatus;
                // GetUpdateParameter builds the SET parameters from the new values, the existing
                // record and the package. A null or empty result returns success with no command
                // queued.
                ParameterArray pmArray = CsvImportHelper.GetUpdateParameter(dic, SEMSeniorServerBookEditor.LocalStatus, package, editor);

                //获取要执行的语句
                if (pmArray == null || pmArray.Count == 0)
                {
                    return finalResult;
                }
                // A stored EditorTag of 0 is moved to 2 and, further down, also gets an Update tag
                // entry; any nonzero tag is kept, and only the field update is queued. For
                // example, a stored tag of 0 yields two commands, while a stored tag of 1 yields
                // one. The (int) cast throws if the stored value is not a boxed int, and the catch
                // turns that into a failure.
                if ((int)editor[SEMSeniorServerBookEditor.EditorTag] == 0)
                {
                    pmArray.Add(SEMSeniorServerBookEditor.EditorTag, 2, false);
                }
                // Group and plan ids fall back to 0 when the stored values cannot be converted; in
                // this method they feed only the tag entry.
                long groupId = MyConvert.ToLong(dicParent[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(dicParent[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId], 0L);
                List<Command> cmds = new List<Command>();
                // The update's condition matches on the existing record's IdeaId, read from the
                // same record that supplied the old LocalStatus and EditorTag.
                cmds.Add(SEMSeniorServerBookEditor.Update(pmArray.ToArray(), SEMSeniorServerBookEditor.IdeaId == (string)editor[SEMSeniorServerBookEditor.IdeaId]));
                if ((int)editor[SEMSeniorServerBookEditor.EditorTag] == 0)
                {
                    cmds.Add(BTag.InsertTagCommand(CommandFactories2.SemBookCommands.BuildTagParameters((long)editor[SEMSeniorServerBookEditor.IdeaId], planId, groupId, ETagType.Update, localStatus, 0L)));
                }


                // The record update comes first in the list and the tag entry, when present,
                // follows it.
                EnqueueCommands(cmds);
                return finalResult;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                finalResult.Result = false;
                finalResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return finalResult;
            }
        }
        /// <summary>
        /// 插入语句  通用方法
        /// </summary>
        /// <param name="package"></param>
        /// <param name="dic"></param>
        /// <param name="ideaId"></param>
        /// <param name="dicParent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertSEMSeniorServerBook(ImportPackageModel package, Dictionary<Column, object> dic, long ideaId, Dictionary<Column, object> dicParent)//图书
        {
            // Reports success unless an exception is thrown; the validator status stored in
            // LocalStatus does not stop the insert.
            ImportResult finalResult = new ImportResult();
            finalResult.Result = true;
            try
            { //填充插入必要列 ShowMode
                // ShowMode and Pause default to 1 only when their key is absent. The check is on
                // the key, not the value, so a key that is present with a null value keeps the
                // null.
                if (!dic.ContainsKey(Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.ShowMode))
                {
                    dic[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.ShowMode] = 1;
                }
                if (!dic.ContainsKey(Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Pause))
                {
                    dic[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Pause] = 1;
                }
                // A new id is drawn from AddMaterialID for this account. It becomes the record's
                // IdeaId and is also the key that the idea list and tag entries below use.
                long addId = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                dic[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.IdeaId] = addId;
                // New records get EditorTag 1, unlike the 2 the update path sets on records that
                // held 0. State is taken from BTag.GetEffectStatus for the SEMIdea type.
                dic[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.EditorTag] = 1;
                dic[Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> cmds = new List<Command>();
                // GetParameter turns the whole dictionary, including the null-padded columns and
                // the generated fields, into insert parameters.
                Prilarix.Data.V3.ParameterArray pmeters = CsvImportHelper.GetParameter(dic);
                cmds.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor.Insert(pmeters.ToArray()));

                long groupId = MyConvert.ToLong(dicParent[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(dicParent[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId], 0L);
                // Three commands are built in order, all sharing addId, groupId and planId: the
                // record insert, an SEM idea list entry with the title, an empty string and a
                // per-type numeric code, and an Add tag carrying the record's LocalStatus. The
                // dic[Title] read throws if Title has no key, and the catch handles that.
                cmds.Add(BSEMIdeaList.InsertCommand(addId, groupId, planId, MyConvert.ToString(dic[SEMSeniorServerBookEditor.Title]), "", 10118));
                cmds.Add(BTag.InsertTagCommand(BTag.GetParameter(addId, groupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorServerBook, MyConvert.ToString(dic[SEMSeniorServerBookEditor.LocalStatus]), "")));
                // The three commands are handed over together, with the record insert ahead of the
                // list and tag entries.
                EnqueueCommands(cmds);
                return finalResult;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                finalResult.Result = false;
                finalResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return finalResult;
            }
        }
        #endregion

        #region 导入SEM服务器子链卡片
        /// <summary>
        /// Same flow as the server book import, but it uses the sub-chain card's editor columns,
        /// column list, validator and helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportSEMSeniorCardSubChain(ImportPackageModel package)//SEM服务器子链卡片
        {
            ImportResult finalResult = new ImportResult();
            finalResult.Result = false;
            try
            {
                //通过名称查对应长整型Id
                if (package.Package == null || package.Package.Count == 0)
                {
                    return finalResult;
                }
                Dictionary<Column, object> dicParent = BuildParentKeys(package.ParentGroupName, package.ParentPlanName, null, new List<Column> { Prilarix.Data.V3.HuiChuan.PlanEditor.EditorTag });
                if (dicParent == null)
                {
                    return finalResult;
                }
                long parentPlanId = MyConvert.ToLong(dicParent[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId], 0);


                Dictionary<Column, object> dic = new Dictionary<Column, object>();

                finalResult = MapPackageToRecord(package, out dic);
                if (!finalResult.Result)
                {
                    return finalResult;
                }
                object targeturl;
                // As for books, the rewrite touches only a Targeturl cell that the row actually
                // supplied.
                if (dic.TryGetValue(Prilarix.Data.V3.HuiChuan.SEMSeniorCardSubChainEditor.Targeturl, out targeturl))
                {
                    if (true == Kd6juigKNv)
                    {
                        string url = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(targeturl));
                        url = CsvImportHelper.GetAddPerUrl(url, perUrlSuffix);
                        dic[Prilarix.Data.V3.HuiChuan.SEMSeniorCardSubChainEditor.Targeturl] = url;
                    }
                }
                foreach (var vailcol in ImportColumnSource.SEMSeniorCardSubChainAllColumns)//统一做补全
                {
                    if (!dic.ContainsKey(vailcol))
                    {
                        dic[vailcol] = null;
                    }
                }
                // The sub-chain validator's string goes into LocalStatus, and the row continues
                // regardless of its content.
                string valResult = SEMSeniorCardSubChainValid.ValidColumns(dic, accountId);

                dic[SEMSeniorCardSubChainEditor.LocalStatus] = valResult;

                long ideaId = 0;
                DataReaderItem? editor = null;
                object objTag;
                if ((dicParent.TryGetValue(PlanEditor.EditorTag, out objTag)) && (1 == MyConvert.ToInt(objTag, 0)))
                {
                    editor = null;
                }
                else
                {
                    editor = null;
                }
                // Insert and Cover send a new sub-chain row to InsertSEMSeniorCardSubChain; under
                // Update alone, this path queues nothing and returns the mapping result.
                if (!editor.HasValue)//创建
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.Cover)
                    {
                        finalResult = InsertSEMSeniorCardSubChain(package, dic, ideaId, dicParent);
                    }
                }
                if (editor.HasValue)//更新
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.Cover)
                    {
                        finalResult = UpdateSEMSeniorCardSubChain(package, dic, editor.Value, dicParent);
                    }
                }
                return finalResult;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                finalResult.Result = false;
                finalResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return finalResult;
            }
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="package"></param>
        /// <param name="dic"></param>
        /// <param name="editor"></param>
        /// <param name="dicParent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateSEMSeniorCardSubChain(ImportPackageModel package, Dictionary<Column, object> dic, DataReaderItem editor, Dictionary<Column, object> dicParent)//子
        {
            // Mirrors the book update: the merged LocalStatus, the 0-to-2 EditorTag change and the
            // tag entry follow the same rules.
            ImportResult finalResult = new ImportResult();
            finalResult.Result = true;
            try
            {
                // The merge must happen before GetUpdateParameter so the combined status is part
                // of what it compares and sets.
                string localStatus = CsvImportHelper.GetLocalError(MyConvert.ToString(editor[SEMSeniorCardSubChainEditor.LocalStatus]), MyConvert.ToString(dic[SEMSeniorCardSubChainEditor.LocalStatus]));
                dic[SEMSeniorCardSubChainEditor.LocalStatus] = localStatus;
                ParameterArray pmArray = CsvImportHelper.GetUpdateParameter(dic, SEMSeniorCardSubChainEditor.LocalStatus, package, editor);

                //获取要执行的语句
                if (pmArray == null || pmArray.Count == 0)
                {
                    return finalResult;
                }
                // Records whose stored tag is 0 are moved to 2 here, and the matching Update tag
                // is added after the update command.
                if ((int)editor[SEMSeniorCardSubChainEditor.EditorTag] == 0)
                {
                    pmArray.Add(SEMSeniorCardSubChainEditor.EditorTag, 2, false);
                }
                long groupId = MyConvert.ToLong(dicParent[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(dicParent[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId], 0L);
                List<Command> cmds = new List<Command>();
                cmds.Add(SEMSeniorCardSubChainEditor.Update(pmArray.ToArray(), SEMSeniorCardSubChainEditor.IdeaId == (string)editor[SEMSeniorCardSubChainEditor.IdeaId]));
                if ((int)editor[SEMSeniorCardSubChainEditor.EditorTag] == 0)
                {
                    // The tag parameters for this type come from
                    // SemCardSync.CardSubChainQueries.BuildTagValues, given the record's IdeaId,
                    // plan, group, Update type, merged status and 0.
                    cmds.Add(BTag.InsertTagCommand(SemCardSync.CardSubChainQueries.BuildTagValues((long)editor[SEMSeniorCardSubChainEditor.IdeaId], planId, groupId, ETagType.Update, localStatus, 0L)));
                }


                EnqueueCommands(cmds);
                return finalResult;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                finalResult.Result = false;
                finalResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return finalResult;
            }
        }
        /// <summary>
        /// 插入语句  通用方法
        /// </summary>
        /// <param name="package"></param>
        /// <param name="dic"></param>
        /// <param name="ideaId"></param>
        /// <param name="dicParent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertSEMSeniorCardSubChain(ImportPackageModel package, Dictionary<Column, object> dic, long ideaId, Dictionary<Column, object> dicParent)//子
        {
            // Same insert steps as for books; only the editor columns, the idea list code and the
            // tag's material type differ.
            ImportResult finalResult = new ImportResult();
            finalResult.Result = true;
            try
            { //填充插入必要列 ShowMode
                if (!dic.ContainsKey(Prilarix.Data.V3.HuiChuan.SEMSeniorCardSubChainEditor.ShowMode))
                {
                    dic[Prilarix.Data.V3.HuiChuan.SEMSeniorCardSubChainEditor.ShowMode] = 1;
                }
                if (!dic.ContainsKey(Prilarix.Data.V3.HuiChuan.SEMSeniorCardSubChainEditor.Pause))
                {
                    dic[Prilarix.Data.V3.HuiChuan.SEMSeniorCardSubChainEditor.Pause] = 1;
                }
                // The id is drawn with ELocalMateriayType.Idea and State is derived from the
                // SEMIdea type, exactly as for books.
                long addId = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                dic[Prilarix.Data.V3.HuiChuan.SEMSeniorCardSubChainEditor.IdeaId] = addId;
                dic[Prilarix.Data.V3.HuiChuan.SEMSeniorCardSubChainEditor.EditorTag] = 1;
                dic[Prilarix.Data.V3.HuiChuan.SEMSeniorCardSubChainEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> cmds = new List<Command>();
                Prilarix.Data.V3.ParameterArray pmeters = CsvImportHelper.GetParameter(dic);
                cmds.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorCardSubChainEditor.Insert(pmeters.ToArray()));

                long groupId = MyConvert.ToLong(dicParent[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(dicParent[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId], 0L);
                // The idea list code here differs from the book's, and the tag is recorded as
                // ELocalMateriayType.SEMSeniorCardSubChain.
                cmds.Add(BSEMIdeaList.InsertCommand(addId, groupId, planId, MyConvert.ToString(dic[SEMSeniorCardSubChainEditor.Title]), "", 10148));
                cmds.Add(BTag.InsertTagCommand(BTag.GetParameter(addId, groupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorCardSubChain, MyConvert.ToString(dic[SEMSeniorCardSubChainEditor.LocalStatus]), "")));
                EnqueueCommands(cmds);
                return finalResult;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                finalResult.Result = false;
                finalResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return finalResult;
            }
        }
        #endregion

        #region 导入SEM服务器星云BANNER
        /// <summary>
        /// Same flow as the other two imports, using the nebula banner's columns and validator; its
        /// create path calls InsertIdeaRecord with the same four arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportSEMSeniorNebulaBanner(ImportPackageModel package)//SEM服务器星云BANNER
        {
            ImportResult finalResult = new ImportResult();
            finalResult.Result = false;
            try
            {
                //通过名称查对应长整型Id
                if (package.Package == null || package.Package.Count == 0)
                {
                    return finalResult;
                }
                Dictionary<Column, object> dicParent = BuildParentKeys(package.ParentGroupName, package.ParentPlanName, null, new List<Column> { Prilarix.Data.V3.HuiChuan.PlanEditor.EditorTag });
                if (dicParent == null)
                {
                    return finalResult;
                }
                long parentPlanId = MyConvert.ToLong(dicParent[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId], 0);


                Dictionary<Column, object> dic = new Dictionary<Column, object>();

                finalResult = MapPackageToRecord(package, out dic);
                if (!finalResult.Result)
                {
                    return finalResult;
                }
                object targeturl;
                // Only a Targeturl cell supplied by the row is rewritten, and only when Kd6juigKNv
                // is true.
                if (dic.TryGetValue(Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.Targeturl, out targeturl))
                {
                    if (true == Kd6juigKNv)
                    {
                        string url = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(targeturl));
                        url = CsvImportHelper.GetAddPerUrl(url, perUrlSuffix);
                        dic[Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor.Targeturl] = url;
                    }
                }
                // Padding with the banner's full column list lets the validator and
                // InsertIdeaRecord rely on every listed key being present.
                foreach (var vailcol in ImportColumnSource.SEMSeniorNebulaBannerAllColumns)//统一做补全
                {
                    if (!dic.ContainsKey(vailcol))
                    {
                        dic[vailcol] = null;
                    }
                }
                // The banner validator's verdict is stored, not enforced, so the record is written
                // either way.
                string valResult = SEMSeniorNebulaBannerValid.ValidColumns(dic, accountId);

                dic[SEMSeniorNebulaBannerEditor.LocalStatus] = valResult;

                long ideaId = 0;
                DataReaderItem? editor = null;
                object objTag;
                if ((dicParent.TryGetValue(PlanEditor.EditorTag, out objTag)) && (1 == MyConvert.ToInt(objTag, 0)))
                {
                    editor = null;
                }
                else
                {
                    editor = null;
                }
                // Insert and Cover create the banner; under Update alone with no existing record,
                // the successful mapping result is returned and nothing is queued.
                if (!editor.HasValue)//创建
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.Cover)
                    {
                        finalResult = InsertIdeaRecord(package, dic, ideaId, dicParent);
                    }
                }
                if (editor.HasValue)//更新
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.Cover)
                    {
                        finalResult = UpdateSEMSeniorNebulaBanner(package, dic, editor.Value, dicParent);
                    }
                }
                return finalResult;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                finalResult.Result = false;
                finalResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return finalResult;
            }
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="package"></param>
        /// <param name="dic"></param>
        /// <param name="editor"></param>
        /// <param name="dicParent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateSEMSeniorNebulaBanner(ImportPackageModel package, Dictionary<Column, object> dic, DataReaderItem editor, Dictionary<Column, object> dicParent)//星云
        {
            // Follows the same update rules as the other two types, with the banner's editor
            // columns.
            ImportResult finalResult = new ImportResult();
            finalResult.Result = true;
            try
            {
                // The stored and new statuses are merged and written back before the parameters
                // are built, so the update carries the combined status.
                string localStatus = CsvImportHelper.GetLocalError(MyConvert.ToString(editor[SEMSeniorNebulaBannerEditor.LocalStatus]), MyConvert.ToString(dic[SEMSeniorNebulaBannerEditor.LocalStatus]));
                dic[SEMSeniorNebulaBannerEditor.LocalStatus] = localStatus;
                ParameterArray pmArray = CsvImportHelper.GetUpdateParameter(dic, SEMSeniorNebulaBannerEditor.LocalStatus, package, editor);

                //获取要执行的语句
                if (pmArray == null || pmArray.Count == 0)
                {
                    return finalResult;
                }
                // A banner whose stored tag is 0 is set to 2 and later gets an Update tag entry; a
                // nonzero tag leaves only the field update.
                if ((int)editor[SEMSeniorNebulaBannerEditor.EditorTag] == 0)
                {
                    pmArray.Add(SEMSeniorNebulaBannerEditor.EditorTag, 2, false);
                }
                long groupId = MyConvert.ToLong(dicParent[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(dicParent[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId], 0L);
                List<Command> cmds = new List<Command>();
                cmds.Add(SEMSeniorNebulaBannerEditor.Update(pmArray.ToArray(), SEMSeniorNebulaBannerEditor.IdeaId == (string)editor[SEMSeniorNebulaBannerEditor.IdeaId]));
                if ((int)editor[SEMSeniorNebulaBannerEditor.EditorTag] == 0)
                {
                    // Tag parameters for banners come from
                    // SemBannerData.SemBannerRepository.BuildTagParameters, given the same
                    // arguments as the other types.
                    cmds.Add(BTag.InsertTagCommand(SemBannerData.SemBannerRepository.BuildTagParameters((long)editor[SEMSeniorNebulaBannerEditor.IdeaId], planId, groupId, ETagType.Update, localStatus, 0L)));
                }


                // The banner update and its optional tag entry are queued together, with the
                // update first.
                EnqueueCommands(cmds);
                return finalResult;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                finalResult.Result = false;
                finalResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return finalResult;
            }
        }
        #endregion
    }
}
