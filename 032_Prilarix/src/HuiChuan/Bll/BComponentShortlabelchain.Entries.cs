using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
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
using System.Threading;
using System.Threading.Tasks;
using DataTables = Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
using ComponentShortlabelchainValid = Prilarix.LanmeNia.Valid.ComponentShortlabelchainValid;

namespace Prilarix.HuiChuan.Bll
{
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BComponentShortlabelchain.cs, which stays out (README).
    public partial class BComponentShortlabelchain
    {
        /// <summary>
        /// 新增
        /// </summary>
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // A new local id is taken before validation, so an id is used up even when the
                // insert later fails.
                long ItemId = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);
                // LocalStatus holds the validation result of the given values and is written with
                // the row and its tag, so the row can be saved even when values are not valid.
                string localStatus = ComponentShortlabelchainValid.ValidColumns(aColumnDic);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);

                int _Count = 0;
                int _SuccessCount = 0;


                ParameterArray a = BuildParameters(aColumnDic);
                List<Parameter> list = new List<Parameter>();

                foreach (Parameter item in a.ToArray())
                {
                    list.Add(item);
                }

                // No insert is done when the given columns give no parameters.
                if (list == null || list.Count == 0)
                {
                    return false;
                }

                // EditorTag 1 marks a locally added row and Status 5 marks it as not uploaded, as
                // given beside each line.
                list.Add(DataTables.ComponentShortlabelchainEditor.ComponentID == ItemId);
                list.Add(DataTables.ComponentShortlabelchainEditor.EditorTag == (short)1);//1=新增 
                list.Add(DataTables.ComponentShortlabelchainEditor.Status == 5);//5/未上传
                list.Add(DataTables.ComponentShortlabelchainEditor.LocalStatus == localStatus);

                // Only a negative result counts as failure here, so an insert that affects zero
                // rows still goes on to the hierarchy and tag steps.
                if (DataTables.ComponentShortlabelchainEditor.Insert(list.ToArray()).ExecuteNonQuery(_Index) < 0)
                {
                    return false;
                }
                //插入元素层级管理
                if (BComponentList.Insert(_Index, ItemId, 105003) < 0)
                {
                    return false;
                }


                if (BTag.InsertTag(_Index, ItemId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentShortlabelchain, localStatus, null) > 0)
                {
                    Interlocked.Increment(ref _SuccessCount);
                }

                _Count += 1;
                // Exactly one item is handled per call, so this is true only when the tag insert
                // affected at least one row.
                return _SuccessCount == _Count;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(132024), err);
                return false;
            }
        }
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
        {
            ParameterArray pa = new ParameterArray();
            foreach (KeyValuePair<SqlColumn, object> item in a)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref pa);

            }
            return pa;
        }
    }
}
