/*
 * Reads, copies and deletes rows of the iOS app-detail component table. GetIdea returns the first
 * row for one component ID. InsertCopy and ComponentToSelect read source rows in batches and give
 * each row a new ID in the target account. When the account differs they rewrite image paths,
 * level and bindings, then queue inserts for the component row, a component-list row and an Add
 * tag. CheckBuildMissData lists packages whose existence check fails. DeleteListByDb removes
 * Add-tagged rows, marks other rows with a Delete tag, and only counts rows already tagged Delete.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// ios详情页
    /// </summary>
    public partial class BComponentIosAppDetail
    {
        /// <summary>
        /// 获得创意数据
        /// </summary>
        /// <param name="aId"></param>
        /// <returns></returns>
        public ComponentIosAppDetail GetIdea(long aId)
        {
            // Selects all columns filtered by ComponentID and runs on the command's default index,
            // since no DBIndex is passed.
            Command command =
                ComponentIosAppDetailEditor.Select();
            command.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == aId;

            DataReader reader = command.ExecuteDataReader();

            ComponentIosAppDetail ideaItem = null;

            // Only the first matching row is turned into a model before the loop breaks; when
            // nothing matches, the method returns null.
            foreach (var item in reader.Read())
            {
                ideaItem = new ComponentIosAppDetail(item);
                break;
            }

            return ideaItem;
        }

        /// <summary>
        /// Prefix for the debug log lines written by InsertCopy.
        /// </summary>
        string aCopyCommondName = "IosAppDetail复制";
        /// <summary>
        /// 复制,目前只针对本地的账户可用
        /// </summary>
        /// <param name="_TargetIndex">要复制的目标账户</param>
        /// <param name="_SourceAccount"></param>
        /// <param name="aComponentIdeaIDs">Ids集合</param>
        /// <returns></returns>
        public int InsertCopy(DBIndex _TargetIndex, long aTargetAccount, long _SourceAccount,
            DBIndex _SourceIndex,List<long> aComponentIdeaIDs, Progress aProgress)
        {
            // Returned to the caller and written into the closing log line.
            int copyCount = 0;

            // aProgress is dereferenced here without a null check, so callers must pass one even
            // though later code tests it for null.
            aProgress.Reset();

            LogX.Debug(aCopyCommondName + "," + "开始复制,条数:" + aComponentIdeaIDs.Count);

            //复制所有账户级别的关联数据
            BTag tag = new BTag();
            tag.CopyAccountType(_TargetIndex, aTargetAccount, _SourceAccount, _SourceIndex);

            // Inner progress handed to ProgressHelper.ForEach; it only forwards its messages to
            // aProgress when that is set.
            Progress p = new Progress();
            p.ShowMessage += new Action<string>(delegate (string obj)
            {
                if (aProgress != null)
                    aProgress.OnShowMessage(obj);
            });

            // Finds the source account's own library relation: FileID and ChildID both equal the
            // account number as text, and LibType is 3. It yields null when there is none.
            MaterialLibRelationVo lib = CsvRepository.MaterialLibRelation.GetValueToArray(c => c.FileID == _SourceAccount.ToString() && c.ChildID == _SourceAccount.ToString()).Where(c => c.LibType == 3).FirstOrDefault();

            Dictionary<long, MaterialLibRelationVo> sRelation = new Dictionary<long, MaterialLibRelationVo>();
            // Maps the LibType 3 relations under that library by ChildID as a long. ToDictionary
            // throws if two relations share a ChildID. The map stays empty when no library row was
            // found.
            if (lib != null)
                sRelation = CsvRepository.MaterialLibRelation.GetValueToArray(c => c.FileID.ToInt64() == lib.ChildID.ToInt64()).Where(c => c.LibType == 3).ToDictionary(c=>c.ChildID.ToInt64());

            ObjectRepository<MaterialLibRelationVo> targetR = CsvRepository.MaterialLibRelation;
            // The two Sql-to modes (SqlToCsv2 and SqlToSql) switch AppendFile on for targetR;
            // every other mode leaves targetR as the CSV relation repository.
            switch (Prilarix.Data.V3.MyDB.HcCopyMode)
            {
                case Data.MyDB.EMyDBCopyMode.CsvToCsv:
                    targetR = CsvRepository.MaterialLibRelation;
                    break;
                case Data.MyDB.EMyDBCopyMode.CsvToSql:
                    targetR = CsvRepository.MaterialLibRelation;
                    break;
                case Data.MyDB.EMyDBCopyMode.SqlToCsv:
                    targetR = CsvRepository.MaterialLibRelation;
                    break;
                case Data.MyDB.EMyDBCopyMode.SqlToCsv2:
                    targetR.AppendFile = true;
                    break;
                case Data.MyDB.EMyDBCopyMode.SqlToSql:
                    targetR.AppendFile = true;
                    break;
                default:
                    break;
            }

            //查询IosAppDetail表
            Command _SelectCommand = ComponentIosAppDetailEditor.Select();

            // Built once per call from the component type, the target account, the relation map
            // and targetR; only its Log text is used in the next line.
            CommandInfo bombCom = CommandInfo.Bombo(ELocalMateriayType.ComponentIosAppDetail, aTargetAccount, sRelation, targetR);

            LogX.Debug(aCopyCommondName + "," + "开始移动语法" + ",耗时:" + bombCom.Log);

            TimerX t = new TimerX();
            t.Start();
            // ProgressHelper.ForEach is given the IDs with 2000 as the group size, and the lambda
            // receives each group as ids.
            ProgressHelper.ForEach(aComponentIdeaIDs, 2000, aProgress, p, ids =>
            {
                List<Command> commands = new List<Command>();
                //所有的下标分配需要统一一下，不然复制后的新数据可能引用不到之前的图片
                _SelectCommand.WhereBuilder = (ComponentIosAppDetailEditor.ComponentID == ids.ToArray());

                // Rows are read from the source index, while inserts later go to _TargetIndex.
                DataReader reader = _SelectCommand.ExecuteDataReader(_SourceIndex);

                foreach (var item in reader.Read())
                {
                    //新的id
                    long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);


                    // Each source row gets a new ID drawn for the target account under the
                    // ComponentIdea type. The picture, level and bindings columns are read so they
                    // can be overridden.
                    string apppic = MyConvert.ToString(item[ComponentIosAppDetailEditor.Apppic]);
                    int level = MyConvert.ToInt32(item[ComponentIosAppDetailEditor.ComponentLevel]);
                    string componentBindings = MyConvert.ToString(item[ComponentIosAppDetailEditor.ComponentBindings]);
                    string pic1img = MyConvert.ToString(item[ComponentIosAppDetailEditor.Pic1img]);
                    string pic2img = MyConvert.ToString(item[ComponentIosAppDetailEditor.Pic2img]);
                    string pic3img = MyConvert.ToString(item[ComponentIosAppDetailEditor.Pic3img]);
                    string pic4img = MyConvert.ToString(item[ComponentIosAppDetailEditor.Pic4img]);
                    string pic5img = MyConvert.ToString(item[ComponentIosAppDetailEditor.Pic5img]);
                    string pic6img = MyConvert.ToString(item[ComponentIosAppDetailEditor.Pic6img]);

                    // A copy inside the same account keeps the values as read. For another
                    // account, the seven image paths are converted, level becomes 1, and bindings
                    // name only the target, e.g. target 42 gives {"accounts":[42]}.
                    if (aTargetAccount != _SourceAccount)
                    {
                        apppic = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, apppic);
                        level = 1;
                        componentBindings = "{\"accounts\":[" + aTargetAccount.ToString() + "]}";
                        pic1img = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, pic1img);
                        pic2img = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, pic2img);
                        pic3img = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, pic3img);
                        pic4img = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, pic4img);
                        pic5img = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, pic5img);
                        pic6img = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, pic6img);
                    }

                    // All nine columns are passed as overrides to BuildComponentParameters even
                    // when unchanged; the other columns come from the source row.
                    Dictionary<SqlColumn, object> CustomDic = new Dictionary<SqlColumn, object>();
                    CustomDic.Add(ComponentIosAppDetailEditor.Apppic, apppic);
                    CustomDic.Add(ComponentIosAppDetailEditor.ComponentLevel, level);
                    CustomDic.Add(ComponentIosAppDetailEditor.ComponentBindings, componentBindings);
                    CustomDic.Add(ComponentIosAppDetailEditor.Pic1img, pic1img);
                    CustomDic.Add(ComponentIosAppDetailEditor.Pic2img, pic2img);
                    CustomDic.Add(ComponentIosAppDetailEditor.Pic3img, pic3img);
                    CustomDic.Add(ComponentIosAppDetailEditor.Pic4img, pic4img);
                    CustomDic.Add(ComponentIosAppDetailEditor.Pic5img, pic5img);
                    CustomDic.Add(ComponentIosAppDetailEditor.Pic6img, pic6img);

                    //复制创意
                    commands.Add(
                        BCommandHelper.GetInsertCommand(ComponentIosAppDetailEditor,
                            () => ComponentDataAccess.ComponentRepository.BuildComponentParameters(item, _NewComponentID, null, CustomDic)));

                    //复制创意组关系
                    commands.Add(
                      BCommandHelper.GetInsertCommand(ComponentList,
                          () => BComponentList.GetParameter(_NewComponentID, Prilarix.HuiChuan.Model.EMyType.ComponentIosAppDetail, aTargetAccount)));

                    //加入一条Tag关联Add
                    commands.Add(
                        BCommandHelper.GetInsertCommand(Tag,
                            () => ComponentDataAccess.ComponentRepository.BuildTagParameters(_NewComponentID, ETagType.Add, MyConvert.ToString(item[ComponentIosAppDetailEditor.LocalStatus]))));

                    // Each row adds three commands, so 3333 rows make 9999 and do not flush, while
                    // 3334 rows make 10002 and do. Count/3 is passed as the number of rows.
                    if (commands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(_TargetIndex, commands, aProgress, ResourceKeyB, commands.Count / 3);
                        // Cleared so the call after the loop only sends what is left.
                        commands.Clear();
                    }
                }

                // Runs once per group for the remainder, including when the list is empty.
                BCommandHelper.ExCommand(_TargetIndex, commands, aProgress, ResourceKeyB, commands.Count / 3);
            });


            // Marks completion once after all groups have run.
            if (aProgress != null)
                aProgress.SetCompleted();

            // t.Check reports the time elapsed since t.Start before the group loop.
            LogX.Debug(aCopyCommondName + "," + $"完成复制,条数:{copyCount},耗时:" + t.Check());
            return copyCount;
        }

        /// <summary>
        /// 验证缺少的资源包
        /// </summary>
        /// <param name="_TargetIndex"></param>
        /// <param name="aIds"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public List<string> CheckBuildMissData(DBIndex _TargetIndex, long aTargetAccount, long _SourceAccount,
            DBIndex _SourceIndex, string aCommondName, List<long> aIds, Progress aProgress)
        {
            // As in InsertCopy, aProgress must not be null here.
            aProgress.Reset();

            List<string> missLis = new List<string>();

            // Same mode switch as InsertCopy: only SqlToCsv2 and SqlToSql set AppendFile.
            ObjectRepository<MaterialLibRelationVo> targetR = CsvRepository.MaterialLibRelation;
            switch (Prilarix.Data.V3.MyDB.HcCopyMode)
            {
                case Data.MyDB.EMyDBCopyMode.CsvToCsv:
                    targetR = CsvRepository.MaterialLibRelation;
                    break;
                case Data.MyDB.EMyDBCopyMode.CsvToSql:
                    targetR = CsvRepository.MaterialLibRelation;
                    break;
                case Data.MyDB.EMyDBCopyMode.SqlToCsv:
                    targetR = CsvRepository.MaterialLibRelation;
                    break;
                case Data.MyDB.EMyDBCopyMode.SqlToCsv2:
                    targetR.AppendFile = true;
                    break;
                case Data.MyDB.EMyDBCopyMode.SqlToSql:
                    targetR.AppendFile = true;
                    break;
                default:
                    break;
            }

            // The device package is checked only when targetR has a key equal to the target
            // account number as text.
            if (targetR.ContainsKey(aTargetAccount.ToString())){
                // Takes the first device whose AccountID matches the target account; devices
                // without a positive PackageID are skipped.
                Device device = CsvRepository.Device.FirstOrDefault(c => c.AccountID.ToInt64() == aTargetAccount);
                if (device != null && device.PackageID.ToInt64() > 0)
                {
                    // The setting key is per package, e.g. package 55 uses "CheckPackId:55". A
                    // stored "1" skips the remote existence check.
                    string setingKey = "CheckPackId:" + device.PackageID;
                    string lastCheck = SqlSettings.GetSetting(setingKey, "0");
                    if (!lastCheck.Equals("1"))
                    {
                        if (!QuaveNor.V3.Ali.OssGameImage.ExecuteExist(device.PackageID))
                        {
                            // Entry format is the type name, the device name with its account ID
                            // in parentheses, a looked-up message, and the package ID.
                            missLis.Add(ELocalMateriayType.ComponentIosAppDetail.ToString() + "," + device.Name + "(" + device.AccountID + ")" + "," + StringResources.StringLookup.GetMessage(170645) + device.PackageID);
                        }
                        else
                        {
                            // Only a passing result is saved, so a missing package is checked
                            // again on every call.
                            SqlSettings.SetSettingWithSave(setingKey, "1");
                        }
                    }
                }
            }

            // Relation checks run in groups of 100 IDs with an empty inner progress.
            ProgressHelper.ForEach(aIds, 100, aProgress, new Progress()
            {

            }, ids =>
            {
                // Takes LibType 3 relations of type ComponentIdea for this group's IDs, and looks
                // up each relation's ResID as an image.
                foreach (var item in targetR.Select<MaterialLibRelationVo>(null,new int[] { (int)ELocalMateriayType.ComponentIdea }, ids).Where(c => c.LibType == 3))
                {
                    QuaveNor.V3.Common.OssGameImage file = CsvRepository.OssGameImage.FirstOrDefault(c => c.ImageID.ToInt64() == item.ResID.ToInt64());
                    // Images that are not found or have no positive package ID are skipped.
                    if (file== null || file.PackageID.ToInt64() <= 0)
                        continue;
                    string setingKey = "CheckPackId:" + file.PackageID;
                    string lastCheck = SqlSettings.GetSetting(setingKey, "0");
                    // Unlike the device check, a passing result here is not saved, so the key only
                    // reaches "1" through the device branch.
                    if (!lastCheck.Equals("1"))
                    {
                        if (!QuaveNor.V3.Ali.OssGameImage.ExecuteExist(file.PackageID))
                        {
                            // This entry names the relation's ChildID instead of a device. The
                            // same package can be listed more than once if several relations point
                            // to it.
                            missLis.Add(ELocalMateriayType.ComponentIosAppDetail.ToString() + "," + item.ChildID + "," + StringResources.StringLookup.GetMessage(170645) + file.PackageID);
                        }
                    }
                }
            });
            // An empty list means no package check failed.
            return missLis;
        }

        /// <summary>
        /// 删除实际数据
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int DeleteListByDb(DBIndex _Index,string _Lock,Progress aProgress,List<long> list)
        {
            int _Count = 0;
            // IDs are processed in groups of 500, and _Count collects the totals across all
            // groups.
            ProgressHelper.ForEach(list, 500, aProgress, new Progress()
            {

            }, ids =>
            {
                // A failure in a group is logged and ends only that group; its remaining deletes,
                // marks and tag inserts are skipped.
                try
                {
                    // A cancelled run returns from the group lambda, and every later group returns
                    // at this same check.
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    // Reads only the editor tag, the ID and the local status, which is all the
                    // sorting below needs.
                    Command _command = ComponentIosAppDetailEditor.Select(ComponentIosAppDetailEditor.EditorTag, ComponentIosAppDetailEditor.ComponentID, ComponentIosAppDetailEditor.LocalStatus);
                    _command.WhereBuilder = (ComponentIosAppDetailEditor.ComponentID == ids.ToArray());
                    DataReader reader = _command.ExecuteDataReader(_Index);

                    List<long> adds = new List<long>();
                    List<long> edits = new List<long>();
                    List<Parameters> ps = new List<Parameters>();
                    foreach (var item in reader.Read())
                    {

                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                                return;

                            // The progress value is read, incremented and written back under
                            // ResourceKeyD, so callers locking that object do not lose increments.
                            lock (ResourceKeyD)
                            {
                                int i = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref i);
                                aProgress.SetValue(i);
                            }
                        }
                        //添加状态
                        ETagType status = (ETagType)MyConvert.ToInt(item[ComponentIosAppDetailEditor.EditorTag], 0);

                        // The status comes from EditorTag, and a missing or unreadable value
                        // becomes 0. Rows already tagged Delete are only counted.
                        if (status == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                        }
                        else if (status == ETagType.Add)
                        {
                            // Rows tagged Add are collected for physical removal.
                            adds.Add(item[ComponentIosAppDetailEditor.ComponentID].ToInt64());
                        }
                        else
                        {
                            // Any other status is collected for marking, with a Delete tag
                            // parameter built from the row's LocalStatus.
                            edits.Add(item[ComponentIosAppDetailEditor.ComponentID].ToInt64());
                            ps.Add(ComponentDataAccess.ComponentRepository.BuildTagParameters(item[ComponentIosAppDetailEditor.ComponentID].ToInt64(), ETagType.Delete, MyConvert.ToString(item[ComponentIosAppDetailEditor.LocalStatus])));
                        }
                    }

                    if (adds != null && adds.Count > 0)
                    {
                        // Add rows are removed from the component table first. Their
                        // component-list rows and tags are removed next, with the tag filter
                        // Tag.Id matching the same IDs.
                        int num = ComponentDataAccess.ComponentRepository.DeleteComponentsByIds(_Index, adds);
                        lock (_Lock)
                        {
                            _Count += num;
                        }

                        BComponentList.Delete(_Index, adds);
                        BTag.DeleteTag(_Index, adds, ELocalMateriayType.ComponentIosAppDetail, false, Tag.Id == adds.ToArray());
                    }
                    if (edits != null && edits.Count > 0)
                    {
                        // The returned count is added even if smaller than requested; a shortfall
                        // is only logged, and Delete tags are still inserted for every collected
                        // ID.
                        int num = ComponentDataAccess.ComponentRepository.MarkComponentsEditedList(_Index, edits);
                        lock (_Lock)
                        {
                            _Count += num;

                        }
                        if (edits != null && num < edits.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error("WindowHcDataV3.SqlServerDB.deleteAppDetailList.Count is Error!");
                        }
                        BTag.InsertTag(_Index, ps);
                    }
                }
                catch (Exception ex)
                {
                    Diagnostics.AppLogger.Logger.Error("BComponentIosAppDetail.DeleteListByDb", ex);
                }
            });
            // The total is made up of rows already tagged Delete, rows removed, and rows marked.
            return _Count;
        }

        /// <summary>
        /// 复制组件至其他账户
        /// </summary>
        /// <param name="ids">source组件id</param>
        /// <param name="dTargetAccounts">目标账户</param>
        public void ComponentToSelect(DBIndex _DsourceIndex, List<long> ids, Progress aProgress, List<long> dTargetAccounts)
        {
            // Records the click before any argument checks.
            ConsoleKeyLog.Click("ComponentToSelect");
            string copyCommondName = "ComponentToSelect:";

            // Returns without touching progress when there are no target accounts or no IDs.
            if (dTargetAccounts == null || dTargetAccounts.Count <= 0) return;
            if (ids == null || ids.Count <= 0) return;

            LogX.Debug(copyCommondName + "," + "开始复制,条数:" + ids.Count);
            // The millisecond timestamp makes the progress title distinct between runs.
            string time = DateTime.Now.TimeString(TimeString.Millisecond);
            //更新数量
            if (aProgress != null)
            {
                // Total work is targets times IDs, e.g. 3 accounts with 200 IDs gives 600.
                aProgress.Reset("创意详细复制" + time, dTargetAccounts.Count * ids.Count);
            }
            // Forwards inner progress messages to aProgress when it is set.
            Progress bulkProgress = new Progress();
            bulkProgress.ShowMessage += new Action<string>(delegate (string obj)
            {
                if (aProgress != null)
                    aProgress.OnShowMessage(obj);
            });

            //查询IosAppDetail表
            Command _SelectCommand = ComponentIosAppDetailEditor.Select();

            foreach (long aTargetAccount in dTargetAccounts)
            {
                // Target accounts without a MyDb entry are skipped without a message.
                MyDbInfo ModelT = CsvRepository.MyDb.FirstOrDefault(c => c.AccountID == aTargetAccount);
                if (ModelT == null)
                {
                    continue;
                }
                // The target index comes from the account's database entry and the two CSV flags.
                DBIndex _TargetIndex = CommandHelpter.GetIndex(ModelT, MyDB.HcDbIsCsv, LocalDB.IsCsv());

                // Locked targets are skipped, and the next account is tried.
                if (ComponentDataAccess.ComponentRepository.IsTargetLocked(_TargetIndex, aTargetAccount))
                {
                    continue;
                }

                // This overload gets no relation map, only the CSV relation repository.
                CommandInfo bombCom = CommandInfo.Bombo(ELocalMateriayType.ComponentIosAppDetail, aTargetAccount, CsvRepository.MaterialLibRelation);

                // For each target, IDs are read in groups of 1000 from the source index with the
                // shared select command.
                ProgressHelper.ForEach(ids, 1000, aProgress, bulkProgress, idst =>
                {
                    List<Command> coms = new List<Command>();
                    _SelectCommand.WhereBuilder = (ComponentIosAppDetailEditor.ComponentID == idst.ToArray());
                    DataReader reader = _SelectCommand.ExecuteDataReader(_DsourceIndex);
                    List<MaterialLibRelationVo> rList = new List<MaterialLibRelationVo>();
                    foreach (var item in reader.Read())
                    {
                        //新的id
                        long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);

                        Dictionary<SqlColumn, object> CustomDic = new Dictionary<SqlColumn, object>();
                        // As InsertCopy: another account gets its own image paths, level 1 and bindings.
                        if (aTargetAccount != _DsourceIndex.Account)
                        {
                            // Overrides are only added for another account; within the source
                            // account, BuildComponentParameters gets an empty dictionary and
                            // copies the row as read.
                            CustomDic.Add(ComponentIosAppDetailEditor.ComponentLevel, 1);
                            CustomDic.Add(ComponentIosAppDetailEditor.ComponentBindings, "{\"accounts\":[" + aTargetAccount.ToString() + "]}");
                            // Covers the app picture and the six numbered pictures, the same set
                            // InsertCopy converts.
                            foreach (SqlColumn pic in new SqlColumn[] { ComponentIosAppDetailEditor.Apppic, ComponentIosAppDetailEditor.Pic1img, ComponentIosAppDetailEditor.Pic2img, ComponentIosAppDetailEditor.Pic3img, ComponentIosAppDetailEditor.Pic4img, ComponentIosAppDetailEditor.Pic5img, ComponentIosAppDetailEditor.Pic6img })
                            {
                                CustomDic.Add(pic, BTag.ConvertImagePath(aTargetAccount, _DsourceIndex.Account, MyConvert.ToString(item[pic])));
                            }
                        }

                        //复制创意
                        coms.Add(
                            BCommandHelper.GetInsertCommand(ComponentIosAppDetailEditor,
                                () => ComponentDataAccess.ComponentRepository.BuildComponentParameters(item, _NewComponentID, null, CustomDic)));

                        // Relations whose FileID equals the source component ID are cloned with
                        // both FileID and ChildID set to the new ID.
                        lock (rList)
                        {
                            rList.AddRange(CsvRepository.MaterialLibRelation.GetValueToArray(c => c.FileID.ToInt64() == item[ComponentIosAppDetailEditor.ComponentID].ToInt64()).Select(c =>
                            {
                                MaterialLibRelationVo r = c.CopyNew();
                                r.FileID = _NewComponentID.ToString();
                                r.ChildID = _NewComponentID.ToString();
                                return r;
                            }).ToArray());
                        }

                        //复制创意组关系
                        coms.Add(
                          BCommandHelper.GetInsertCommand(ComponentList,
                              () => BComponentList.GetParameter(_NewComponentID, Prilarix.HuiChuan.Model.EMyType.ComponentIosAppDetail, aTargetAccount)));

                        //加入一条Tag关联Add
                        coms.Add(
                            BCommandHelper.GetInsertCommand(Tag,
                                () => ComponentDataAccess.ComponentRepository.BuildTagParameters(_NewComponentID, ETagType.Add, MyConvert.ToString(item[ComponentIosAppDetailEditor.LocalStatus]))));
                    }
                    // Cloned relations are written to the CSV repository once per group, before
                    // that group's insert commands run.
                    CsvRepository.MaterialLibRelation.InsertReplace(rList.ToArray());
                    // The number passed for grouping comes from GetGroupNum for the target index
                    // and the command count.
                    BCommandHelper.ExCommand(_TargetIndex, coms, aProgress, copyCommondName, CommandHelpter.GetGroupNum(_TargetIndex, coms.Count));
                });
            }

            // Completion is set once after all target accounts have been processed.
            if (aProgress != null)
                aProgress.SetCompleted();
        }
    }
}
