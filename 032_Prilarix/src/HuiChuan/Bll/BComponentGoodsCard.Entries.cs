using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using static Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BComponentGoodsCard.cs, which stays out (README).
    public partial class BComponentGoodsCard
    {
        /// <summary>
        /// 新增创意组件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // The new id is taken before validation, so an id is used up even when the insert
                // fails later.
                long _NewId = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);

                // Validation produces the local status JSON. The same text goes into the row and
                // into the Add tag.
                var _LocalJson = Valid.ComponentGoodsCardValid.ValidColumns(aColumnDic);
          
                var _Index = Helper.DBKeyHelper.GetDBIndex(accId);
                int _CountTotal = 0;
                int _CountSuccess = 0;

                // One parameter per supplied column. An empty dictionary gives no parameters, and
                // the method returns false.
                var _Param = BuildParameters(aColumnDic);
          
                var _InParam = new List<Parameter>();
                foreach(var p in _Param.ToArray())
                {
                    _InParam.Add(p);
                }

                if (_InParam == null || _InParam.Count == 0)
                {
                    return false;
                }
                // These fixed columns are appended after the caller's columns: the new id, edited
                // state, 不提交 network status and validation results.
                _InParam.Add(ComponentGoodsCardEditor.ComponentID == _NewId);//组件id
                _InParam.Add(ComponentGoodsCardEditor.EditorTag == (short)EEditorWordState.已编辑);
                _InParam.Add(ComponentGoodsCardEditor.Status == (int)EEditorNetStatus.不提交);
                _InParam.Add(ComponentGoodsCardEditor.LocalStatus == _LocalJson);

                // Order matters: editor row, then batch record, then Add tag. A failure at any
                // step returns false, and earlier steps are not undone.
                if (ComponentGoodsCardEditor.Insert(_InParam.ToArray()).ExecuteNonQuery(_Index) < 0)
                {
                    return false;
                }

                if (BComponentList.Insert(_Index, _NewId, (int)EGoodsCardLocalStatus.编辑中) < 0)
                {
                    return false;
                }

                // Success needs a positive tag insert result. Because the total is always 1, the
                // method returns true only when the tag row was written.
                if (BTag.InsertTag(_Index, _NewId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentGoodsCard, _LocalJson) > 0)
                {
                    Interlocked.Increment(ref _CountSuccess);
                }

                _CountTotal++;
                return _CountSuccess == _CountTotal;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("新增创意组件出现异常！", e);
                return false;
            }
        }
        /// <summary>
        /// 获得新增组件的参数列表
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
        {
            // BTag.GetParameter turns each column/value pair into a parameter of the right type
            // and adds it to this array.
            ParameterArray _Param = new ParameterArray();
            foreach (var kk in a)
            {
                BTag.GetParameter(kk.Key.Column, kk.Value, ref _Param);
            }
            return _Param;
        }
    }
}
