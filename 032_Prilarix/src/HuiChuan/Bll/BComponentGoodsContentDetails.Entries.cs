using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.ExControl;
using Prilarix.Data.V3.Huichuan;
using QuaveNor;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BComponentGoodsContentDetails.cs, which stays out (README).
    public partial class BComponentGoodsContentDetails
    {
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // 物料编码
                var _UUID = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);

                // The validation result is stored as the row's local status and also passed to the
                // tag.
                var _Desp = ComponentGoodsContentDetailsValid.ValidColumns(aColumnDic);
                //新增账号记录
                var _DBIndex = DBKeyHelper.GetDBIndex(accId);
                int totalCount = 0, successinCount = 0;

                var aResult = BuildParameters(aColumnDic);
                List<Parameter> parameters = new List<Parameter>();

                foreach (var item in aResult.ToArray())
                {
                    parameters.Add(item);
                }
                // Returns false when no column produced a parameter. Nothing is written in that
                // case.
                if (parameters == null || parameters.Count == 0)
                {
                    return false;
                }

                // Id, editor tag, status and local status are added after the caller's columns.
                // They sit at the end of the insert.
                parameters.Add(ComponentGoodsContentDetailsEditor.ComponentID == _UUID);
                parameters.Add(ComponentGoodsContentDetailsEditor.EditorTag == (short)1);
                parameters.Add(ComponentGoodsContentDetailsEditor.Status == 5);
                parameters.Add(ComponentGoodsContentDetailsEditor.LocalStatus == _Desp);

                // The three inserts run in this order and are not rolled back. If a later one
                // fails, the earlier rows stay.
                if (ComponentGoodsContentDetailsEditor.Instance.Insert(parameters.ToArray()).ExecuteNonQuery(_DBIndex) < 0)
                {
                    return false;
                }

                if (BComponentList.Insert(_DBIndex, _UUID, 105009) < 0)
                {
                    return false;
                }

                // totalCount always ends at 1, so the method returns true only when the tag insert
                // returns more than 0.
                if (BTag.InsertTag(_DBIndex, _UUID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentGoodsContentDetails, _Desp) > 0)
                {
                    Interlocked.Increment(ref successinCount);
                }
                totalCount++;
                return successinCount == totalCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(127530), ex);
                return false;
            }
        }
        /// <summary>
        /// 组合参数集合
        /// </summary>
        /// <param name="aColumnDic"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ParameterArray BuildParameters(Dictionary<SqlColumn, object> aColumnDic)
        {
            //参数集合
            var _ParameterArray = new ParameterArray();
            //作为基础判断，循环
            foreach (var _Pair in aColumnDic)
            {
                // The false argument is passed through to BTag.GetParameter for every column.
                BTag.GetParameter(_Pair.Key.Column, _Pair.Value, ref _ParameterArray, false);
            }
            return _ParameterArray;
        }
    }
}
