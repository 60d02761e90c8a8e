using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    // The form screen's entry points (033 ComponentFormControl calls them), moved word for word from
    // BComponentForm.2.cs, which stays out (README).
    public partial class BComponentForm
    {
        /// <summary>
        /// 批量修改落地页绑定信息
        /// </summary>
        /// <param name="aBindLevel"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                var _Index = DBKeyHelper.GetDBIndex(accId);
                var filelist = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(filelist, (imgsIds) =>
                {
                    foreach (var item in imgsIds)
                    {
                        // Cancelling breaks out of the current chunk only. Other chunks stop at
                        // their next id check.
                        if (aProgress != null && aProgress.IsCancel)
                        { break; }
                        // A row counts as a success only when exactly one row was affected.
                        // ComponentFormEditor has no UpDateBindInfo in 021: the bindings and level are
                        // written with the table's Update.
                        ParameterArray _BindParameters = new ParameterArray();
                        _BindParameters.Add(ComponentFormEditor.ComponentBindings, (string)aBindIDs, false);
                        _BindParameters.Add(ComponentFormEditor.ComponentLevel, (int)aBindLevel, false);
                        if (ComponentFormEditor.Update(_BindParameters.ToArray()).Where(ComponentFormEditor.ComponentID == item).ExecuteNonQuery(_Index) == 1)
                        {
                            Interlocked.Add(ref _SuccessCount, 1);
                        }
                    }
                });
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126100), ex);
                return 0;
            }
        }
    }
}
