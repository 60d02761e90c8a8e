using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    public partial class BComponentLongChain
    {
        #region Fields

        /// <summary>
        /// These are the extra status and date columns read from source rows when pasting, in
        /// addition to whatever the paste batches add. The last two are raw names with no typed
        /// column.
        /// </summary>
        private static List<SqlColumn> SelectColumns = new List<SqlColumn>()
        {
            HuiChuan.ComponentLongChainEditor.FlagDate,
            HuiChuan.ComponentLongChainEditor.AuditDate,
            HuiChuan.ComponentLongChainEditor.AlwaysShowDate,
            HuiChuan.ComponentLongChainEditor.ExtendShowDate,
            HuiChuan.ComponentLongChainEditor.AreaEffectDate,
            HuiChuan.ComponentLongChainEditor.ExceptEffectDate,

            HuiChuan.ComponentLongChainEditor.PauseStrategy,
            HuiChuan.ComponentLongChainEditor.PauseCause,
            HuiChuan.ComponentLongChainEditor.PauseShowDate,
            HuiChuan.ComponentLongChainEditor.EffReady,
            HuiChuan.ComponentLongChainEditor.IsRelationFlood,
            new SqlColumn("montrackexists"),
            new SqlColumn("montrackexistsre"),
        };

        private static List<SqlColumn> ReportColumns = new List<SqlColumn>()
        {
            HuiChuan.ComponentLongChainEditor.Creative,
            HuiChuan.ComponentLongChainEditor.Website,
            HuiChuan.ComponentLongChainEditor.AreaEffect,
            HuiChuan.ComponentLongChainEditor.Owner,
            HuiChuan.ComponentLongChainEditor.Approver,
            HuiChuan.ComponentLongChainEditor.CampaignId,

        };

        /// <summary>
        /// Text and URL columns shared by several operations.
        /// </summary>
        private static List<SqlColumn> ColumnCache = new List<SqlColumn>()
        {
            HuiChuan.ComponentLongChainEditor.Creative,
            HuiChuan.ComponentLongChainEditor.Creator,
            HuiChuan.ComponentLongChainEditor.Website,
            HuiChuan.ComponentLongChainEditor.PCDestUrl,
            HuiChuan.ComponentLongChainEditor.PCShowUrl,
            HuiChuan.ComponentLongChainEditor.M1DestUrl,
            HuiChuan.ComponentLongChainEditor.M1ShowUrl,
            HuiChuan.ComponentLongChainEditor.AreaEffect,
        };

        /// <summary>
        /// 拷贝列内容
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            HuiChuan.ComponentLongChainEditor.Creator,
            HuiChuan.ComponentLongChainEditor.Website,
            new SqlColumn("AreaFlag"),
            HuiChuan.ComponentLongChainEditor.PCDestUrl,
            HuiChuan.ComponentLongChainEditor.M1DestUrl,
            HuiChuan.ComponentLongChainEditor.PCShowUrl,
            HuiChuan.ComponentLongChainEditor.M1ShowUrl,
            HuiChuan.ComponentLongChainEditor.AreaEffect
        };

        /// <summary>
        /// Default visible columns: creator, site, region, owner and approver.
        /// </summary>
        private static List<SqlColumn> DefaultColumns = new List<SqlColumn>()
        {
            HuiChuan.ComponentLongChainEditor.Creator,
            HuiChuan.ComponentLongChainEditor.Website,
            HuiChuan.ComponentLongChainEditor.AreaEffect,
            HuiChuan.ComponentLongChainEditor.Owner,
            HuiChuan.ComponentLongChainEditor.Approver,
        };

        /// <summary>
        /// Lock keys for the batch operations, shared by all calls in this process.
        /// </summary>
        private static string ReplaceLockKey;
        private static string MarkerText;
        private static string CopyProgressLock;
        private static string DeleteLockKey;
        private static string ReAddLockKey;
        private static string WordEditLockKey;
        private static string WordDeleteLockKey;
        private static string WordReplaceLockKey;

        /// <summary>
        /// 详情显示的数据
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            {"Account.ID","账户ID"},
            {"Account.Name","账户名称"},
            {"User.Name","所属人"},
            {"Parent.NickName","系列名称"},
            {"Parent.UID","组元素ID"},

            {"ComponentLongChain.Creative"," 创意名称"},
            {"ComponentLongChain.Website","网站名称"},
            {"ComponentLongChain.AreaEffect","关于地域"},
            {"ComponentLongChain.LocalStatus","本地状态"},
            {"ComponentLongChain.Auditdate","审核日期"},
            {"ComponentLongChain.Audittime","审核时间"},
            {"ComponentLongChain.AlwaysShowDate","始终上线日期"},
            {"ComponentLongChain.ExtendShowDate","扩展上线日期"},
            {"ComponentLongChain.AreaEffectDate","对区域生效日期"},
            {"ComponentLongChain.ExceptEffectDate","对正常时段生效日期"},
            {"ComponentLongChain.PauseStrategy","暂停策略"},
            {"ComponentLongChain.PauseDesc","暂停原因"},
            {"ComponentLongChain.PauseCause","暂停描述"},
            {"ComponentLongChain.PauseShowDate","暂停上线日期"},
            {"ComponentLongChain.EffReady","生效状态"},
            {"ComponentLongChain.IsRelationFlood","触及洪水"},
            {"ComponentLongChain.PCDestUrl","推广网址"},
            {"ComponentLongChain.PCShowUrl","显示网址"},
            {"ComponentLongChain.M1DestUrl","移动推广网址"},
            {"ComponentLongChain.M1ShowUrl","移动显示网址"},
            {"ComponentLongChain.M2DestUrl","商桥落地页"},
            {"ComponentLongChain.Owner","所有者"},
            {"ComponentLongChain.Approver","计划主管"},
            {"ComponentLongChain.CampaignId","关联计划Id"},
            {"ComponentLongChain.Creator","创建者"},
            {"ComponentLongChain.Editor","编辑者"},
            {"ComponentLongChain.CreateDate","创建日期"},
            {"ComponentLongChain.EditDate","编辑日期"},
            {"ComponentLongChain.TargetURL","报告地址"},
            {"ComponentLongChain.FinanceState","账面状态"},

            {"campaign.LongChainName","关联推广计划名称"},
            {"campaign.ChainPauseStrategy","关联暂停策略"},
            {"campaign.ChainPauseDesc","关联暂停描述"},
            {"campaign.ChainPauseCause","关联暂停原因"},
            {"campaign.ChainPauseShowDate","关联暂停上线日期"},
            {"campaign.AreaEffect","关联对区域设定分时折扣生效"},
            {"campaign.ExceptEffectDate","关联对正常时段生效日期"},
            {"campaign.ExceptEffectYesterday","关联对昨日生效"},
            {"campaign.FloodThreshold","关联触发洪水阈值"},
            {"Group.NickName","推广组名称"},
            {"Component_Key.Keyword","关联关键词"},
            {"ComponentFilter.FeedBackFlag","产品筛选标记"},
            {"ComponentFilter.Invalid","变侧值"},
            {"ComponentFilter.MaterialLastModified","物料最后更新时间"},
            {"targeturl.TargetURL","TargetURL"},
            {"campaign.Status","计划状态"},
        };

        /// <summary>
        /// 报告中显示的列
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>()
        {
          HuiChuan.ComponentLongChainEditor.Creative,
          HuiChuan.ComponentLongChainEditor.Creator,
          HuiChuan.ComponentLongChainEditor.AreaEffect,
          HuiChuan.ComponentLongChainEditor.EditDate,
          HuiChuan.ComponentLongChainEditor.Editor,
          HuiChuan.ComponentLongChainEditor.Ex2,
          HuiChuan.ComponentLongChainEditor.Remark
        };

        /// <summary>
        /// Export header map keyed by bare column name. "AreaFlag" and "FinanceState" share the
        /// same header text.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>()
        {
            {"Creator","创意名称"},
            {"Website","网站名称"},
            {"AreaFlag","账面状态"},
            {"PCDestUrl","推广网址"},
            {"PCShowUrl","显示网址"},
            {"M1DestUrl","移动推广网址"},
            {"M1ShowUrl", "移动显示网址"},
            {"AreaEffect","关于地域"},
            {"FinanceState","账面状态"},
            {"Auditdate","审核日期"},
            {"Audittime","审核时间"},
            {"AlwaysShowDate", "始终上线日期"},
            {"ExtendShowDate","扩展上线日期" },
            {"AreaEffectDate","对区域生效日期" },
            {"ExceptEffectDate","对正常时段生效日期" },
            {"PauseStrategy","暂停策略" },
            {"PauseDesc","暂停原因" },
            { "PauseCause", "暂停描述" },
            {"PauseShowDate","暂停上线日期" },
            {"EffReady","生效状态" },
            {"IsRelationFlood","触及洪水" },
            {"Owner","所有者" },
            {"Approver","计划主管" },
            {"CampaignId","关联计划Id" },
            {"LongChainId","长链Id" }
        };

        #endregion

        #region 刷新

        /// <summary>
        /// 刷新
        /// </summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            BatchProgressState state = new BatchProgressState();
            state.aProgress = aProgress;
            state._SuccessCount = 0;
            try
            {
                // A request that is already cancelled does no work and returns 0.
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return state._SuccessCount;
                }
                state._Index = DBKeyHelper.GetDBIndex(acc);
                // Ids are split into groups of AppConfig.TaskCount, and each group runs in
                // parallel on the account's DB index. The returned count is whatever the batches
                // added before finishing or failing.
                var clist = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(clist, state.ApplyComponentChanges);
                return state._SuccessCount;
            }
            catch (Exception ex)
            {
                // A failure in any parallel group surfaces here as an AggregateException. The
                // count reached so far is still returned.
                AppLogger.Logger.Error("刷新推广组失败：", ex);
                return state._SuccessCount;
            }
        }
        #endregion

        #region 新增


        #endregion

        #region 复制粘贴

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder copyContent = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return copyContent;
                }
                DBIndex aDBIndex = DBKeyHelper.GetDBIndex(acc);

                // Rows come back in reader order, not in the order of list. Ids that are not found
                // produce no line.
                Command aSelectCommand = HuiChuan.ComponentLongChainEditor.Select(mCopyColumn.ToArray());
                aSelectCommand.WhereBuilder = HuiChuan.ComponentLongChainEditor.ComponentID == list.ToArray();
                DataReader aDataReader = aSelectCommand.ExecuteDataReader(aDBIndex);
                var aAccount = AppConfig.AccountList.Find(u => u.AccId == acc);

                string accountName = null;
                // An account id missing from AppConfig.AccountList leaves the name null. The row
                // then starts with an empty field.
                if (aAccount != null)
                {
                    accountName = aAccount.AName;
                }

                int successCount = 0;
                foreach (var item in aDataReader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return copyContent;
                        }
                        Interlocked.Increment(ref successCount);
                        // Progress is pushed in chunks of LargeTaskCount rows rather than per row.
                        // The running value is read back from aProgress, so it keeps adding on
                        // across calls. Any remainder smaller than the chunk is never reported.
                        // For example, with a chunk of 100 and 250 rows, the bar advances by 200.
                        if (successCount >= AppConfig.LargeTaskCount)
                        {
                            lock (CopyProgressLock)
                            {
                                int key = MyConvert.ToInt(aProgress.Value, 0);
                                key += successCount;
                                aProgress.SetValue(key);
                                successCount = 0;
                            }
                        }
                    }
                    // Each record starts on a new line, so the text begins with an empty line.
                    // Each record is the account name followed by the mCopyColumn values, and
                    // every field, including the last, ends with a tab.
                    copyContent.AppendLine();
                    copyContent.Append(accountName);
                    copyContent.Append(CommonString.TabSeparator);
                    foreach (var item2 in mCopyColumn)
                    {
                        copyContent.Append(GetColumnValueText(item2, item));
                        copyContent.Append(CommonString.TabSeparator);
                    }
                }
                return copyContent;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("复制长链失败：", ex);
                return copyContent;
            }
        }

        /// <summary>
        /// 获取string
        /// </summary>
        /// <param name="aSqlColumn"></param>
        /// <param name="aDataReaderItem"></param>
        /// <returns></returns>
        private static string GetColumnValueText(SqlColumn aSqlColumn, DataReaderItem aDataReaderItem)
        {
            // Only columns that need a display form are special-cased. Any column whose reader
            // value is null would throw in the default ToString, and Copy would then return only
            // the text built so far.
            switch (aSqlColumn.Name)
            {
                case "bidwordid":
                    {
                        // The value is stored as text and parsed as a double. An unparsable value
                        // becomes 0, which the "#" format renders as an empty string. The value -1
                        // is kept literally, because "#" would format it as "-1" anyway but this
                        // makes the sentinel explicit.
                        var result = MyConvert.ToDouble((string)aDataReaderItem[aSqlColumn.Name], 0.0);
                        if (result == -1)
                        {
                            return "-1";
                        }
                        return result.ToString("#");
                    }
                case "PauseDesc":
                    {
                        return CommonTypeManager.GetPauseDesc(aDataReaderItem[aSqlColumn.Name]);
                    }
                case "flag":
                    {
                        // Unknown flag values fall back to the same text as "0". The leading
                        // spaces in these strings are part of the output.
                        switch (aDataReaderItem[aSqlColumn.Name].ToString())
                        {
                            case "0":
                                {
                                    return " 待审中";
                                }
                            case "1":
                                {
                                    return "  已通过";
                                }
                            case "2":
                                {
                                    return "  未通过";
                                }
                            default:
                                {
                                    return " 待审中";
                                }
                        }
                    }
                case "AreaFlag":
                    {
                        // AreaFlag is shown through the finance-state description, matching its
                        // "账面状态" header in ExportColumn.
                        GetCommonType.GetFinanceStateDesc(aDataReaderItem[aSqlColumn.Name], out string financeState);
                        return financeState;
                    }
                default:
                    {
                        return aDataReaderItem[aSqlColumn.Name].ToString();
                    }
            }

        }
        #endregion

        #region 粘贴

        /// <summary>
        /// 粘贴
        /// </summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        {
                            CopyComponents(aTargetAccount, indexs, progress);
                            break;
                        }
                    case CopyCutPasteType.Cut:
                        {
                            CutComponents(aTargetAccount, indexs, progress);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("粘贴长链异常: ", ex);
            }
        }


        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="indexs"></param>
        /// <param name="aProgress"></param>
        private static void CopyComponents(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            CopyToTargetContext context = new CopyToTargetContext();
            context.aTargetAccount = aTargetAccount;
            context.aProgress = aProgress;
            try
            {
                context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAccount);
                context._SelectCommand = HuiChuan.ComponentLongChainEditor.Select(SelectColumns.ToArray());
                // Source accounts are handled one after another. Only the id chunks inside one
                // account run in parallel, each chunk on the source account's own DB index.
                foreach (var aAccountId in indexs.Keys)
                {
                    ComponentCopyBatch batch = new ComponentCopyBatch();
                    batch.Target = context;
                    batch._SourceIndex = DBKeyHelper.GetDBIndex(aAccountId);
                    var listIn = ListSplitHelper<long>.SplitByCount(indexs[aAccountId], AppConfig.TaskCount);
                    batch.keyValuePairs = new Dictionary<SqlColumn, object>();
                    // Copies within the same account keep their bindings. Copies into another
                    // account are re-bound to the target account at account level.
                    if (aAccountId != batch.Target.aTargetAccount)
                    {
                        batch.keyValuePairs[HuiChuan.ComponentLongChainEditor.ComponentBindings] = batch.Target.aTargetAccount;
                        batch.keyValuePairs[HuiChuan.ComponentLongChainEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }
                    Parallel.ForEach(listIn, batch.CopyComponents);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长链复制异常:", ex);
            }
        }

        /// <summary>
        /// 剪切黏贴
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="indexs"></param>
        /// <param name="aProgress"></param>
        private static void CutComponents(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            CutContext context = new CutContext();
            context.aProgress = aProgress;
            context.aTargetAccount = aTargetAccount;
            try
            {
                context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAccount);
                context._SelectCommand = HuiChuan.ComponentLongChainEditor.Select(SelectColumns.ToArray());
                foreach (var aAccountId in indexs.Keys)
                {
                    CutSourceContext source = new CutSourceContext();
                    source.Batch = context;
                    // Cancellation is checked between source accounts. Chunks already started for
                    // the current account are not stopped from here.
                    if (source.Batch.aProgress != null && source.Batch.aProgress.IsCancel)
                    {
                        // Returning here leaves earlier accounts already moved. Cut does not roll
                        // back.
                        return;
                    }
                    source._SourceIndex = DBKeyHelper.GetDBIndex(aAccountId);

                    var listIn = ListSplitHelper<long>.SplitByCount(indexs[aAccountId], AppConfig.TaskCount);
                    Parallel.ForEach(listIn, source.MoveComponents);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长链剪切异常", ex);
            }
        }

        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            DeleteComponentBatch batch = new DeleteComponentBatch();
            batch.aProgress = aProgress;
            batch.list = list;
            batch._Count = 0;
            try
            {
                if (batch.aProgress != null && batch.aProgress.IsCancel)
                {
                    return 0;
                }
                batch._Index = DBKeyHelper.GetDBIndex(acc);
                var ListIn = ListSplitHelper<long>.SplitByCount(batch.list, AppConfig.TaskCount);
                // All delete batches share this fixed lock key, so concurrent deletes serialize on
                // the same critical section inside DeleteComponents.
                batch._Lock = "Flood_WordEdit_DeleteLongChain";
                Parallel.ForEach(ListIn, batch.DeleteComponents);
                // A cancel observed after the parallel run reports 0, even though some chunks may
                // already have deleted rows.
                if (batch.aProgress != null && batch.aProgress.IsCancel)
                {
                    return 0;
                }
                return batch._Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除失败：", ex);
                return batch._Count;
            }
        }

        /// <summary>
        /// 删除后重新添加
        /// </summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            AddComponentBatch batch = new AddComponentBatch();
            batch.aProgress = aProgress;
            batch.AccountId = acc;
            batch._SuccessCount = 0;
            try
            {
                if (batch.aProgress != null && batch.aProgress.IsCancel)
                {
                    return 0;
                }
                var listIn = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(listIn, batch.AddComponents);
                // A cancel reports 0 and skips SetUUID, so the account's id seed is not advanced
                // for rows that may already have been re-added.
                if (batch.aProgress != null && batch.aProgress.IsCancel)
                {
                    return 0;
                }
                // The id seed is advanced once, after all chunks, so the parallel chunks do not
                // race on it.
                AddMaterialID.SetUUID(batch.AccountId);
                return batch._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长链重新添加失败：", ex);
                return batch._SuccessCount;
            }
        }
        #endregion

        #region 批量编辑

        /// <summary>
        /// 批量编辑
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            UpdateComponentBatch batch = new UpdateComponentBatch();
            batch.aProgress = aProgress;
            batch.AccountId = acc;
            try
            {
                // If aEditMode is not a WordCommonEditModel, the cast yields null and the next
                // dereference throws. That is only logged, and no rows change.
                batch.wordCommonEditModel = aEditMode as WordCommonEditModel;

                if (batch.aProgress != null && batch.aProgress.IsCancel)
                {
                    return;
                }
                // Duplicate columns are removed so that no column is edited twice in one row
                // update.
                batch._Columns = DistinctColumns(batch.wordCommonEditModel.Columns);
                batch._Index = DBKeyHelper.GetDBIndex(batch.AccountId);
                var listIn = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // Parallelism is capped at 4 for batch edits, unlike refresh, copy and delete,
                // which use the default.
                Parallel.ForEach(listIn, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, batch.UpdateComponents);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("搜索词-批量编辑编辑异常：", ex);
            }
        }

        /// <summary>
        /// 批量编辑
        /// </summary>
        private static bool ApplyWordCommonEdit(long acc, string ailLocal, DataReaderItem aDataReaderItem,
            WordCommonEditModel aWordCommonEditModel, ref ParameterArray aParameterArray)
        {
            bool successCount = true;
            try
            {
                // ailLocal is the row's stored LocalStatus JSON. Each validated column replaces
                // its own entry, matched by column name, and the other entries are kept as they
                // were.
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(ailLocal);
                bool isReadyToUpdate = false;
                for (int i = 0; i < aWordCommonEditModel.Columns.Count; i++)
                {
                    var aColumn = aWordCommonEditModel.Columns[i].Column;
                    string columnName = aColumn.Name;
                    string lowerName = columnName.ToLower();
                    // The cast assumes every editable column reads back as a string. A non-string
                    // value throws, which the catch turns into false for the whole row.
                    var finalValue = (string)aDataReaderItem[columnName];

                    // With IsSkipNull set, empty or null cells are left untouched instead of being
                    // edited.
                    if (aWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty(finalValue))
                    {
                        continue;
                    }

                    // Three column names, looked up from string resources, go through the
                    // HTTP-based edit helper. Every other column goes through the local helper
                    // below. The names are compared in lower case, so the resources must hold
                    // lower-case text for a match to happen.
                    if (lowerName == StringResources.StringLookup.GetMessage(3716)
                        || lowerName == StringResources.StringLookup.GetMessage(6238)
                        || lowerName == StringResources.StringLookup.GetMessage(6418))
                    {
                        var editResult = WordEditHelper.WordEditCommonHttp(finalValue, aWordCommonEditModel.CommonString);
                        if (editResult.Result)
                        {
                            aParameterArray.Add(aColumn, editResult.NewValue);
                            localStatusModels = ValidCommon.GetLocalStatusModel
                                (ComponentLongChainValid.ValidColumn(aColumn, editResult.NewValue, null),
                                    localStatusModels, columnName);
                            // isReadyToUpdate turns true as soon as any column receives a new
                            // value, and stays true after that. The local status is then rewritten
                            // once, after the loop, and covers every column that changed.
                            isReadyToUpdate |= successCount;
                        }
                    }
                    else if (WordEditHelper.WordEditCommon(finalValue, aWordCommonEditModel.CommonString).Result)
                    {
                        // On the local path the column is set to the whole CommonString, not to a
                        // value computed from finalValue. The helper's Result only decides whether
                        // that write happens.
                        aParameterArray.Add(aColumn,
                            aWordCommonEditModel.CommonString);
                        localStatusModels = ValidCommon.GetLocalStatusModel
                            (ComponentLongChainValid
                                .ValidColumn(aColumn,
                                    aWordCommonEditModel
                                        .CommonString, null), localStatusModels, columnName);
                        isReadyToUpdate |= successCount;
                    }
                }
                // When nothing changed, no LocalStatus parameter is added and false is returned,
                // so the caller can skip the update for this row.
                if (!isReadyToUpdate)
                {
                    return isReadyToUpdate;
                }
                var newlocal = MyJson.SerializeObject(localStatusModels);
                aParameterArray.Add(HuiChuan.ComponentLongChainEditor.LocalStatus, newlocal);

                return isReadyToUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("搜索词-批量编辑发生错误：", ex);
                return false;
            }
        }


        /// <summary>
        /// 批量编辑-删除
        /// </summary>
        public static void WordEditDelete(Progress aProgress, Int64 acc,
            List<Int64> Ids, Object aEditMode)
        {
            ComponentDeleteBatch batch = new ComponentDeleteBatch();
            batch.aProgress = aProgress;
            batch.Ids = Ids;
            try
            {
                // A mode of the wrong type ends up logged here in the same way, with nothing
                // cleared.
                batch.wordDeleteEditModel = aEditMode as WordDeleteEditModel;

                if (batch.aProgress != null && batch.aProgress.IsCancel)
                {
                    return;
                }
                batch._Columns = DistinctColumns(batch.wordDeleteEditModel.Columns);
                batch._Index = DBKeyHelper.GetDBIndex(acc);
                var listIn = ListSplitHelper<long>.SplitByCount(batch.Ids, AppConfig.TaskCount);

                Parallel.ForEach(listIn, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, batch.ApplyDeleteBatch);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长链-批量编辑编辑-删除异常：", ex);
            }
        }

        /// <summary>
        /// 批量编辑-删除
        /// </summary>
        private static Boolean ApplyWordDeleteEdit(String aill, DataReaderItem aDataReaderItem,
            WordDeleteEditModel aWordDeleteEditModel, ref ParameterArray aParameterArray)
        {
            bool flag = true;
            try
            {
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aill);

                bool isReadyToUpdate = false;
                for (int i = 0; i < aWordDeleteEditModel.Columns.Count; i++)
                {
                    var aColumn = aWordDeleteEditModel.Columns[i].Column;
                    string columnName = aColumn.Name;
                    var finalValue = (string)aDataReaderItem[columnName];

                    // Empty cells are always skipped here, since clearing them would change
                    // nothing. So a row whose chosen columns are all empty returns false and is
                    // not updated.
                    if (String.IsNullOrEmpty(finalValue))
                    {
                        continue;
                    }

                    // Clearing writes an empty string, not a database null. The cleared value is
                    // revalidated, so required-field errors show up in the local status.
                    aParameterArray.Add(aColumn, "");
                    localStatusModels = ValidCommon.GetLocalStatusModel
                        (ComponentLongChainValid.ValidColumn(aColumn, "", null),
                    localStatusModels, columnName);
                    isReadyToUpdate |= flag;

                }
                if (!isReadyToUpdate)
                {
                    return isReadyToUpdate;
                }

                //    更新本地状态
                var newlocal = MyJson.SerializeObject(localStatusModels);
                aParameterArray.Add(HuiChuan.ComponentLongChainEditor.LocalStatus, newlocal);

                return isReadyToUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长链-批量编辑-删除发生错误：", ex);
                return false;
            }
        }

        /// <summary>
        /// 批量编辑-替换
        /// </summary>
        public static void WordEditReplace(Progress aProgress, Int64 acc,
            List<Int64> Ids, Object aEditMode)
        {
            ComponentReplaceBatch batch = new ComponentReplaceBatch();
            batch.aProgress = aProgress;
            batch.Seed = acc;
            batch.Ids = Ids;
            try
            {
                // A mode of the wrong type is only logged, and no replacement happens.
                batch.wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (batch.aProgress != null && batch.aProgress.IsCancel)
                {
                    return;
                }

                batch._Columns = DistinctColumns(batch.wordReplaceEditModel.Columns);
                // The find pattern is built once and shared by all parallel batches. Replace
                // options in ROpt decide how FindString is matched.
                batch._Regex = WordEditHelper.GetWordEditRegex(batch.wordReplaceEditModel.FindString,
                   batch.wordReplaceEditModel.ROpt);
                batch._Index = DBKeyHelper.GetDBIndex(batch.Seed);
                var listIn = ListSplitHelper<long>.SplitByCount(batch.Ids, AppConfig.TaskCount);
                Parallel.ForEach(listIn, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, batch.ApplyReplaceBatch);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("搜索词-批量编辑编辑-替换异常：", ex);
            }
        }

        #endregion
    }
}
