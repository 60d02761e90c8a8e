/*
 * Turns parsed CSV import rows into column-to-value dictionaries and database commands, and holds
 * the shared helpers the rest of the import class calls. MapPackageToRecord converts one row's
 * cells into a dictionary, DetectMaterialType decides from the raw record which material kind a
 * row holds, and the Apply*Defaults methods fill missing required columns before insertion.
 * InsertIdeaRecord turns one prepared dictionary into three commands passed to EnqueueCommands
 * together. Cross-row lookups use recordsByKey and groupPlanCache, each locked on itself, while
 * log, progress and queue throttling all coordinate through the progress object.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using CsvHelper;
using Diagnostics;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using EShowMode = Prilarix.HuiChuan.Common.EShowMode;
using Auth = QuaveNor.Auth;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Ellanix;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    public partial class HuiChuanCsvImport
    {
        //<summary>
        //添加
        //</summary>
        //<param name="paramList"></param>
        //<returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertIdeaRecord(ImportPackageModel package, Dictionary<Column, object> paramList, long materialId, Dictionary<Column, object> groupList)
        {
            // The result starts as success; any exception below flips it to false with a
            // line-tagged message, so the caller receives a result rather than an exception.
            var result = new ImportResult() { Result = true };
            try
            {
                //生成器状态
                if (!paramList.ContainsKey(SEMSeniorNebulaBannerEditor.ShowMode))
                {
                    // Defaults are written only when the key is absent, so values already mapped
                    // from the CSV row win over them.
                    paramList[SEMSeniorNebulaBannerEditor.ShowMode] = 1;
                }

                //暂停状态
                if (!paramList.ContainsKey(SEMSeniorNebulaBannerEditor.Pause))
                {
                    paramList[SEMSeniorNebulaBannerEditor.Pause] = 1;
                }

                //创意ID
                var ideaId = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                // A freshly allocated id replaces any IdeaId the row carried, and the same id is
                // used in all three commands below so they refer to one record; EditorTag and
                // State are likewise set unconditionally.
                paramList[SEMSeniorNebulaBannerEditor.IdeaId] = ideaId;
                paramList[SEMSeniorNebulaBannerEditor.EditorTag] = 1;
                paramList[SEMSeniorNebulaBannerEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);

                // Commands are only collected here; nothing reaches storage until the whole list
                // is handed over in one call.
                var msCommand = new List<Command>();

                //插入
                ParameterArray param = CsvImportHelper.GetParameter(paramList);
                // The insert is built from paramList as it stands now, so every default must be
                // added above this line; keys added later would not be part of the insert.
                msCommand.Add(SEMSeniorNebulaBannerEditor.Insert(param.ToArray()));

                // groupList must hold both GroupId and PlanId; a missing key throws
                // KeyNotFoundException, which the catch turns into a failed result for this line.
                var groupId = MyConvert.ToLong(groupList[GroupEditor.GroupId], 0);
                var planId = MyConvert.ToLong(groupList[PlanEditor.PlanId], 0);
                // Reading Title by indexer also throws when the row had no title column, ending in
                // the same failed result.
                msCommand.Add(BSEMIdeaList.InsertCommand(ideaId, groupId, planId, MyConvert.ToString(paramList[SEMSeniorNebulaBannerEditor.Title]), "", 10117));
                //生成器默认标签(编辑状态)
                msCommand.Add(BTag.InsertTagCommand(BTag.GetParameter(ideaId, groupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorNebulaBanner, MyConvert.ToString(paramList[SEMSeniorNebulaBannerEditor.LocalStatus]), "")));

                // The commands keep their order: the idea insert, then the idea list entry, then
                // the default tag.
                EnqueueCommands(msCommand);

                return result;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, while the returned message carries only the
                // CSV line number and the exception text.
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }
        }

        //<summary>
        //验证检查参数
        //</summary>
        //<param name="paramList">参数集合</param>
        //<returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult MapPackageToRecord(ImportPackageModel package, out Dictionary<Column, object> paramList)
        {
            // paramList is assigned before the try, so the out parameter is always a dictionary,
            // partly filled when the method returns early on a bad cell.
            var result = new ImportResult() { Result = true };
            paramList = new Dictionary<Column, object>();
            try
            {
                foreach (var pData in package.Package)
                {
                    // Only the header is lowercased; it is then compared for exact equality with
                    // each looked-up string.
                    string header = pData.Column.Name.ToLower();
                    // The guarded cases are tried top to bottom and the first true guard wins; a
                    // header matching none falls to default and keeps its raw text.
                    switch (header)
                    {
                        case var _ when header == StringResources.StringLookup.GetMessage(4434):
                            // The normalized text is written back into pData.Data too, so the
                            // package itself is changed, not only the dictionary.
                            pData.Data = CsvImportHelper.HeadIsEmpty(pData.Data);
                            paramList[pData.Column.Column] = pData.Data;
                            break;
                        case var _ when header == StringResources.StringLookup.GetMessage(4486):
                            paramList[pData.Column.Column] = pData.Data;
                            break;
                        case var _ when header == StringResources.StringLookup.GetMessage(25744):
                            EPause value;
                            // A value that cannot be parsed stops mapping at once; cells after it
                            // are not copied, and the message is the column title followed by a
                            // looked-up text.
                            if (csvHelper.TryParsePause(pData.Data, out value))
                            {
                                paramList[pData.Column.Column] = (int)value;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = pData.Column.Title + StringResources.StringLookup.GetMessage(31942);
                                return result;
                            }
                            break;
                        case var _ when header == StringResources.StringLookup.GetMessage(3716):
                            string url = pData.Data;
                            // HttpCheck receives the URL by ref, so whatever it rewrites is the
                            // value stored.
                            CsvImportHelper.HttpCheck(ref url);
                            paramList[pData.Column.Column] = url;
                            break;
                        case var _ when header == StringResources.StringLookup.GetMessage(4506):
                            paramList[pData.Column.Column] = pData.Data;
                            break;
                        case var _ when header == StringResources.StringLookup.GetMessage(25922):
                            EShowMode showModeValue;
                            if (csvHelper.TryParseShowMode(pData.Data, out showModeValue))
                            {
                                paramList[pData.Column.Column] = (int)showModeValue;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = pData.Column.Title + StringResources.StringLookup.GetMessage(31942);
                                return result;
                            }
                            break;
                        case var _ when header == StringResources.StringLookup.GetMessage(8436):
                        case var _ when header == StringResources.StringLookup.GetMessage(6612):
                        case var _ when header == StringResources.StringLookup.GetMessage(7628):
                        case var _ when header == StringResources.StringLookup.GetMessage(1934):
                        case var _ when header == StringResources.StringLookup.GetMessage(1952):
                        case var _ when header == StringResources.StringLookup.GetMessage(1970):
                        case var _ when header == StringResources.StringLookup.GetMessage(1988):
                        case var _ when header == StringResources.StringLookup.GetMessage(2006):
                        case var _ when header == StringResources.StringLookup.GetMessage(2024):
                            // All nine headers above share this image handling.
                            string imageValue = pData.Data;
                            //生成器高级版自定义图片粘贴
                            if (imageValue.StartsWith(StringResources.StringLookup.GetMessage(4390)) || imageValue.StartsWith(StringResources.StringLookup.GetMessage(4372)))
                            {
                                // A value is kept verbatim only when it starts with one of the two
                                // prefixes and also contains the account id text; a prefixed value
                                // for another account, or any other value, goes through
                                // ResolveImageFilePath.
                                if (imageValue.Contains(accountId.ToString().Trim()))
                                {
                                    paramList[pData.Column.Column] = imageValue;
                                    // continue moves to the next cell; since nothing follows the
                                    // switch inside the loop, it has the same effect as break.
                                    continue;
                                }
                            }

                            var value1 = ResolveImageFilePath(imageValue);
                            paramList[pData.Column.Column] = value1;
                            break;

                        case var _ when header == StringResources.StringLookup.GetMessage(3644):
                            paramList[pData.Column.Column] = pData.Data;
                            // This header produces two entries: the raw value under its own column
                            // and the GetPhoneLibRelation result under the PhoneLibRelation
                            // column.
                            var relation = GetPhoneLibRelation(pData.Data);
                            paramList[SEMSeniorIndustrySeniorEditor.PhoneLibRelation] = relation;
                            break;

                        default:
                            paramList[pData.Column.Column] = pData.Data;
                            break;
                    }
                }
                // If two cells map to the same column, the later one overwrites the earlier.
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }
        }

        //<summary>
        //返回目标值
        //</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetObjectiveLabel(int value)
        {
            // Any int other than the WebSite and Product values, including ones with no enum
            // member, yields the third text, the same lookup ApplyPlanDefaults passes when
            // building default targetings.
            switch ((EObjectiveType)value)
            {
                case EObjectiveType.WebSite:
                    return StringResources.StringLookup.GetMessage(32110);

                case EObjectiveType.Product:
                    return StringResources.StringLookup.GetMessage(32120);

                default:
                    return StringResources.StringLookup.GetMessage(32130);
            }
        }

        //<summary>
        //日志
        //</summary>
        //<param name="attribute"></param>
        //<param name="log"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteLogLine(string attribute, List<string> logs)
        {
            // The lock serializes both the log write and the Tag counter, since import workers
            // call this concurrently.
            lock (progress)
            {
                if (logs == null)
                {
                    // With null input a new list is made, so the written entry holds just the
                    // attribute and the account name.
                    logs = new List<string>();
                }
                // The caller's list is changed in place: for ["a", "b"] it becomes [attribute,
                // accountName, "a", "b"] before being written.
                logs.Insert(0, attribute);
                logs.Insert(1, accountName);
                progress.WriteLog(logs.ToArray());

                // Tag is read back as an int with 0 as the default argument, incremented and
                // stored again while the lock is still held, so it counts the log lines written.
                var tag = MyConvert.ToInt(progress.Tag, 0);
                Interlocked.Increment(ref tag);
                progress.Tag = tag;
            }
        }

        //<summary>
        //写文件锁
        //</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FlushProgressCount()
        {
            // Each call adds one to pendingTaskCount atomically before any lock is taken.
            Interlocked.Increment(ref pendingTaskCount);
            lock (progress)
            {
                //未达到批量数量不更新
                if (pendingTaskCount < AppConfig.LargeTaskCount)
                {
                    // Below the threshold the progress object is left untouched, so the visible
                    // value moves in batches.
                    return;
                }

                // With a threshold of 100, the hundredth call adds 100 to progress.Value, sets it,
                // and resets the pending count to zero.
                var count = MyConvert.ToInt(progress.Value, 0);
                count += pendingTaskCount;
                //进度条
                progress.SetValue(count);
                pendingTaskCount = 0;
            }
        }

        //<summary>
        //缓存操作
        //</summary>
        //<param name="importPackage"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnqueuePackage(ImportPackageModel importPackage)
        {
            // With no queue the package is dropped silently.
            if (packageQueue != null)
            {
                if (packageQueue.Count > AppConfig.QueueMaxCount)
                {
                    // The calling thread waits here, sleeping 1 ms per round, until the queue
                    // shrinks to at most QueueMaxCount or the import is cancelled; this is what
                    // keeps readers from outrunning workers.
                    while (true)
                    {
                        if (progress.IsCancel || packageQueue.Count <= AppConfig.QueueMaxCount)
                        {
                            break;
                        }

                        Thread.Sleep(1);
                    }
                }
                // Cancellation is checked again after the wait, so a cancelled import adds nothing
                // more.
                if (progress.IsCancel)
                {
                    return;
                }
                packageQueue.Add(importPackage);
            }
        }

        //<summary>
        //获取数据类型
        //</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ELocalMateriayType DetectMaterialType(CsvReader reader)
        {
            try
            {
                // A type found from the raw record takes priority; the column checks below run
                // only when it returns 0.
                var type = GetMaterialTypeByName(reader.Parser.RawRecord);
                if (type != 0)
                {
                    return type;
                }

                //创意物料判断
                var materialType = ELocalMateriayType.SEMIdea;
                int titleIndex;
                // columnIndexesByType maps a material type to column names to index entries; both
                // keys are checked first, so a file without that column skips the test rather than
                // throwing.
                if (columnIndexesByType.ContainsKey(materialType) && columnIndexesByType[materialType].ContainsKey(SEMIdeaEditor.Title.Name))
                {
                    titleIndex = columnIndexesByType[materialType][SEMIdeaEditor.Title.Name].Index;
                    var title = reader.GetField<string>(titleIndex);
                    if (!string.IsNullOrEmpty(title))
                    {
                        // Order decides ties: a row with both a keyword and a plan name filled is
                        // reported as Keyword, because the keyword test runs first.
                        return ELocalMateriayType.SEMIdea;
                    }
                }

                //关键词判断
                materialType = ELocalMateriayType.Keyword;
                int keywordIndex;
                if (columnIndexesByType.ContainsKey(materialType) && columnIndexesByType[materialType].ContainsKey(KeywordEditor.Keyword.Name))
                {
                    keywordIndex = columnIndexesByType[materialType][KeywordEditor.Keyword.Name].Index;
                    var keyword = reader.GetField<string>(keywordIndex);
                    if (!string.IsNullOrEmpty(keyword))
                    {
                        return ELocalMateriayType.Keyword;
                    }
                }

                //推广计划判断
                materialType = ELocalMateriayType.Plan;
                int planNameIndex;
                if (columnIndexesByType.ContainsKey(materialType) && columnIndexesByType[materialType].ContainsKey(PlanEditor.PlanName.Name))
                {
                    planNameIndex = columnIndexesByType[materialType][PlanEditor.PlanName.Name].Index;
                    var name = reader.GetField<string>(planNameIndex);
                    if (!string.IsNullOrEmpty(name))
                    {
                        return ELocalMateriayType.Plan;
                    }
                }

                //推广单元判断
                materialType = ELocalMateriayType.Group;
                if (columnIndexesByType.ContainsKey(materialType) && columnIndexesByType[materialType].ContainsKey(GroupEditor.GroupName.Name))
                {
                    int index = columnIndexesByType[materialType][GroupEditor.GroupName.Name].Index;
                    string groupName = reader.GetField<string>(index);
                    if (!string.IsNullOrEmpty(groupName))
                    {
                        return ELocalMateriayType.Group;
                    }
                }

                // A row with none of the four key columns filled is NONE, the same answer given
                // when reading a field throws.
                return ELocalMateriayType.NONE;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                return ELocalMateriayType.NONE;
            }
        }

        //<summary>
        //获取错误
        //</summary>
        //<param name="line"></param>
        //<param name="message"></param>
        //<returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildErrorMessage(int line, string message)
        {
            // The line number and the message are passed as the first and second format arguments
            // to the looked-up format string.
            return string.Format(StringResources.StringLookup.GetMessage(31776), line, message);
        }

        //<summary>
        //添加进入web的accoutKey字典表
        //</summary>
        //<param name="key"></param>
        //<param name="item"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StoreRecordByKey(string key, Dictionary<Column, object> item)
        {
            // Only null is ignored; an empty string is still stored as a key.
            if (key == null)
            {
                return;
            }

            lock (recordsByKey)
            {
                // The indexer overwrites, so for a repeated key the last stored record wins.
                recordsByKey[key] = item;
            }
        }

        //<summary>
        //添加进入web的必要数据字典表
        //</summary>
        //<param name="headKey"></param>
        //<param name="Id"></param>
        //<param name="item"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StoreNestedRecord(string head, string id, Dictionary<Column, object> item)
        {
            // Both parts of the two-level key are required; a null in either drops the record.
            if (id == null || head == null)
            {
                return;
            }

            lock (groupPlanCache)
            {
                // The inner dictionary is created on the first use of a head, and checking and
                // creating inside one lock stops two threads from each making one and losing
                // entries.
                if (!groupPlanCache.ContainsKey(head))
                {
                    groupPlanCache[head] = new ConcurrentDictionary<string, Dictionary<Column, object>>();
                }

                // A repeated head and id pair overwrites the earlier record.
                groupPlanCache[head][id] = item;
            }
        }

        //<summary>
        //获取根据genKey查询字典表的数据
        //</summary>
        //<returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<Column, object> FindRecordByKey(string head)
        {
            Dictionary<Column, object> dict = null;
            // The key is normalized before lookup but StoreRecordByKey stores its key as given, so
            // a lookup matches only if the stored key was already in normalized form.
            string headKey = CsvImportHelper.HeadIsEmpty(head);
            if (!string.IsNullOrEmpty(headKey))
            {
                lock (recordsByKey)
                {
                    recordsByKey.TryGetValue(headKey, out dict);
                }
            }

            // Null means either that the normalized key was empty or that no record was stored
            // under it.
            return dict;
        }

        //<summary>
        ///具体的查询值
        //</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<Column, object> FindNestedRecord(string head, string id)
        {
            Dictionary<Column, object> dict = null;
            // Both key parts are normalized the same way before lookup.
            string headKey = CsvImportHelper.HeadIsEmpty(head);
            string idKey = CsvImportHelper.HeadIsEmpty(id);

            if (!string.IsNullOrEmpty(idKey))
            {
                lock (groupPlanCache)
                {
                    // An unknown head returns null rather than creating the inner dictionary.
                    if (groupPlanCache.ContainsKey(headKey))
                    {
                        groupPlanCache[headKey].TryGetValue(idKey, out dict);
                    }
                }
            }

            return dict;
        }

        //<summary>
        //账户是否开启推词器权限
        //</summary>
        //<returns></returns>
        // The cached answer of IsParameterOptimizationEnabled (null until the constructor asks): the landing links
        // are rewritten with the parameter suffix only when it is true.
        private bool? Kd6juigKNv;

        /// <summary>
        /// The first call queries authorization and settings; every later call returns the cached
        /// Kd6juigKNv without querying again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsParameterOptimizationEnabled()
        {
            if (Kd6juigKNv != null)
            {
                return Kd6juigKNv.Value;
            }

            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.Cheetah);
            // True only when the data link is open for the account's auth and the ParameterOpt
            // setting is Yes; the setting is not read when the link is closed.
            Kd6juigKNv = DataLinkManager.IsOpenDataLink(auth) && selectResult.Setting.ParameterOpt == ParameterOperat.Yes;
            return Kd6juigKNv.Value;
        }

        //<summary>
        //返回是Key对应的值
        //</summary>
        //<param name="column"></param>
        //<param name="dt"></param>
        //<returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetFieldText(Column column, Dictionary<Column, object> data)
        {
            // Null comes back both for a null dictionary and for a column that is absent; a
            // present value is converted with MyConvert.ToString.
            if (data == null)
            {
                return null;
            }

            object value = null;
            if (data.TryGetValue(column, out value))
            {
                return MyConvert.ToString(value);
            }

            return null;
        }

        //<summary>
        //填充默认必选参数 - 单元
        //</summary>
        //<param name="dic">参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyGroupDefaults(ref Dictionary<Column, object> dic)
        {
            try
            {
                //投放目标
                if (!dic.ContainsKey(GroupEditor.ObjectiveType))
                {
                    // Each default applies only when the column is absent, so CSV values are never
                    // overwritten.
                    dic[GroupEditor.ObjectiveType] = 1;
                }

                //预算
                if (!dic.ContainsKey(GroupEditor.Budget))
                {
                    dic[GroupEditor.Budget] = -1;
                }

                //暂停
                if (!dic.ContainsKey(GroupEditor.Pause))
                {
                    dic[GroupEditor.Pause] = 1;
                }

                //投放方式
                if (!dic.ContainsKey(GroupEditor.DeliveryMode))
                {
                    // Only the platform type decides: 2 when selectResult.PlatformType is
                    // EPlatform.Huichuan, otherwise 1, with no account query as in plan defaults.
                    if (selectResult.PlatformType != EPlatform.Huichuan)
                    {
                        dic[GroupEditor.DeliveryMode] = 1;
                    }
                    else
                    {
                        dic[GroupEditor.DeliveryMode] = 2;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, leaving whatever defaults were set before the
                // failure.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(32140), ex);
            }
        }

        //<summary>
        //填充默认必选参数 - 计划
        //</summary>
        //<param name="dic">参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyPlanDefaults(ref Dictionary<Column, object> dic)
        {
            try
            {
                //预算
                if (!dic.ContainsKey(PlanEditor.Budget))
                {
                    dic[PlanEditor.Budget] = -1;
                }

                //优化目标
                if (!dic.ContainsKey(PlanEditor.OptTarget))
                {
                    dic[PlanEditor.OptTarget] = 1;
                }

                //投放平台
                if (!dic.ContainsKey(PlanEditor.Delivery))
                {
                    // OptTarget is filled just above, so by this point it always exists; Delivery
                    // and ChargeType are both derived from it, and moving them above that step
                    // would make the indexer throw.
                    dic[PlanEditor.Delivery] = MapOptTargetCode(dic[PlanEditor.OptTarget]);
                }

                //扣费方式
                if (!dic.ContainsKey(PlanEditor.ChargeType))
                {
                    // An OptTarget that converts to 2 gives ChargeType 2; any other value,
                    // including one that cannot be converted, gives 1.
                    dic[PlanEditor.ChargeType] = MyConvert.ToInt(dic[PlanEditor.OptTarget], 0) == 2 ? 2 : 1;
                }

                //投放方式
                if (!dic.ContainsKey(GroupEditor.DeliveryMode))
                {
                    // The value comes from GetDeliveryMode, which may load the account's delivery
                    // modes on first use.
                    dic[GroupEditor.DeliveryMode] = GetDeliveryMode();
                }

                //投放日程
                if (!dic.ContainsKey(PlanEditor.Schedule))
                {
                    dic[PlanEditor.Schedule] = StringResources.StringLookup.GetMessage(27706);
                }

                //开始时间
                if (!dic.ContainsKey(PlanEditor.StartDate))
                {
                    // The start date is the current local time formatted with a looked-up format
                    // string, so it depends on when the import runs.
                    dic[PlanEditor.StartDate] = DateTime.Now.ToString(StringResources.StringLookup.GetMessage(31650));
                }

                //结束时间
                if (!dic.ContainsKey(PlanEditor.EndDate))
                {
                    dic[PlanEditor.EndDate] = StringResources.StringLookup.GetMessage(32178);
                }

                //暂停
                if (!dic.ContainsKey(PlanEditor.Pause))
                {
                    dic[PlanEditor.Pause] = 1;
                }

                //状态
                if (!dic.ContainsKey(PlanEditor.State))
                {
                    dic[PlanEditor.State] = 4;
                }

                //人群
                if (!dic.ContainsKey(PlanEditor.Targetings))
                {
                    // The default targeting is the default model serialized to JSON, built with
                    // the same label that GetObjectiveLabel returns for its default case.
                    dic[PlanEditor.Targetings] = Prilarix.Common.MyJson.SerializeObject(BPlanEditorTargeting.GetDefaultModel(StringResources.StringLookup.GetMessage(32130), 0), "");
                }

                //组件
                if (!dic.ContainsKey(PlanEditor.ComponentFlag))
                {
                    dic[PlanEditor.ComponentFlag] = 0;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; the columns filled before the failure stay in
                // the dictionary.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(32228), ex);
            }
        }

        //<summary>
        //默认投放方式
        //</summary>
        //<returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetDeliveryMode()
        {
            try
            {
                // The account's modes are loaded once and reused; a null load returns 1 without
                // caching, so the next call tries again.
                if (accountTypes == null)
                {
                    accountTypes = BAccount.LoadDeliveryModes(accountId);
                    //异常
                    if (accountTypes == null)
                    {
                        return 1;
                    }
                }

                // 2 is chosen only when the loaded list lacks 1: [2, 3] gives 2, [1, 2] gives 1.
                if (!accountTypes.Contains(1))
                {
                    return 2;
                }
                return 1;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(32264), ex);
                // Any failure falls back to 1, the same value as a failed load.
                return 1;
            }
        }

        //<summary>
        //填充默认必选参数
        //</summary>
        //<param name="dic">参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyKeywordDefaults(ref Dictionary<Column, object> dic)
        {
            try
            {
                //匹配
                if (!dic.ContainsKey(KeywordEditor.MatchType))
                {
                    // Each keyword default applies only when the column is absent.
                    dic[KeywordEditor.MatchType] = 2;
                }

                //出价
                if (!dic.ContainsKey(KeywordEditor.Price))
                {
                    // The default price is stored as a double.
                    dic[KeywordEditor.Price] = 0.30;
                }

                //暂停
                if (!dic.ContainsKey(KeywordEditor.Pause))
                {
                    dic[KeywordEditor.Pause] = 1;
                }

                //状态
                if (!dic.ContainsKey(KeywordEditor.State))
                {
                    dic[KeywordEditor.State] = 1;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(32306), ex);
            }
        }

        //<summary>
        //填充默认必选参数
        //</summary>
        //<param name="dic">参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplySemIdeaDefaults(ref Dictionary<Column, object> dic)
        {
            try
            {
                //生成器状态
                if (!dic.ContainsKey(SEMIdeaEditor.ShowMode))
                {
                    dic[SEMIdeaEditor.ShowMode] = 1;
                }

                //暂停
                if (!dic.ContainsKey(SEMIdeaEditor.Pause))
                {
                    dic[SEMIdeaEditor.Pause] = 1;
                }

                //编辑状态
                if (!dic.ContainsKey(SEMIdeaEditor.State))
                {
                    // Ideas that go through this method get State 8 when none was given, whereas
                    // InsertIdeaRecord always sets State from BTag.
                    dic[SEMIdeaEditor.State] = 8;
                }
            }
            catch (Exception ex)
            {
                // This uses the same log text as keyword defaults, so the log entry alone does not
                // show which of the two failed.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(32306), ex);
            }
        }
    }
}
