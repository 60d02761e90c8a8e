/*
 * Batch-editing helpers for iOS app components, plus lookups on the component editor table.
 * AppChanged and UpdateBindType follow one pattern: resolve the database index from the account
 * ID, split the ID list into groups by AppConfig.TaskCount, send each group to HCEditorHelper in
 * parallel and add up the sizes of the groups that succeed. Both check the progress cancel flag
 * before and after the work and return 0 on cancel or on any exception. GetSelectedItem reads the
 * editor rows for one component ID and returns the first one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Animation;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.ExControl;
using Prilarix.HuiChuan;
using System.Windows.Controls;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using Prilarix.SDKV3.Huichuan;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentIosApp
    {
        /// <summary>
        /// Reads and writes the static ColumnArray, so every caller shares one column selection.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return ColumnArray; }
            set { ColumnArray = value; }
        }
        public static int AppChanged(long accId, List<long> aId,AndroidAndIOSAppModel AppInfo, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                var _Ids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                // Groups run concurrently and each makes its own HCEditorHelper call, so one
                // group's result does not stop the others.
                Parallel.ForEach(_Ids, item =>
                {
                    HCOperationResult _IResult = HCEditorHelper.AppChanged(_Index, item, AppInfo);
                    if (_IResult.Code == OperationCode.Succeed)
                    {
                        // Interlocked is needed because several threads update the shared counter;
                        // a group counts all of its IDs or none, so two groups of 50 with one
                        // failing give 50.
                        int afterValue = System.Threading.Interlocked.Add(ref _SuccessCount, item.Count);
                    }
                });
                // A cancel seen after the parallel work returns 0 even though groups were already
                // sent and may have succeeded.
                if (aProgress != null && aProgress.IsCancel) return 0;
                return _SuccessCount;
            }
            catch (Exception e)
            {
                // A logged exception also yields 0, which callers cannot tell apart from no
                // successes.
                Diagnostics.AppLogger.Logger.Error("添加组件异常" , e);
                return 0;
            }
        }
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                var _Ids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(_Ids, item =>
                {
                    HCOperationResult _IResult = HCEditorHelper.UpdateBindType(_Index, item, aBindLevel, aBindIDs);
                    if (_IResult.Code == OperationCode.Succeed)
                    {
                        int afterValue = System.Threading.Interlocked.Add(ref _SuccessCount, item.Count);
                    }
                });
                if (aProgress != null && aProgress.IsCancel) return 0;
                return _SuccessCount;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error("修改视频绑定与修改标签异常", e);
                return 0;
            }
        }

        private static bool HasEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            // The tag value is cast to int, and any nonzero value means the row carries an editor
            // tag.
            if ((int)aItem[((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).EditorTag] != 0)
            {
                return true;
            }
            return false;
        }


       
        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            var _Index = DBKeyHelper.GetDBIndex(aAccId);
            var _SelectedResult = ((Table)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Select();
            _SelectedResult.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == aComponentID;
            var _Items = _SelectedResult.ExecuteDataReader(_Index).Read();
            if (_Items != null)
            {
                // Only the first matching row is returned; null comes back when the reader yields
                // nothing or no rows.
                var _List = _Items.ToList();
                if (_List.Count > 0)
                    return _List.First();
            }
            return null;
           
        }
       
       
    }
}
