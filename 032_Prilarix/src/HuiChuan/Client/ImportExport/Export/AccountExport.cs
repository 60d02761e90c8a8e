/*
 * Exports the selected accounts' ad data to a CSV file through a producer and a consumer sharing
 * an unbounded BlockingCollection of rows. The constructor starts a background writer thread that
 * takes each row, writes its strings as one CSV record, and stops at a null row. Export runs the
 * producer on the calling thread: it builds a title row from the chosen column set, then walks
 * account, group and plan and queues one row per account, group, plan and child item. Each row
 * starts with a copy of its parent's row, which is kept in headerDataDict. Export then queues the
 * null end marker and pumps UI events until the writer sets mFinish or the progress is cancelled.
 */
using CsvHelper;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.ImportExport;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Export;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace Prilarix.HuiChuan.Client.ImportExport.Export
{
    /// <summary>
    /// One instance serves one Export call. The output file is created as soon as the instance is
    /// built, because the constructor starts the writer thread and that thread opens mData.FilePath
    /// with FileMode.Create. The writer exits at the first end marker, so a second Export call
    /// would queue rows nobody writes and wait until cancellation.
    /// </summary>
    public class AccountExport
    {
        /// <summary>
        /// Export choices read throughout: data types, column set, the account/group/plan keys, the
        /// NeedID flag, the file path and the optional report config.
        /// </summary>
        private ExportSelectModel mData = null;
        /// <summary>
        /// Shared by both threads: the producer and Export read IsCancel and advance the value, and
        /// the writer calls Cancel when it fails.
        /// </summary>
        private Progress mProgress = null;
        /// <summary>
        /// Set to true only by the writer thread, after it has taken the null end marker and closed
        /// the file; Export polls it to know the file is complete.
        /// </summary>
        private bool mFinish = false;
        /// <summary>
        /// Column count that report rows are padded to with empty strings before the date range is
        /// appended; at 0 the padding loops add nothing.
        /// </summary>
        private int mMaxCount = 0; //数据最大列数

        //小队列配置
        private static Dictionary<ELocalMateriayType, List<SqlColumn>> _SmallConfigDict = new Dictionary<ELocalMateriayType, List<SqlColumn>>()
        {
            { ELocalMateriayType.Group, ExportColumnConfig.Group_Small },
            { ELocalMateriayType.Plan, ExportColumnConfig.Plan_Small }
        };

        //核心队列配置
        private static Dictionary<ELocalMateriayType, List<SqlColumn>> _BasicConfigDict = new Dictionary<ELocalMateriayType, List<SqlColumn>>()
        {
            { ELocalMateriayType.Group, ExportColumnConfig.Group_Basic },
            { ELocalMateriayType.Plan, ExportColumnConfig.Plan_Basic },
            { ELocalMateriayType.Keyword, ExportColumnConfig.Keyword_Basic },
            { ELocalMateriayType.SEMIdea, ExportColumnConfig.SEMIdea_Basic },
            { ELocalMateriayType.SEMHunter, ExportColumnConfig.SEMSeniorHunterEditor_Basic },
            { ELocalMateriayType.SEMSeniorAndroid, ExportColumnConfig.SEMSeniorAndroidEditor_Basic },
            { ELocalMateriayType.SEMSeniorAndroidDetail, ExportColumnConfig.SEMSeniorAndroidDetailEditor_Basic },
            { ELocalMateriayType.SEMSeniorArticleDetails, ExportColumnConfig.SEMSeniorArticleDetailsEditor_Basic },
            { ELocalMateriayType.SEMSeniorAtlas, ExportColumnConfig.SEMSeniorAtlasEditor_Basic },
            { ELocalMateriayType.SEMSeniorCard, ExportColumnConfig.SEMSeniorCardEditor_Basic },
            { ELocalMateriayType.SEMSeniorCardSubChain, ExportColumnConfig.SEMSeniorCardSubChainEditor_Basic },
            { ELocalMateriayType.SEMSeniorGoldenZone, ExportColumnConfig.SEMSeniorGoldenzoneEditor_Basic },
            { ELocalMateriayType.SEMSeniorGoodsHologram, ExportColumnConfig.SEMSeniorGoodsHologramEditor_Basic },
            { ELocalMateriayType.SEMSeniorHotspot,ExportColumnConfig.SEMSeniorHotspotEditor_Basic },
            { ELocalMateriayType.SEMSeniorImgLink, ExportColumnConfig.SEMSeniorImgLinkEditor_Basic },
            { ELocalMateriayType.SEMSeniorIndustrySenior, ExportColumnConfig.SEMSeniorIndustrySeniorEditor_Basic },
            { ELocalMateriayType.SEMSeniorIosApp, ExportColumnConfig.SEMSeniorIosAppEditor_Basic },
            { ELocalMateriayType.SEMSeniorIosDetail, ExportColumnConfig.SEMSeniorIosDetailEditor_Basic },
            { ELocalMateriayType.SEMSeniorLabeltext, ExportColumnConfig.SEMSenitorLabeltextEditor_Basic },
            { ELocalMateriayType.SEMSeniorNavigationSupreme, ExportColumnConfig.SEMSeniorNavigationSupremeEditor_Basic },
            { ELocalMateriayType.SEMSeniorNebulaBanner, ExportColumnConfig.SEMSeniorNebulaBannerEditor_Basic },
            { ELocalMateriayType.SEMSeniorPanorama, ExportColumnConfig.SEMSeniorPanoramaEditor_Basic },
            { ELocalMateriayType.SEMSeniorPopularBooth, ExportColumnConfig.SEMSeniorPopularBoothEditor_Basic },
            { ELocalMateriayType.SEMSeniorProductDetails, ExportColumnConfig.SEMSeniorProductDetailsEditor_Basic },
            { ELocalMateriayType.SEMSeniorPTMixed, ExportColumnConfig.SEMSeniorPTMixedEditor_Basic },
            { ELocalMateriayType.SEMSeniorServerBook, ExportColumnConfig.SEMSeniorServerBookEditor_Basic },
            { ELocalMateriayType.SEMSeniorSupreme, ExportColumnConfig.SEMSeniorSupremeEditor_Basic },
            { ELocalMateriayType.SEMSeniorTitleAtlas, ExportColumnConfig.SEMSeniorTitleAtlasEditor_Basic },
            { ELocalMateriayType.SEMSeniorWindow, ExportColumnConfig.SEMSeniorWindowEditor_Basic },
            { ELocalMateriayType.SEMSubChain, ExportColumnConfig.SEMSeniorSubChainEditor_Basic },
            { ELocalMateriayType.SEMTagAbstract, ExportColumnConfig.SEMTagAbstractEditor_Basic }
        };

        //全部队列配置
        private static Dictionary<ELocalMateriayType, List<SqlColumn>> _AllConfigDict = new Dictionary<ELocalMateriayType, List<SqlColumn>>()
        {
            { ELocalMateriayType.Group, ExportColumnConfig.Group_All },
            { ELocalMateriayType.Plan, ExportColumnConfig.Plan_All },
            { ELocalMateriayType.Keyword, ExportColumnConfig.Keyword_All },
            { ELocalMateriayType.SEMIdea, ExportColumnConfig.SEMIdea_All },
            { ELocalMateriayType.SEMHunter, ExportColumnConfig.SEMSeniorHunterEditor_All },
            { ELocalMateriayType.SEMSeniorAndroid, ExportColumnConfig.SEMSeniorAndroidEditor_All },
            { ELocalMateriayType.SEMSeniorAndroidDetail, ExportColumnConfig.SEMSeniorAndroidDetailEditor_All },
            { ELocalMateriayType.SEMSeniorArticleDetails, ExportColumnConfig.SEMSeniorArticleDetailsEditor_All },
            { ELocalMateriayType.SEMSeniorAtlas, ExportColumnConfig.SEMSeniorAtlasEditor_All },
            { ELocalMateriayType.SEMSeniorCard, ExportColumnConfig.SEMSeniorCardEditor_All },
            { ELocalMateriayType.SEMSeniorCardSubChain, ExportColumnConfig.SEMSeniorCardSubChainEditor_All },
            { ELocalMateriayType.SEMSeniorGoldenZone, ExportColumnConfig.SEMSeniorGoldenzoneEditor_All },
            { ELocalMateriayType.SEMSeniorGoodsHologram, ExportColumnConfig.SEMSeniorGoodsHologramEditor_All },
            { ELocalMateriayType.SEMSeniorHotspot, ExportColumnConfig.SEMSeniorHotspotEditor_All },
            { ELocalMateriayType.SEMSeniorImgLink, ExportColumnConfig.SEMSeniorImgLinkEditor_All },
            { ELocalMateriayType.SEMSeniorIndustrySenior, ExportColumnConfig.SEMSeniorIndustrySeniorEditor_All },
            { ELocalMateriayType.SEMSeniorIosApp, ExportColumnConfig.SEMSeniorIosAppEditor_All },
            { ELocalMateriayType.SEMSeniorIosDetail, ExportColumnConfig.SEMSeniorIosDetailEditor_All },
            { ELocalMateriayType.SEMSeniorLabeltext, ExportColumnConfig.SEMSenitorLabeltextEditor_All },
            { ELocalMateriayType.SEMSeniorNavigationSupreme, ExportColumnConfig.SEMSeniorNavigationSupremeEditor_All },
            { ELocalMateriayType.SEMSeniorNebulaBanner, ExportColumnConfig.SEMSeniorNebulaBannerEditor_All },
            { ELocalMateriayType.SEMSeniorPanorama, ExportColumnConfig.SEMSeniorPanoramaEditor_All },
            { ELocalMateriayType.SEMSeniorPopularBooth, ExportColumnConfig.SEMSeniorPopularBoothEditor_All },
            { ELocalMateriayType.SEMSeniorProductDetails, ExportColumnConfig.SEMSeniorProductDetailsEditor_All },
            { ELocalMateriayType.SEMSeniorPTMixed, ExportColumnConfig.SEMSeniorPTMixedEditor_All },
            { ELocalMateriayType.SEMSeniorServerBook, ExportColumnConfig.SEMSeniorServerBookEditor_All },
            { ELocalMateriayType.SEMSeniorSupreme, ExportColumnConfig.SEMSeniorSupremeEditor_All },
            { ELocalMateriayType.SEMSeniorTitleAtlas, ExportColumnConfig.SEMSeniorTitleAtlasEditor_All },
            { ELocalMateriayType.SEMSeniorWindow, ExportColumnConfig.SEMSeniorWindowEditor_All },
            { ELocalMateriayType.SEMSubChain, ExportColumnConfig.SEMSeniorSubChainEditor_All },
            { ELocalMateriayType.SEMTagAbstract, ExportColumnConfig.SEMTagAbstractEditor_All }
        };

        /// <summary>
        /// Maps each senior creative type to the table queried for it per plan. Group, Plan,
        /// Keyword and SEMIdea are absent, so the loop in DoExport skips them and they take their
        /// own branches.
        /// </summary>
        private Dictionary<ELocalMateriayType, Table> _DataTypeToTable = new Dictionary<ELocalMateriayType, Table>
            {
                { ELocalMateriayType.SEMHunter, SEMSeniorHunterEditor},
                { ELocalMateriayType.SEMSeniorAndroid, SEMSeniorAndroidEditor},
                { ELocalMateriayType.SEMSeniorAndroidDetail,SEMSeniorAndroidDetailEditor},
                { ELocalMateriayType.SEMSeniorArticleDetails,SEMSeniorArticleDetailsEditor},
                { ELocalMateriayType.SEMSeniorAtlas,SEMSeniorAtlasEditor},
                { ELocalMateriayType.SEMSeniorCard,SEMSeniorCardEditor},
                { ELocalMateriayType.SEMSeniorCardSubChain,SEMSeniorCardSubChainEditor},
                { ELocalMateriayType.SEMSeniorGoldenZone,SEMSeniorGoldenzoneEditor},
                { ELocalMateriayType.SEMSeniorGoodsHologram,SEMSeniorGoodsHologramEditor},
                { ELocalMateriayType.SEMSeniorHotspot,SEMSeniorHotspotEditor},
                { ELocalMateriayType.SEMSeniorImgLink,SEMSeniorImgLinkEditor},
                { ELocalMateriayType.SEMSeniorIndustrySenior,SEMSeniorIndustrySeniorEditor},
                { ELocalMateriayType.SEMSeniorIosApp,SEMSeniorIosAppEditor},
                { ELocalMateriayType.SEMSeniorIosDetail,SEMSeniorIosDetailEditor},
                { ELocalMateriayType.SEMSeniorLabeltext,SEMSenitorLabeltextEditor},
                { ELocalMateriayType.SEMSeniorNavigationSupreme,SEMSeniorNavigationSupremeEditor},
                { ELocalMateriayType.SEMSeniorNebulaBanner,SEMSeniorNebulaBannerEditor},
                { ELocalMateriayType.SEMSeniorPanorama,SEMSeniorPanoramaEditor},
                { ELocalMateriayType.SEMSeniorPopularBooth,SEMSeniorPopularBoothEditor},
                { ELocalMateriayType.SEMSeniorProductDetails,SEMSeniorProductDetailsEditor},
                { ELocalMateriayType.SEMSeniorPTMixed,SEMSeniorPTMixedEditor},
                { ELocalMateriayType.SEMSeniorServerBook,SEMSeniorServerBookEditor},
                { ELocalMateriayType.SEMSeniorSupreme,SEMSeniorSupremeEditor},
                { ELocalMateriayType.SEMSeniorTitleAtlas,SEMSeniorTitleAtlasEditor},
                { ELocalMateriayType.SEMSeniorWindow,SEMSeniorWindowEditor},
                { ELocalMateriayType.SEMSubChain,SEMSeniorSubChainEditor},
                { ELocalMateriayType.SEMTagAbstract,SEMTagAbstractEditor},
            };

        // 声明一个BlockingCollection对象 最大值为无限大
        private BlockingCollection<List<string>> readCollection = null;
        /// <summary>
        /// 消费者
        /// </summary>
        private Thread mAddThread = null;
        /// <summary>
        /// Latest row written at each level (Account, Group, Plan), copied as the leading cells of
        /// every child row. WriteEmptyData appends blanks to the Plan entry so that later child
        /// types start further to the right.
        /// </summary>
        private ConcurrentDictionary<ELocalMateriayType, List<string>> headerDataDict = new ConcurrentDictionary<ELocalMateriayType, List<string>>();
        /// <summary>
        /// Caches the GetAttachBinderData value per type, which goes into cell 0 of every row of
        /// that type.
        /// </summary>
        private ConcurrentDictionary<ELocalMateriayType, string> mParentNameDict = new ConcurrentDictionary<ELocalMateriayType, string>();
        /// <summary>
        /// Serialises the read-add-set of the progress value in mBatchAddValue.
        /// </summary>
        private object mLocker = new object();

        public AccountExport(Progress aProgress, ExportSelectModel aData)
        {
            mData = aData;
            mProgress = aProgress;

            // The writer starts here, before Export, and blocks in Take until the first row is
            // queued.
            InitWriteThread();
        }

        // 消费者
        private void InitWriteThread()
        {
            try
            {
                // No bound is given, so Add never blocks the producer; rows pile up in memory
                // whenever reading outpaces writing.
                readCollection = new BlockingCollection<List<string>>();
                // Keeps one writer per instance.
                if (mAddThread == null)
                {
                    mAddThread = new Thread(DoWriteToPath);
                    // A background thread does not keep the process alive if the app exits while
                    // the writer is still waiting for rows.
                    mAddThread.IsBackground = true;
                    mAddThread.Start();
                }
            }
            catch (Exception ex)
            {
                // Only logged. If the thread did not start, nothing drains the queue and Export
                // waits until the progress is cancelled.
                AppLogger.Logger.Error("DoWriteToPath", ex);
            }
        }

        public bool Export()
        {
            try
            {
                // Reset before producing, so the wait below ends only when the writer has finished
                // this run.
                mFinish = false;
                bool rv = false;

                // Produces every row synchronously on this thread. Its result is returned only if
                // the writer then also finishes without a cancel.
                rv = DoExport();

                // The null end marker is queued even when DoExport failed, so the writer always
                // stops and closes the file, keeping the rows queued so far.
                readCollection.Add(null);
                // Polls with DoEvent so the UI stays responsive. If the writer hits an IO error it
                // calls mProgress.Cancel(), IsCancel turns true, and Export returns false instead
                // of waiting forever.
                while (!mFinish)
                {
                    if (mProgress.IsCancel)
                        return false;
                    Thread.Sleep(1);

                    DoEventHelper.DoEvent();
                }

                // A cancel that arrives just as the writer finishes still marks the export as
                // failed.
                if (mProgress.IsCancel)
                    return false;

                return rv;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                // Exceptions are logged and reported as a failed export.
                return false;
            }
        }

        /// <summary>
        /// 开始导出数据到excel
        /// </summary>
        /// <returns></returns>
        private bool DoExport()
        {
            try
            {
                // Lets a cancel made before the walk starts return at once.
                if (mProgress.IsCancel)
                    return false;
                List<ELocalMateriayType> lstType = mData.DataTypes;
                // Passed as the extra report columns to every row writer; rows get those cells
                // only for columns put in this list.
                List<SqlColumn> lstAllCol = new List<SqlColumn>();

                // Column list for each selected type, taken from the chosen column set; every
                // later lookup by type goes through this.
                Dictionary<ELocalMateriayType, List<SqlColumn>> dicIndex = new Dictionary<ELocalMateriayType, List<SqlColumn>>();

                EExportSelectType exportSelectType = mData.ExportType;

                // Small has entries only for Group and Plan, so selecting any other type with
                // Small throws KeyNotFoundException, which the catch below turns into false. An
                // ExportType outside these three cases leaves dicIndex empty, and the title loop
                // then throws the same way on the first selected type.
                switch (exportSelectType)
                {
                    case EExportSelectType.Small:
                        foreach (var i in lstType)
                        {
                            var subLstCol = _SmallConfigDict[i];
                            dicIndex[i] = subLstCol;
                        }
                        break;
                    case EExportSelectType.Basic:
                        foreach (var i in lstType)
                        {
                            var subLstCol = _BasicConfigDict[i];
                            dicIndex[i] = subLstCol;
                        }
                        break;
                    case EExportSelectType.All:
                        foreach (var i in lstType)
                        {
                            var subLstCol = _AllConfigDict[i];
                            dicIndex[i] = subLstCol;
                        }
                        break;
                }




                // Plan columns whose lower-case name matches one of these keys get this fixed
                // header text in place of the title from AccountExportHelper.GetTitle.
                Dictionary<string, string> planDic = new Dictionary<string, string>()
                {
                    {"pcmlabeltag","计划类型(无线/全域/搜索)" },
                    {"pcmwebsite","投放媒体" },
                    {"pcmprovince","区域设置" },
                    {"pcmstarttime","投放时段" }
                };

                // Title row: a first header cell, an optional account-id header when NeedID is
                // set, the account-name header, then each selected type's columns in
                // mData.DataTypes order. Every data row keeps the same two or three leading cells.
                List<string> lstTitle = new List<string>();
                //1
                lstTitle.Add(AccountName.Title);
                //2
                if (mData.NeedID)
                    lstTitle.Add(Account.AccountId.Title);

                lstTitle.Add(Account.AccountName.Title);

                // With DataTypes [Group, Plan, Keyword] and NeedID set, the title has 3 leading
                // cells, then all Group columns, then Plan columns, then Keyword columns.
                foreach (var dataType in mData.DataTypes)
                {
                    foreach (var i in dicIndex[dataType])
                    {

                        if (dataType == ELocalMateriayType.Plan)
                        {
                            var c = i.Name.ToLower();
                            if (planDic.TryGetValue(c, out var val))
                            {
                                lstTitle.Add(val);
                                continue;
                            }
                        }
                        lstTitle.Add(AccountExportHelper.GetTitle(dataType, i, true));


                    }

                }

                // Queued before any data, so the writer emits it as the first record.
                readCollection.Add(lstTitle);
                if (mProgress.IsCancel)
                    return false;

                // Each entry's key is used as the account id, matched to AccItem.Aid. Its value
                // maps group keys to lists of plan keys, which are passed to BGroup.SelectSingle
                // and BPlan.SelectSingle below.
                foreach (var i2 in mData.SelectPlanIds)
                {
                    if (mProgress.IsCancel)
                        return false;
                    AccItem account = AppConfig.AccountList.Find(x => x.Aid == i2.Key);
                    // One progress step per account, counted even when the account is not in
                    // AppConfig.AccountList.
                    mBatchAddValue(mProgress);

                    // An account not found there produces no rows at all.
                    if (account != null)
                    {
                        // 写入表头数据
                        WriteAccountHeader(account.Aid, account.AName);

                        if (i2.Value != null && i2.Value.Count > 0)
                        {
                            foreach (var i3 in i2.Value)
                            {

                                if (mProgress.IsCancel)
                                    return false;
                                // Every group reads the Group column list, so Group must be among
                                // the selected DataTypes; otherwise this lookup throws and
                                // DoExport returns false through its catch.
                                var tmpColumns = dicIndex[ELocalMateriayType.Group];
                                // Copied so that appending AllRegion below leaves the shared
                                // static configuration list unchanged.
                                List<SqlColumn> lstCol = new List<SqlColumn>(tmpColumns);
                                // WriteGroupData builds the allregion cell from
                                // GroupEditor.AllRegion, so that column is added to the query
                                // whenever the configured set has a column whose underlying name
                                // is allregion.
                                if (lstCol.Find(x => x.Column.Name.ToLower().Equals("allregion")) != null)
                                {
                                    lstCol.Add(GroupEditor.AllRegion);
                                }
                                var itemGroup = BGroup.SelectSingle(i2.Key, i3.Key, lstCol.ToArray());
                                // One step per group, taken before the null check, so groups that
                                // are not found are counted too.
                                mBatchAddValue(mProgress);
                                if (itemGroup == null)
                                    continue;

                                // Writes the group row and stores it as the prefix for this
                                // group's plans.
                                WriteGroupData(itemGroup, dicIndex[ELocalMateriayType.Group], lstAllCol);

                                if (i3.Value != null && i3.Value.Count > 0)
                                {
                                    foreach (var i4 in i3.Value)
                                    {
                                        if (mProgress.IsCancel)
                                            return false;

                                        // The plan row is written only when Plan is selected. A
                                        // plan that is not found costs one step and skips all of
                                        // its children.
                                        if (mData.DataTypes.Contains(ELocalMateriayType.Plan))
                                        {
                                            var itemPlan = BPlan.SelectSingle(i2.Key, i4, dicIndex[ELocalMateriayType.Plan].ToArray());
                                            if (itemPlan == null)
                                            {
                                                // This is the same single step the loop's final
                                                // mBatchAddValue would add. Each plan therefore
                                                // advances progress by 1 plus its children's counts:
                                                // a plan with 4 keywords and 2 ideas adds 4 + 2 + 1
                                                // = 7.
                                                mBatchAddValue(mProgress);
                                                continue;
                                            }
                                            WritePlanData(itemPlan.Value, dicIndex[ELocalMateriayType.Plan], lstAllCol);
                                        }

                                        if (mData.DataTypes.Contains(ELocalMateriayType.Keyword))
                                        {
                                            var itemKeywordList = BKeyword.SelectByPlan(i2.Key, i4, dicIndex[ELocalMateriayType.Keyword].ToArray());
                                            // Writes one row per keyword, then pads the stored
                                            // Plan row by the keyword column count, so the cells
                                            // of types written later start after the keyword
                                            // columns.
                                            ExecAnyScope(itemKeywordList, dicIndex[ELocalMateriayType.Keyword], lstAllCol, WriteKeywordData);
                                            mBatchAddValue(mProgress, itemKeywordList.Count);
                                        }


                                        if (mData.DataTypes.Contains(ELocalMateriayType.SEMIdea))
                                        {
                                            var itemSemIdeaList = BSEMIdea.SelectByPlan(i2.Key, i4, dicIndex[ELocalMateriayType.SEMIdea].ToArray());
                                            // Same pattern for ideas. If the Plan row held 10
                                            // cells and there are 5 keyword columns, the idea rows
                                            // copy 15 leading cells and their own cells start at
                                            // the 16th.
                                            ExecAnyScope(itemSemIdeaList, dicIndex[ELocalMateriayType.SEMIdea], lstAllCol, WriteIdeaData);
                                            mBatchAddValue(mProgress, itemSemIdeaList.Count);
                                        }



                                        // Senior types are written after Keyword and SEMIdea, in
                                        // DataTypes order. Each one pads the Plan row after its
                                        // rows, even when its reader returned no rows, so column
                                        // positions stay the same from plan to plan.
                                        foreach (var dataType in mData.DataTypes)
                                        {
                                            if (_DataTypeToTable.ContainsKey(dataType))
                                            {
                                                // Queries the type's mapped table by account and
                                                // plan with only that type's configured columns.
                                                var itemSEMSeniorList = AccountExportHelper.SelectByPlan(i2.Key, i4, _DataTypeToTable[dataType], dicIndex[dataType].ToArray());
                                                foreach (var i in itemSEMSeniorList.Read())
                                                {
                                                    WriteSemPlatformData(i, dataType, dicIndex[dataType], lstAllCol);

                                                }
                                                WriteEmptyData(dicIndex[dataType]);
                                                mBatchAddValue(mProgress, itemSEMSeniorList.Count);
                                            }
                                        }

                                        // The one step each plan counts itself.
                                        mBatchAddValue(mProgress);

                                    }

                                }
                            }

                        }

                    }
                }


                // True even when accounts, groups or plans were skipped because they were not
                // found.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception ends the walk. Rows already queued are still written, because
                // Export queues the end marker either way.
                AppLogger.Logger.Error("错误", ex);

                return false;
            }

        }

        /// <summary>
        /// 写入账户数据
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="accountName"></param>
        private void WriteAccountHeader(long accountId, string accountName)
        {
            // Row shape: cell 0 from the Account type's GetAttachBinderData, the account id when
            // NeedID is set, then the account name, matching the title's leading cells.
            List<string> header = new List<string>();
            header.Add(ELocalMateriayType.Account.GetAttachBinderData());
            if (mData.NeedID)
                header.Add(accountId.ToString());
            header.Add(accountName);

            // Stored before queuing so that WriteGroupData can copy it; the same list instance is
            // both stored and queued.
            headerDataDict[ELocalMateriayType.Account] = header;
            readCollection.Add(header);
        }

        /// <summary>
        /// 写入推广单元维度数据
        /// </summary>
        /// <param name="group"></param>
        /// <param name="configColumns"></param>
        /// <param name="allColumns"></param>
        private void WriteGroupData(DataReaderItem? group, List<SqlColumn> configColumns, List<SqlColumn> allColumns)
        {
            try
            {
                // Nothing is written when BGroup.SelectSingle found no group.
                if (group == null)
                    return;

                List<string> lstColValue = new List<string>();

                // Copies the account row, then overwrites cell 0 with the Group label and, when
                // NeedID is set, cell 1 with the group id. Without NeedID, cell 1 stays the
                // account name. Example with NeedID: [label, 123, name] becomes [Group label,
                // groupId, name, group cells…].
                lstColValue.AddRange(headerDataDict[ELocalMateriayType.Account]);
                if (!mParentNameDict.ContainsKey(ELocalMateriayType.Group))
                {
                    mParentNameDict[ELocalMateriayType.Group] = ELocalMateriayType.Group.GetAttachBinderData();
                }

                lstColValue[0] = mParentNameDict[ELocalMateriayType.Group];
                if (mData.NeedID)
                    lstColValue[1] = group.Value[GroupEditor.GroupId].ToString();


                foreach (var i in configColumns)
                {
                    // The allregion cell is formatted from the group's Regions value together with
                    // the AllRegion field parsed as an int, falling back to 0.
                    if (i.Name.ToLower().Equals("allregion"))
                    {
                        var allAsBig = MyConvert.ToInt((string)group.Value[GroupEditor.AllRegion], 0);
                        lstColValue.Add(AccountExportHelper.GetGroupContent(i, group.Value[GroupEditor.Regions], allAsBig));
                    }
                    else
                        lstColValue.Add(AccountExportHelper.GetGroupContent(i, group.Value[i]));
                }

                // Stored as the prefix for this group's plans; when there is no report config,
                // this same list is queued below.
                headerDataDict[ELocalMateriayType.Group] = lstColValue;
                // With a report config, a copy is padded up to mMaxCount and the value of
                // GetDataRange is appended. Group rows get no allColumns cells.
                if (mData.ReportConfig != null)
                {
                    var temValue = new List<string>();
                    temValue.AddRange(lstColValue);
                    for (int i = temValue.Count; i < mMaxCount; i++)
                    {
                        temValue.Add("");
                    }
                    temValue.Add(mData.ReportConfig.GetDataRange());


                    readCollection.Add(temValue);
                }
                else
                {
                    readCollection.Add(lstColValue);
                }


            }
            catch (Exception ex)
            {
                // A failure is logged and only this group row is dropped; DoExport carries on with
                // the group's plans.
                AppLogger.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 写入计划推广维度数据
        /// </summary>
        /// <param name="plan"></param>
        /// <param name="configColumns"></param>
        /// <param name="allColumns"></param>
        private void WritePlanData(DataReaderItem plan, List<SqlColumn> configColumns, List<SqlColumn> allColumns)
        {
            try
            {
                List<string> lstColValue = new List<string>();

                // Copies the group row, so every plan row repeats its group's cells before the
                // plan's own.
                lstColValue.AddRange(headerDataDict[ELocalMateriayType.Group]);

                if (!mParentNameDict.ContainsKey(ELocalMateriayType.Plan))
                {
                    mParentNameDict[ELocalMateriayType.Plan] = ELocalMateriayType.Plan.GetAttachBinderData();
                }

                lstColValue[0] = mParentNameDict[ELocalMateriayType.Plan];
                // The plan id is read as a nullable long and formatted by DisplayHelper.Long.
                if (mData.NeedID)
                    lstColValue[1] = DisplayHelper.Long((long?)plan[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId]);

                foreach (var i in configColumns)
                {
                    lstColValue.Add(AccountExportHelper.GetPlanContent(i, plan[i]));
                }

                // Prefix for the plan's keywords, ideas and senior rows; WriteEmptyData appends
                // blanks to this list as each child type is finished.
                headerDataDict[ELocalMateriayType.Plan] = lstColValue;

                if (mData.ReportConfig != null)
                {
                    var temValue = new List<string>();
                    temValue.AddRange(lstColValue);
                    for (int i = temValue.Count; i < mMaxCount; i++)
                    {
                        temValue.Add("");
                    }
                    temValue.Add(mData.ReportConfig.GetDataRange());

                    // Extra report columns are read from the plan by column name and appended
                    // after the date range.
                    foreach (var i in allColumns)
                    {
                        temValue.Add(AccountExportHelper.GetPlanContent(i, plan[i.Name]));
                    }

                    readCollection.Add(temValue);
                }
                else
                {
                    readCollection.Add(lstColValue);
                }

            }
            catch (Exception ex)
            {
                // Logged only; the plan's children are still queried, and they copy whatever Plan
                // row is currently stored.
                AppLogger.Logger.Error("WritePlanData", ex);
            }
        }

        /// <summary>
        /// 写入创意信息
        /// </summary>
        /// <param name="idea"></param>
        /// <param name="configColumns"></param>
        /// <param name="allColumns"></param>
        private void WriteIdeaData(DataReaderItem? idea, List<SqlColumn> configColumns, List<SqlColumn> allColumns)
        {
            try
            {
                if (idea == null)
                    return;

                List<string> lstColValue = new List<string>();

                // Copies the Plan row, including blanks added for child types written before
                // ideas. Idea rows are never stored as a prefix.
                lstColValue.AddRange(headerDataDict[ELocalMateriayType.Plan]);

                if (!mParentNameDict.ContainsKey(ELocalMateriayType.SEMIdea))
                {
                    mParentNameDict[ELocalMateriayType.SEMIdea] = ELocalMateriayType.SEMIdea.GetAttachBinderData();
                }

                lstColValue[0] = mParentNameDict[ELocalMateriayType.SEMIdea];

                // With NeedID set, cell 1 holds the idea id in place of the plan id.
                if (mData.NeedID)
                    lstColValue[1] = idea.Value[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.IdeaId].ToString();

                foreach (var i in configColumns)
                {
                    // Configured idea columns are appended after the copied prefix, formatted by
                    // AccountExportHelper.GetIdeaContent.
                    lstColValue.Add(AccountExportHelper.GetIdeaContent(i, idea.Value[i]));
                }

                if (mData.ReportConfig != null)
                {
                    var temValue = new List<string>();
                    temValue.AddRange(lstColValue);
                    for (int i = temValue.Count; i < mMaxCount; i++)
                    {
                        temValue.Add("");
                    }
                    temValue.Add(mData.ReportConfig.GetDataRange());

                    foreach (var i in allColumns)
                    {
                        temValue.Add(AccountExportHelper.GetIdeaContent(i, idea.Value[i.Name]));
                    }

                    // Queued directly; no idea row becomes the prefix for another row.
                    readCollection.Add(temValue);
                }
                else
                {
                    readCollection.Add(lstColValue);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Writes one senior creative row of dataType under the current plan. Unlike the keyword
        /// and idea writers, it reads the id from the field named "id". Configured cells are
        /// formatted by GetSeniorIdeaContent, while the extra report columns use GetIdeaContent.
        /// </summary>
        private void WriteSemPlatformData(DataReaderItem? idea, ELocalMateriayType dataType, List<SqlColumn> configColumns, List<SqlColumn> allColumns)
        {
            try
            {
                if (idea == null)
                    return;

                List<string> lstColValue = new List<string>();

                lstColValue.AddRange(headerDataDict[ELocalMateriayType.Plan]);

                // The label is cached per dataType, because every senior type goes through this
                // one method.
                if (!mParentNameDict.ContainsKey(dataType))
                {
                    mParentNameDict[dataType] = dataType.GetAttachBinderData();
                }

                lstColValue[0] = mParentNameDict[dataType];

                // Cell 1 gets the creative's own id only when NeedID is set; without it, cell 1
                // keeps the account name from the prefix.
                if (mData.NeedID)
                    lstColValue[1] = idea.Value["id"].ToString();

                foreach (var i in configColumns)
                {
                    var b = AccountExportHelper.GetSeniorIdeaContent(i, idea.Value[i]);
                    lstColValue.Add(b);
                }

                if (mData.ReportConfig != null)
                {
                    var temValue = new List<string>();
                    temValue.AddRange(lstColValue);
                    for (int i = temValue.Count; i < mMaxCount; i++)
                    {
                        temValue.Add("");
                    }
                    temValue.Add(mData.ReportConfig.GetDataRange());

                    // Extra report columns are looked up by name on the same item.
                    foreach (var i in allColumns)
                    {
                        temValue.Add(AccountExportHelper.GetIdeaContent(i, idea.Value[i.Name]));
                    }

                    readCollection.Add(temValue);
                }
                else
                {
                    readCollection.Add(lstColValue);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 写入关键词信息
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="configColumns"></param>
        /// <param name="allColumns"></param>
        private void WriteKeywordData(DataReaderItem? keyword, List<SqlColumn> configColumns, List<SqlColumn> allColumns)
        {
            try
            {
                if (keyword == null)
                    return;

                List<string> lstColValue = new List<string>();

                // Keyword rows copy the Plan row before any padding for later child types, because
                // keywords are written first.
                lstColValue.AddRange(headerDataDict[ELocalMateriayType.Plan]);

                if (!mParentNameDict.ContainsKey(ELocalMateriayType.Keyword))
                {
                    mParentNameDict[ELocalMateriayType.Keyword] = ELocalMateriayType.Keyword.GetAttachBinderData();
                }

                lstColValue[0] = mParentNameDict[ELocalMateriayType.Keyword];

                // With NeedID set, cell 1 holds the keyword id.
                if (mData.NeedID)
                    lstColValue[1] = keyword.Value[Prilarix.Data.V3.HuiChuan.KeywordEditor.KeywordId].ToString();

                foreach (var i in configColumns)
                {
                    // The whole keyword item is passed as well, so the formatter can read other
                    // fields of the same keyword.
                    lstColValue.Add(AccountExportHelper.GetKeywordContent(i, keyword.Value[i], keyword));
                }

                if (mData.ReportConfig != null)
                {
                    var temValue = new List<string>();
                    temValue.AddRange(lstColValue);
                    for (int i = temValue.Count; i < mMaxCount; i++)
                    {
                        temValue.Add("");
                    }
                    temValue.Add(mData.ReportConfig.GetDataRange());

                    foreach (var i in allColumns)
                    {
                        temValue.Add(AccountExportHelper.GetKeywordContent(i, keyword.Value[i.Name], keyword));
                    }

                    // Only the report variant carries the date range and extra columns.
                    readCollection.Add(temValue);
                }
                else
                {
                    readCollection.Add(lstColValue);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 无数据时写入空行
        /// </summary>
        /// <param name="configColumns"></param>
        private void WriteEmptyData(List<SqlColumn> configColumns)
        {
            // Appends one blank per configured column to the stored Plan row, which later child
            // rows copy; it queues nothing itself. It has no catch, so a missing Plan row throws
            // into DoExport's catch.
            foreach (var i in configColumns)
            {
                headerDataDict[ELocalMateriayType.Plan].Add("");
            }

        }

        /// <summary>
        /// 循环大数据导出
        /// </summary>
        /// <param name="resultSearch"></param>
        /// <param name="records"></param>
        /// <param name="records2"></param>
        /// <param name="aScopeAction"></param>
        /// <returns></returns>
        private void ExecAnyScope(DataReader resultSearch, List<SqlColumn> records, List<SqlColumn> records2, Action<DataReaderItem?, List<SqlColumn>, List<SqlColumn>> aScopeAction = null)
        {
            // Streams every item from the reader and hands it to the writer action. With a null
            // action the items are read but no rows are written.
            foreach (var tmp in resultSearch.Read())
            {
                if (aScopeAction != null)
                    aScopeAction(tmp, records, records2);
            }
            // Padding happens after the loop even when the reader returned nothing.
            WriteEmptyData(records);
        }

        private void mBatchAddValue(Progress progress, int? aAdd = null)
        {
            lock (mLocker)
            {
                // Reads the current value, treating a non-numeric one as 0, then adds 1 or aAdd.
                // Example: Value 7 with aAdd 3 sets 10; with no aAdd it sets 8.
                int value = MyConvert.ToInt(progress.Value, 0);
                if (aAdd == null)
                    Interlocked.Increment(ref value);
                else
                    value += MyConvert.ToInt(aAdd, 0);
                // The lock keeps another caller from reading the same old value before this one is
                // set.
                progress.SetValue(value);
            }
        }
        private void DoWriteToPath()
        {
            try
            {
                // FileMode.Create creates the file or truncates an existing one.
                using (var excel = new FileStream(mData.FilePath, FileMode.Create))
                {
                    // The same Encoding.Default is given to the stream and, as a code page, to the
                    // CSV configuration, so both use one encoding.
                    using (var writer = new StreamWriter(excel, Encoding.Default))
                    {
                        using (var csvWriter = new CsvWriter(writer, CSVConfig.GetConfig(Encoding.Default.CodePage)))
                        {
                            while (true)
                            {
                                // Take blocks until the producer queues a row.
                                var oneRow = readCollection.Take();


                                // The null end marker from Export stops the loop.
                                if (oneRow == null)
                                    break;

                                // Rows have different lengths, so each row's cells are written as
                                // they come, with no fixed column count.
                                for (int i = 0; i < oneRow.Count; i++)
                                {
                                    csvWriter.WriteField(oneRow[i]);
                                }
                                // Ends the record, so the next row starts on a new line.
                                csvWriter.NextRecord();

                            }
                        }
                    }
                }

                // Set only after the using blocks have flushed and closed the file, so when Export
                // sees it the file is complete.
                mFinish = true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                // Cancelling ends Export's wait loop with false and makes DoExport stop at its
                // next IsCancel check; rows still in the queue are not written.
                mProgress.Cancel();
            }
        }

    }
}
