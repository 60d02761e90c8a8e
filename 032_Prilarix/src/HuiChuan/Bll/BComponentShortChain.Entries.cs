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
using QuaveNor.Feed;
using QuaveNor.Ellanix;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Media.Media3D;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using ComponentShortChainValid = Prilarix.LanmeNia.Valid.ComponentShortChainValid;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BComponentShortChain.cs, which stays out (README).
    public partial class BComponentShortChain
    {
        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aColumnDic"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // A local ID is reserved first, so the new row, the component list entry and the
                // tag all share it.
                long _aId = Common.AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);
                // The validation result is stored both on the row and on the tag, so the row can
                // be saved even when some columns fail validation.
                string _Str = ComponentShortChainValid.ValidColumns(aColumnDic);

                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                int _Count = 0;
                int _SuccessCount = 0;
                ParameterArray _aCCP = BuildParameters(aColumnDic);
                List<Parameter> parameters = new List<Parameter>();
                foreach (Parameter parameter in _aCCP.ToArray())
                {
                    parameters.Add(parameter);
                }
                // If no column produced a parameter, nothing is inserted.
                if (parameters == null || parameters.Count == 0)
                {
                    return false;
                }


                parameters.Add(ComponentShortChainEditor.ComponentID == _aId);
                // The Add editor tag with PENDING_SUBMIT status marks the row as created locally
                // and not yet sent.
                parameters.Add(ComponentShortChainEditor.EditorTag == (short)Prilarix.HuiChuan.ETagType.Add);
                parameters.Add(ComponentShortChainEditor.Status == (int)RbrilaviaObjectStatus.PENDING_SUBMIT);
                parameters.Add(ComponentShortChainEditor.LocalStatus == _Str);

                // The row insert, the list insert and the tag insert are not wrapped in a
                // transaction, so a failure later on leaves the earlier rows in place.
                if (ComponentShortChainEditor.Insert(parameters.ToArray()).ExecuteNonQuery(_Index) < 0)
                {
                    return false;
                }

                if (BComponentList.Insert(_Index, _aId, 102002) < 0)
                {
                    return false;
                }

                if (BTag.InsertTag(_Index, _aId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentShortChain, _Str) > 0)
                {
                    Interlocked.Increment(ref _SuccessCount);
                }
                // Only one component is added per call, so this returns true only when the tag
                // insert reported a positive count.
                _Count++;
                return _SuccessCount == _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("添加", ex);
                return false;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
        {
            ParameterArray _aCCP = new ParameterArray();

            foreach (var keyValuePair in a)
            {
                // GetParameter adds zero or more parameters for each column, which can leave the
                // array empty.
                BTag.GetParameter(keyValuePair.Key.Column, keyValuePair.Value, ref _aCCP);
            }

            return _aCCP;

        }
    }
}
