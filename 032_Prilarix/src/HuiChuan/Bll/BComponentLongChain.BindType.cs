/*
 * Batch-updates how component long chains are bound and provides helpers for editor rows.
 * UpdateBindType puts the account's database index, bind level, bind IDs and progress into one
 * shared context. It splits the component IDs into groups and runs the context's ResetBindings on
 * every group in parallel. The context's success count is the result. The other helpers test a
 * row's editor tag, build the local-status JSON, build editor update parameters, and read one
 * component row by ID.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentLongChain
    {
        //缓存查询字段
        public static SqlColumn[] SelectedColumn
        {
            // Reads and writes the static ColumnArray, so a change here affects every later use of
            // that array.
            get { return ColumnArray; }
            set { ColumnArray = value; }
        }

        /// <summary>
        /// 批量修改组件长链绑定方式
        /// </summary>
        public static int UpdateBindType(long accId,
         List<long> aId,
         EComponentBindLevel aBindLevel,//所属层级
         string aBindIDs,//绑定这些ID，可以为组ID、推广计划ID等
         //通用
         Progress aProgress)
        {
            // The context is the only state the parallel workers share, including the success
            // count returned below.
            BindUpdateContext context = new BindUpdateContext();
            context.aProgress = aProgress;
            context.aBindLevel = aBindLevel;
            context.aBindIDs = aBindIDs;
            try
            {
                // A cancel before any work starts returns 0 without touching the database.
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                context._Index = DBKeyHelper.GetDBIndex(accId);
                // The IDs are partitioned using AppConfig.TaskCount, and each resulting list
                // becomes one unit of parallel work.
                List<List<long>> groups = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                context._SuccessCount = 0;
                // Parallel.ForEach returns only after every group is processed. An exception in
                // any group arrives as an AggregateException and is caught below.
                Parallel.ForEach(groups, new Action<List<long>>(context.ResetBindings));
                // A cancel seen after the loop also returns 0, even if some groups already counted
                // successes.
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                return context._SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126100), ex);
                return 0;
            }
        }

        private static bool HasNonZeroEditorTag(DBIndex aDbIndex, DataReaderItem dataReader)
        {
            if ((int)dataReader[ComponentLongChainEditor.EditorTag] != 0)
            {
                return true;
            }
            return false;
        }

        private static bool IsEditorTagZero(DBIndex aDbIndex, DataReaderItem dataReader)
        {
            if ((int)dataReader[ComponentLongChainEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// With a non-null aValid, entries matched by the context are removed and one entry is
        /// added with aValid.ErrorCode. A null list starts empty, so the result holds just that
        /// entry. With a null aValid, matched entries are only removed.
        /// </summary>
        private static string BuildLocalStatusJson(ValidResult aValid, List<LocalStatusModel> localStatus, string aValidColumn)
        {
            ValidColumnContext context = new ValidColumnContext();
            context.ValidColumn = aValidColumn;
            if (aValid != null)
            {
                if (localStatus == null)
                {
                    localStatus = new List<LocalStatusModel>();
                }
                else
                {
                    localStatus.RemoveAll(context.MatchesValidColumnName);
                }
                localStatus.Add(new LocalStatusModel { ColumnName = context.ValidColumn, ErrorCode = aValid.ErrorCode });
            }
            else if (localStatus != null)
            {
                localStatus.RemoveAll(context.MatchesLocalStatusColumn);
            }
            if (localStatus == null || localStatus.Count == 0)
            {
                // An empty string stands for no status, rather than an empty JSON array.
                return "";
            }
            return MyJson.SerializeObject(localStatus, "");
        }

        private static Parameters BuildEditorParameters(Column aColumn, object aValue,
            int aEditorTag, string localStatus = null)
        {
            ParameterArray parameters = new ParameterArray();
            BTag.GetParameter(aColumn, aValue, ref parameters, true);
            // A tag of 0 is replaced by 2. Any non-zero tag is left as stored.
            if (aEditorTag == 0)
            {
                parameters.Add(ComponentLongChainEditor.EditorTag, new int?(2), false);
            }
            // LocalStatus is added even when it is null.
            parameters.Add(ComponentLongChainEditor.LocalStatus, localStatus, false);
            return (Parameters)parameters;
        }

        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            DBIndex aDBIndex = DBKeyHelper.GetDBIndex(aAccId);

            Command command = ComponentLongChainEditor.Select();
            command.WhereBuilder = ComponentLongChainEditor.ComponentID == (Value)aComponentID;

            var dData = command.ExecuteDataReader(aDBIndex).Read();
            if (dData != null)
            {
                // Only the first row read is returned. A null read result gives null.
                DataReaderItem aItem = dData.ToList().First();

                return aItem;
            }
            return null;
        }
    }
}
