/*
 * Bulk-updates iOS app rows and their bind settings for one account, and holds helpers that build
 * local-edit parameter sets and read one component's detail row. The two batch methods resolve the
 * account's database index once, split the id list into chunks of AppConfig.TaskCount, run the
 * chunks in parallel with one UPDATE per id, and sum the affected-row counts through Interlocked.
 * The optional Progress is checked before any work, at the start of each chunk and after all
 * chunks finish; once cancelled the method returns 0, even though rows already written stay
 * written. The private builders mark a row as locally edited and carry a JSON list of per-column
 * validation errors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using log4net;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentIosAppDetail : BTag
    {
        /// <summary>
        /// column
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            // The backing field is static, so the setter replaces the column array for every
            // caller in the process.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return CdKDG2CHYM; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { CdKDG2CHYM = value; }
        }

        /// <summary>
        /// 批量修改
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int AppChanged(long accId, List<long> aId, AndroidAndIOSAppModel AppInfo, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // The index is resolved once here and shared by every parallel chunk, so all
                // updates target the same account database.
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                //根据每批次多少条数切割
                List<List<long>> aIds = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                // Shared by all chunk threads, so it is only changed through Interlocked.Add; a
                // plain += could lose counts.
                int _SuccessCount = 0;
                //批量处理，提高速度
                Parallel.ForEach(aIds, SubList =>
                {
                    try
                    {
                        // Cancellation is checked once per chunk, not per id, so a chunk that has
                        // already started still updates all of its ids.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Ids in a chunk run one after another; an exception stops the rest of
                        // this chunk only, and other chunks keep going.
                        foreach (long fid in SubList)
                        {
                            // The same name, picture and download url are written to every id in
                            // the list.
                            ParameterArray pArray = new ParameterArray();
                            pArray.Add(AndroidAndIOSAppEditor.Appname, AppInfo.Appname, false);
                            pArray.Add(AndroidAndIOSAppEditor.Apppic, AppInfo.Apppic, false);
                            pArray.Add(AndroidAndIOSAppEditor.Appdownloadurl, AppInfo.Appdownloadurl, false);
                            Prilarix.Data.V3.Command updateCommand = IosAppEditor.Update(pArray) as Prilarix.Data.V3.Command;
                            // Limits the update to the single row with this id.
                            updateCommand.WhereBuilder = IosAppEditor.ID == fid;
                            int count = updateCommand.ExecuteNonQuery(_Index);
                            // Zero rows means the id was not found; it simply adds nothing to the
                            // total.
                            if (count > 0)
                            {
                                Interlocked.Add(ref _SuccessCount, count);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logged and swallowed, so the returned total just leaves out the failed
                        // id and the rest of its chunk.
                        Diagnostics.AppLogger.Logger.Error("App更新出错", ex);
                    }
                });

                // For example, 500 rows may already be updated, yet a cancel raised during the run
                // still makes the result 0.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                else
                {
                    return _SuccessCount;
                }
            }
            catch (Exception ex)
            {
                // Reached for failures outside the chunks, such as the index lookup or the split.
                Diagnostics.AppLogger.Logger.Error("App更新出错", ex);
                return 0;
            }
        }

        /// <summary>
        /// 批量修改
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                //根据每批次多少条数切割
                List<List<long>> aIds = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                //批量处理，提高速度
                Parallel.ForEach(aIds, SubList =>
                {
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        foreach (long fid in SubList)
                        {
                            ParameterArray pArray = new ParameterArray();
                            // The enum is stored as its int value, and the same aBindIDs string is
                            // written unchanged to every id.
                            pArray.Add(IosAppInfoEditor.BindLevel, (int)aBindLevel, false);
                            pArray.Add(IosAppInfoEditor.BindIDs, aBindIDs, false);
                            Prilarix.Data.V3.Command updateCommand = IosAppInfoEditor.Update(pArray) as Prilarix.Data.V3.Command;
                            updateCommand.WhereBuilder = IosAppInfoEditor.ID == fid;
                            int count = updateCommand.ExecuteNonQuery(_Index);
                            if (count > 0)
                            {
                                Interlocked.Add(ref _SuccessCount, count);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Diagnostics.AppLogger.Logger.Error("App更新出错", ex);
                    }
                });

                // As in AppChanged, a cancel seen after the parallel run discards the count even
                // though the updates persist.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                else
                {
                    return _SuccessCount;
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("App更新出错", ex);
                return 0;
            }
        }

        #region 更新本地物料
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static bool HasEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            // Reads the EditorTag column as an int; any non-zero value counts as already tagged.
            return (int)aItem[ComponentIosAppDetailEditor.EditorTag] != 0;
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string BuildLocalStatusJson(ValidResult valid, List<LocalStatusModel> aList, string ValidColumn)
        {
            // Keeps at most one entry per column: a failed validation replaces that column's old
            // entry, and a passed one removes it.
            if (valid != null)
            {
                // A null list is only created when there is an error to record.
                if (aList == null) { aList = new List<LocalStatusModel>(); }
                else { aList.RemoveAll(m => m.ColumnName == ValidColumn); }

                aList.Add(new LocalStatusModel() { ColumnName = ValidColumn, ErrorCode = valid.ErrorCode });//添加验证失败
            }
            else
            {
                if (aList != null)
                {
                    aList.RemoveAll(m => m.ColumnName == ValidColumn);//去掉，重新确认
                }
            }

            // Empty string, not "[]", when no errors remain. For example, a list holding errors
            // for columns A and B, validated clean for A, serializes only B's entry.
            if (aList == null || aList.Count == 0) { return string.Empty; }

            string localStatus = MyJson.SerializeObject(aList, "");
            return localStatus;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static Parameters BuildColumnParameters(Column aColumn, object aValue, int _Editor_Tag, string aLocalStatus = null)
        {
            ParameterArray parameter = new ParameterArray();
            // GetParameter fills the set with the column and its value.
            BTag.GetParameter(aColumn, aValue, ref parameter, true);
            // Linking a product-library relation resets Appid to 0, so the row is treated as
            // external material.
            if (aColumn.Name == ComponentIosAppDetailEditor.MaterialLibRelations.Name) //关联产品库的，都视为外部物料
            {
                parameter.Add(ComponentIosAppDetailEditor.Appid, 0, false);
            }
            // The Local_Update tag is added only when the row has no tag yet, so an existing tag
            // value is left as it is.
            if (_Editor_Tag == 0)
            {
                parameter.Add(ComponentIosAppDetailEditor.EditorTag, LocalEditorTagEnum.Local_Update, false);
            }
            // Unlike BuildParameters, LocalStatus is always added here, even when aLocalStatus is
            // null.
            parameter.Add(ComponentIosAppDetailEditor.LocalStatus, aLocalStatus, false);
            return parameter;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static Parameters BuildParameters(ParameterArray pArray, int _Editor_Tag, string aLocalStatus = null, string aMaterialIds = null)
        {
            // Adds to the caller's pArray and returns that same object, so the caller's array is
            // changed too.
            if (_Editor_Tag == 0)
            {
                pArray.Add(ComponentIosAppDetailEditor.EditorTag, LocalEditorTagEnum.Local_Update, false);
            }
            // Null arguments are skipped, so those columns are left out of the update.
            if (aMaterialIds != null)
            {
                pArray.Add(ComponentIosAppDetailEditor.MaterialLibRelations, aMaterialIds, false);
            }
            if (aLocalStatus != null)
            {
                pArray.Add(ComponentIosAppDetailEditor.LocalStatus, aLocalStatus, false);
            }
            return pArray;
        }
        #endregion

        #region 客户端获取物料

        #endregion
        #region

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            DBIndex Index = DBKeyHelper.GetDBIndex(aAccId);
            Prilarix.Data.V3.Command selectCommand = ComponentIosAppDetailEditor.Select();
            selectCommand.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == aComponentID;
            // Matches on ComponentID rather than the row ID.
            IEnumerable<DataReaderItem> drs = selectCommand.ExecuteDataReader(Index).Read();

            if (drs != null)
            {
                // The reader is fully read into a list; if several rows share the component id,
                // only the first is returned.
                List<DataReaderItem> l = drs.ToList();
                return l.Count > 0 ? l.First() : (DataReaderItem?)null;
            }
            // Null both when Read yields nothing and when no row matches.
            return null;
        }
        #endregion
    }
}
