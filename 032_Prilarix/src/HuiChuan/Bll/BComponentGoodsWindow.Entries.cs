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
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BComponentGoodsWindow.cs, which stays out (README).
    public partial class BComponentGoodsWindow
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aColumnDic"></param>
        /// <returns></returns>
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // The id is allocated before validation and before any insert, so it is used up
                // even when the insert later fails.
                var id = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);

                // The validation text is stored twice: as the row's LocalStatus and as the
                // UserStatus of the add tag.
                string validText = ComponentGoodsWindowValid.ValidColumns(aColumnDic);
                var dBIndex = DBKeyHelper.GetDBIndex(accId);
                int totalCount = 0;
                int successCount = 0;
                var aParameterList = BuildParameters(aColumnDic);

                List<Parameter> parameters = new List<Parameter>();

                foreach (var item in aParameterList.ToArray())
                {
                    parameters.Add(item);
                }

                // An empty column dictionary gives no parameters, and nothing is inserted.
                if (parameters == null || parameters.Count == 0)
                {
                    return false;
                }

                // Key, EditorTag, Status and LocalStatus are appended after the caller's columns,
                // so every new record is marked as added, starts in the 无法推广 state and carries its
                // validation result.
                parameters.Add(ComponentGoodsWindowEditor.ComponentID == id);
                parameters.Add(ComponentGoodsWindowEditor.EditorTag == (short)EditorTagStatus.新增);
                parameters.Add(ComponentGoodsWindowEditor.Status == (int)ComponentStatus.无法推广);
                parameters.Add(ComponentGoodsWindowEditor.LocalStatus == validText);

                int ret = ComponentGoodsWindowEditor.Insert(parameters.ToArray()).ExecuteNonQuery(dBIndex);
                if (ret < 0)
                {
                    return false;
                }

                // The record, its list entry and its add tag are written in that order. A failure
                // at a later step returns false but leaves the earlier writes in place.
                if (BComponentList.Insert(dBIndex, id, NowAdd.StatusCreate) < 0)
                {
                    return false;
                }

                if (BTag.InsertTag(dBIndex, id, 0, 0, ETagType.Add, Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentGoodsWindow, validText) > 0)
                {
                    Interlocked.Increment(ref successCount);
                }

                // A single record is added, so totalCount is 1 and the result is true only when
                // the tag insert also succeeded.
                totalCount++;

                return (successCount == totalCount);
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128490), Ex);
                return false;
            }
        }
        /// <summary>
        /// 将字段字典转换为参数数组
        /// </summary>
        /// <param name="aColumnDic"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> aColumnDic)
        {
            ParameterArray valueArray = new ParameterArray();
            foreach (var item in aColumnDic)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref valueArray);
            }
            return valueArray;
        }
    }
}
