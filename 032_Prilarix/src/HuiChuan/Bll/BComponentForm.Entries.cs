using System;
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
using Prilarix.Common;
using Prilarix.SDKV3.Ellanix;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BComponentForm.cs, which stays out (README).
    public partial class BComponentForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 添加新素材
        /// </summary>
        public static bool AddNew(
            long accId  // 账户id
            ,
            Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                long aAddID = Prilarix.HuiChuan.Common.AddMaterialID.GetAddID(accId, Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentIdea);
                ///有效性
                string strStatus = Prilarix.HuiChuan.Valid.ComponentFormValid.ValidColumns(aColumnDic, null);

                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                int iTotal = 0, success = 0;
                var parameter = BuildParameterArray(aColumnDic);
                var list = new List<Parameter>();
                foreach (var item in parameter.ToArray()) { list.Add(item); }
                // An empty column dictionary returns false before anything is written, so no ID is
                // used for an empty form.
                if (list == null || list.Count == 0)
                {
                    return false;
                }
                // These four values are appended after the caller's parameters.
                list.Add(HuiChuan.ComponentFormEditor.ComponentID == aAddID);
                list.Add(HuiChuan.ComponentFormEditor.EditorTag == 1);
                list.Add(HuiChuan.ComponentFormEditor.Status == 5);
                list.Add(HuiChuan.ComponentFormEditor.LocalStatus == strStatus);

                //插入
                if (HuiChuan.ComponentFormEditor.Insert(list.ToArray()
                    ).ExecuteNonQuery(_Index) < 0)
                {
                    return false;
                }


                // The component list entry is written under the same new ID as the editor row. Its
                // 105007 argument is passed through unchanged.
                if (BComponentList.Insert(_Index, aAddID, 105007) < 0)
                {
                    return false;
                }
                //元素增删拆查
                if (BTag.InsertTag(_Index, aAddID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentForm, strStatus) > 0)
                {
                    System.Threading.Interlocked.Increment(ref success);
                }


                iTotal++;
                // Only one record is added, so iTotal is 1 and the result reduces to whether the
                // tag insert succeeded.
                return success == iTotal;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
                return false;
            }
        }
        /// <summary>
        /// 得到添加的Dictionary
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ParameterArray BuildParameterArray(Dictionary<SqlColumn, object> _AddColumnDic)
        {
            ParameterArray aParameterArray = new ParameterArray();
            foreach (var item in _AddColumnDic)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref aParameterArray, false);
            }
            return aParameterArray;
        }
    }
}
