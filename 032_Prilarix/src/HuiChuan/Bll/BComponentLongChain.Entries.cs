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
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BComponentLongChain.cs, which stays out (README).
    public partial class BComponentLongChain
    {
        /// <summary>
        /// 添加长链
        /// </summary>
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // The new id is reserved before validation, so an insert that fails afterwards
                // still consumes an id.
                long id = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);
                // Validation errors do not stop the insert. They are stored as the row's
                // LocalStatus and passed to the tag, so invalid components still get saved.
                string localStatus = ComponentLongChainValid.ValidColumns(aColumnDic, null);
                var aDBIndex = DBKeyHelper.GetDBIndex(accId);

                int count = 0;
                int successCount = 0;

                var keyValuePairs = BuildParameters(aColumnDic);
                List<Parameter> parameterList = new List<Parameter>();
                foreach (Parameter item in keyValuePairs.ToArray())
                {
                    parameterList.Add(item);
                }
                // An input that produces no parameters is rejected before anything is written.
                if (parameterList == null || parameterList.Count == 0)
                {
                    return false;
                }

                // New rows are marked as sent, with EditorTag 1 and the generated id. These go
                // after the user columns, so the user's input cannot override them.
                parameterList.Add(HuiChuan.ComponentLongChainEditor.ComponentID == id);
                parameterList.Add(HuiChuan.ComponentLongChainEditor.EditorTag == (short)1);
                parameterList.Add(HuiChuan.ComponentLongChainEditor.Status == (int)ComponentStatus.Sended);
                parameterList.Add(HuiChuan.ComponentLongChainEditor.LocalStatus == localStatus);

                // The three writes are not transactional. If a later step fails, the earlier rows
                // stay in place and false is returned.
                if (HuiChuan.ComponentLongChainEditor.Insert(parameterList.ToArray()).ExecuteNonQuery(aDBIndex) < 0)
                {
                    return false;
                }

                if (BComponentList.Insert(aDBIndex, id, (int)MaterialType.Component) < 0)
                {
                    return false;
                }

                if (BTag.InsertTag(aDBIndex, id, 0, 0, ETagType.Add, ELocalMateriayType.ComponentLongChain, localStatus) > 0)
                {
                    Interlocked.Increment(ref successCount);
                }
                count++;
                // count is always 1 here, so the result is true only when the tag insert affected
                // at least one row.
                return successCount == count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("新建长链失败: ", ex);
                return false;
            }
        }
        /// <summary>
        /// 获取参数列表
        /// </summary>
        /// <param name="aColumnDic"></param>
        /// <returns></returns>
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> aColumnDic)
        {
            ParameterArray keyValuePairs = new ParameterArray();
            foreach (var item in aColumnDic)
            {
                // Columns that BTag.GetParameter does not map add nothing. That is why an
                // all-unknown dictionary ends in the empty-list return below.
                BTag.GetParameter(item.Key.Column, item.Value, ref keyValuePairs);
            }
            return keyValuePairs;
        }
    }
}
