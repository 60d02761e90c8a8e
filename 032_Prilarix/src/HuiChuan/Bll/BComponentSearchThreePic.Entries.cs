using CsvHelper;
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
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using ComponentSearchThreePicValid = Prilarix.LanmeNia.Valid.ComponentSearchThreePicValid;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BComponentSearchThreePic.cs, which stays out (README).
    public partial class BComponentSearchThreePic
    {
        /// <summary>
        /// Inserts one new component into the account's local database and returns true only if all
        /// three inserts succeed. The component row, the list entry and the Add tag are inserted in
        /// that order, and a failure after the first insert leaves the earlier rows in place.
        /// </summary>
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // The new component always gets a freshly allocated local id. Any ComponentID
                // already present in aColumnDic is placed ahead of this one in the parameter list.
                long _Id = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea); // 组件Id

                // Validation runs on the incoming values, and its result is stored both in the row
                // and in the Add tag.
                string localStatus = ComponentSearchThreePicValid.ValidColumns(aColumnDic);

                DBIndex _DBIndex = DBKeyHelper.GetDBIndex(accId);
                int _AllCount = 0, _SuccessCount = 0;
                ParameterArray _Para = BuildParameters(aColumnDic);
                List<Parameter> addPara = new List<Parameter>();
                foreach (var item in _Para.ToArray())
                {
                    addPara.Add(item);
                }
                // An empty column dictionary yields no parameters, so nothing is inserted and
                // false is returned.
                if (addPara == null || addPara.Count == 0)
                    return false;
                addPara.Add(ComponentSeacherThreePicEditor.ComponentID == _Id);
                // A new record is marked with EditorTag 1 and Status 5.
                addPara.Add(ComponentSeacherThreePicEditor.EditorTag == (short)1);
                addPara.Add(ComponentSeacherThreePicEditor.Status == 5);
                addPara.Add(ComponentSeacherThreePicEditor.LocalStatus == localStatus);
                if (ComponentSeacherThreePicEditor.Insert(addPara.ToArray()).ExecuteNonQuery(_DBIndex) < 0)
                    return false;
                // The list entry uses the fixed code 105051, so this component appears in
                // BComponentList with that code.
                if (BComponentList.Insert(_DBIndex, _Id, 105051) < 0)
                    return false;
                // InsertTag must return a positive value for success. Here 0 means failure, unlike
                // the >= 0 tests used on the editor updates.
                if (BTag.InsertTag(_DBIndex, _Id, 0, 0, ETagType.Add, ELocalMateriayType.ComponentSearchThreePic, localStatus) > 0)
                    System.Threading.Interlocked.Increment(ref _SuccessCount);
                _AllCount++;
                return _SuccessCount == _AllCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件新增出错", ex);
                return false;
            }
        }
        /// <summary>
        /// Converts each column/value pair through BTag.GetParameter. What a value turns into, or
        /// whether it is dropped, is decided there.
        /// </summary>
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
        {
            ParameterArray aPara = new ParameterArray();
            foreach (var item in a)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref aPara);
            }
            return aPara;
        }
    }
}
