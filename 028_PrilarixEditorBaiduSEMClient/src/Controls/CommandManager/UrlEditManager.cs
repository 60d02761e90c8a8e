/*
 * Applies the URL edit described by URLEditModel to the selected units, keywords or ideas, running
 * up to four accounts at a time. The caller's progress is used for cancellation checks. For each
 * account, BGroup, BKeyword or BIdea UrlEdit returns a list of IDs, and these lists are collected
 * per account. The map and the material type then go to DeleteManager.RefreshMater, followed by
 * aRefresh, both inside InvokeHelper.Invoke. Errors are logged rather than rethrown.
 */
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Common;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager
{
    using Progress = Prilarix.Common.Progress;

    public class UrlEditManager
    {
        public static void UrlEdit(ELocalMateriayType aType, Progress aProgress, GetExSelectedModel aSelectedDic, URLEditModel aModel, Action aRefresh)
        {
            try
            {
                Dictionary<long, List<long>> _Mater = new Dictionary<long, List<long>>();

                // Only PotionName, Keyword and Idea do any work. Any other type leaves _Mater
                // empty but still reaches the refresh when aSelectedDic is not null.
                switch (aType)
                {
                    case ELocalMateriayType.PotionName:
                        // MaxDegreeOfParallelism = 4 caps how many accounts run at once. aProgress
                        // may be null, in which case cancellation is never checked.
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> Pla;
                            Prilarix.Editor.BaiduSEM.Bll.BGroup.UrlEdit(aProgress, acc.Index.ID, aSelectedDic, aModel,out Pla);
                            lock (_Mater)
                            {
                                if (!_Mater.ContainsKey(acc.Index.ID))
                                {
                                    _Mater[acc.Index.ID] = new List<long>();
                                }
                                // Unit and keyword ID lists are stored as returned. Only the Idea
                                // branch removes duplicates with Distinct. The ContainsKey branch
                                // is replaced by this assignment.
                                _Mater[acc.Index.ID] = Pla;
                            }
                        });
                        break;
                    case ELocalMateriayType.Keyword:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> Pla;
                            Prilarix.Editor.BaiduSEM.Bll.BKeyword.UrlEdit(aProgress, acc.Index.ID, aSelectedDic, aModel,out Pla);
                            lock (_Mater)
                            {
                                if (!_Mater.ContainsKey(acc.Index.ID))
                                {
                                    _Mater[acc.Index.ID] = new List<long>();
                                }
                                _Mater[acc.Index.ID] = Pla;
                            }
                        });
                        break;
                    case ELocalMateriayType.Idea:
                        Parallel.ForEach(aSelectedDic.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            List<long> Pla;
                            Prilarix.Editor.BaiduSEM.Bll.BIdea.UrlEdit(aProgress, acc.Index.ID, aSelectedDic, aModel,out Pla);
                            lock (_Mater)
                            {
                                if (!_Mater.ContainsKey(acc.Index.ID))
                                {
                                    _Mater[acc.Index.ID] = new List<long>();
                                }
                                _Mater[acc.Index.ID] = Pla.Distinct().ToList();
                            }
                        });
                        break;

                }
                // A null aSelectedDic avoids the refresh only for types outside the switch. The
                // three handled cases read mIndexs first and throw into the catch.
                if (aSelectedDic != null)
                {
                    InvokeHelper.Invoke(() => {
                        // RefreshMater is invoked directly, without ?., so it must be assigned
                        // before this runs. The refresh also runs after a cancelled edit.
                        DeleteManager.RefreshMater(aType, _Mater);
                        aRefresh?.Invoke();
                    });

                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("XXXXX", ex);
            }
        }
    }
}
