using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Model;
using StringResources;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BComponentGoodsHologram.cs, which stays out (README).
    public partial class BComponentGoodsHologram
    {
        /// <summary>
        /// 添加一行
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                //添加组件素材
                long localid = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);

                // Validation runs before insert, and its result is stored as the new row's
                // LocalStatus and passed to the add tag.
                string localStatus = ComponentGoodsHologramValid.ValidColumns(aColumnDic, null);
                DBIndex index = DBKeyHelper.GetDBIndex(accId);
                ParameterArray pAll = BuildParameters(aColumnDic);

                var pList = new List<Parameter>();
                foreach (var item in pAll.ToArray())
                {
                    pList.Add(item);
                }

                // With no usable column values, false is returned before anything is written.
                if (pList == null || pList.Count == 0)
                {
                    return false;  //参数为空情况下 返回错误状态
                }

                // ID, edit flag, status and LocalStatus are appended after the user values, so
                // they are always part of the insert.
                pList.Add(HuiChuan.ComponentGoodsHologramEditor.ComponentID == localid);
                pList.Add(HuiChuan.ComponentGoodsHologramEditor.EditorTag == (short)1);
                pList.Add(HuiChuan.ComponentGoodsHologramEditor.Status == 5);
                pList.Add(HuiChuan.ComponentGoodsHologramEditor.LocalStatus == localStatus);
                var insert = HuiChuan.ComponentGoodsHologramEditor.Insert(pList.ToArray());
                if (insert.ExecuteNonQuery(index) < 0)
                {
                    return false;
                }
                // The list entry is written only after the editor row is in.
                if (BComponentList.Insert(index, localid, 105012) < 0)
                {
                    return false;
                }

                // Interlocked is not needed for a single call but keeps the same pattern as the
                // batch methods.
                int count = 0, success = 0;
                if (BTag.InsertTag(index, localid, 0, 0, ETagType.Add, ELocalMateriayType.ComponentGoodsHologram, localStatus) > 0)
                {
                    Interlocked.Increment(ref success);
                }
                count++;

                // count is always 1 here, so true means the editor row, list entry and add tag
                // were all written.
                return success == count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128068), ex);
                return false;
            }

        }
        /// <summary>
        /// 添加类型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> columnDic)
        {
            ParameterArray pAll = new ParameterArray();
            foreach (KeyValuePair<SqlColumn, object> kv in columnDic)
            {
                // Each value is converted by BTag.GetParameter into pAll through the ref argument,
                // one parameter per dictionary entry.
                BTag.GetParameter(kv.Key.Column, kv.Value, ref pAll, false);
            }
            return pAll;
        }
    }
}
