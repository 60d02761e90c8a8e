/*
 * Static helpers for the iOS app component editor table. The two batch methods split ids into
 * chunks of AppConfig.TaskCount, send each chunk to HCEditorHelper in parallel, and sum the
 * successes atomically. The private helpers test a row's EditorTag, keep per-column local
 * validation status as JSON, and build update parameter arrays that set EditorTag to 2 when the
 * state is 0. GetSelectedItem reads a single editor row by component ID.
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
        /// Reads and writes the shared static ColumnArray, so a change here is seen by every
        /// caller.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return ColumnArray; }
            set { ColumnArray = value; }
        }
        /// <summary>
        /// A chunk counts only if its whole call succeeds. For example, 250 ids with TaskCount 100
        /// give chunks of 100, 100 and 50; if the second fails, the result is 150. Any exception is
        /// logged and the method returns 0.
        /// </summary>
        public static int AppChanged(long accId, List<long> aId,AndroidAndIOSAppModel AppInfo, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                var _Ids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(_Ids, item =>
                {
                    HCOperationResult _IResult = HCEditorHelper.AppChanged(_Index, item, AppInfo);
                    if (_IResult.Code == OperationCode.Succeed)
                    {
                        // Chunks run on several threads at once, so the sum must be atomic or
                        // counts could be lost.
                        int afterValue = System.Threading.Interlocked.Add(ref _SuccessCount, item.Count);
                    }
                });
                // After a cancellation the count is discarded and 0 is returned, even though
                // chunks may already have been updated.
                if (aProgress != null && aProgress.IsCancel) return 0;
                return _SuccessCount;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error("添加组件异常" , e);
                return 0;
            }
        }
        /// <summary>
        /// Uses the same chunk, parallel and count scheme as AppChanged, passing the bind level and
        /// bind ID string through to HCEditorHelper.UpdateBindType.
        /// </summary>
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

        /// <summary>
        /// Casts the row's EditorTag cell to int and returns true for any nonzero value.
        /// </summary>
        private static bool HasEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            if ((int)aItem[((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).EditorTag] != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the opposite of HasEditorTag, true only when EditorTag is exactly 0.
        /// </summary>
        private static bool HasZeroEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            if ((int)aItem[((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).EditorTag] == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Keeps at most one entry per column name. A non-null result replaces that column's entry
        /// with its error code, and a null result removes it. When the input list is null, a new
        /// local list is built and only its JSON reaches the caller. An empty list yields "".
        /// </summary>
        private static string UpdateLocalStatus(ValidResult aResult, List<LocalStatusModel> aStatusList, string aColumnName)
        {
            string _ValidColumn = aColumnName;
            if (aResult != null)
            {
                if (aStatusList == null) aStatusList = new List<LocalStatusModel>();
                else aStatusList.RemoveAll(x => x.ColumnName == _ValidColumn);
                aStatusList.Add(new LocalStatusModel() { ColumnName = _ValidColumn, ErrorCode = aResult.ErrorCode });
            }
            else if (aStatusList != null)
            {
                aStatusList.RemoveAll(x => x.ColumnName == _ValidColumn);
            }
            if (aStatusList == null || aStatusList.Count == 0) return "";
            return MyJson.SerializeObject(aStatusList, "");
        }
        /// <summary>
        /// Gets the value parameter from BTag.GetParameter. A MaterialLibRelations update also
        /// writes Appid as 0. LocalStatus is always written, so the default null is stored as null.
        /// </summary>
        private static Parameters BuildUpdateParameters(Column aColumn, object aValue, int aState, string aLocalStatus = null)
        {
            ParameterArray _ParameterArray = new ParameterArray();
            BTag.GetParameter(aColumn, aValue, ref _ParameterArray, true);
            if (aColumn.Name == Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.MaterialLibRelations.Name)
            {
                _ParameterArray.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.Appid, 0, false);
            }

            if (aState == 0)
            {
                _ParameterArray.Add(((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).EditorTag, 2, false);
            }
            _ParameterArray.Add(((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).LocalStatus, aLocalStatus, false);
            return _ParameterArray;
        }

        /// <summary>
        /// Appends to and returns the same array it was given. Each optional value is added only
        /// when non-null, unlike BuildUpdateParameters, which always writes LocalStatus.
        /// </summary>
        private static Parameters AddEditorParameters(ParameterArray aParameters, int aState, string aLocalStatus = null, string aMaterialLibRelations = null)
        {
            if (aState == 0) aParameters.Add(((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).EditorTag, 2, false);
            if (aMaterialLibRelations != null) aParameters.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.MaterialLibRelations, aMaterialLibRelations, false);
            if (aLocalStatus != null) aParameters.Add(((ComponentEditorTable)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).LocalStatus, aLocalStatus, false);
            return aParameters;
        }
       
        /// <summary>
        /// Filters the account's editor table by ComponentID and returns the first matching row, or
        /// null when there is none.
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            var _Index = DBKeyHelper.GetDBIndex(aAccId);
            var _SelectedResult = ((Table)Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor).Select();
            _SelectedResult.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == aComponentID;
            var _Items = _SelectedResult.ExecuteDataReader(_Index).Read();
            if (_Items != null)
            {
                var _List = _Items.ToList();
                if (_List.Count > 0)
                    return _List.First();
            }
            return null;
           
        }
       
       
    }
}
