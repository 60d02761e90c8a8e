using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
using ComponentServiceBookingValid = Prilarix.LanmeNia.Valid.ComponentServiceBookingValid;

namespace Prilarix.HuiChuan.Bll
{
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BComponentServiceBooking.cs, which stays out (README).
    public partial class BComponentServiceBooking
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // A new id is allocated before validation and before any insert. If a later step
                // fails, that id is not released here.
                long _ComponentID = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);
                // The validation result does not block the insert. It is stored as the LocalStatus
                // JSON and also passed to the tag.
                string _LocalStatusJson = ComponentServiceBookingValid.ValidColumns(aColumnDic);
                DBIndex _iDBIndex = DBKeyHelper.GetDBIndex(accId);
                int _SourceDataCount = 0;
                int _AddLocalDataCount = 0;

                ParameterArray _Parameters = BuildParameters(aColumnDic);
                List<Parameter> _AddColumnList = new List<Parameter>();
                foreach (Parameter _Parameter in _Parameters.ToArray())
                {
                    _AddColumnList.Add(_Parameter);
                }
                // An empty column dictionary returns false before any row is written.
                if (_AddColumnList == null || _AddColumnList.Count == 0)
                {
                    return false;
                }
                _AddColumnList.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.ComponentID == _ComponentID);//创意ID
                _AddColumnList.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.EditorTag == (short)1);//完善标签
                _AddColumnList.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Status == 5);//完善状态
                _AddColumnList.Add(Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.LocalStatus == _LocalStatusJson);//完善提示

                // Three inserts run in order: the editor row, the component list entry, then the
                // tag. A negative count from either of the first two returns false, and any insert
                // that already succeeded stays in place.
                if (Prilarix.Data.V3.HuiChuan.ComponentServiceBookingEditor.Insert(_AddColumnList.ToArray()).ExecuteNonQuery(_iDBIndex) < 0) return false;

                if (BComponentList.Insert(_iDBIndex, _ComponentID, 105020) < 0) return false;

                if (BTag.InsertTag(_iDBIndex, _ComponentID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentServiceBooking, _LocalStatusJson, null) > 0) Interlocked.Increment(ref _AddLocalDataCount);
                _SourceDataCount ++;
                // Only one record is handled here, so the result is true only when the tag insert
                // reported a positive count.
                return _AddLocalDataCount == _SourceDataCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error((int)ErrCodeDesc.UnKnown, ex);
                return false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> aColumnDic)
        {
            ParameterArray _Parameters = new ParameterArray();

            // Each column and value pair is converted by BTag.GetParameter and appended to the
            // same array.
            foreach (KeyValuePair<SqlColumn, object> _Dic in aColumnDic)
            {
                BTag.GetParameter(_Dic.Key.Column, _Dic.Value, ref _Parameters);
            }
            return _Parameters;
        }
    }
}
