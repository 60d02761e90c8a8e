using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Diagnostics;
using HotspotSync;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.Bll
{
    // The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
    // beside each, which stays out (README).
    public partial class BSEMSeniorHotspot
    {
        // DeleteHotspotsByPlan: moved word for word from BSEMSeniorHotspot.cs.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteHotspotsByPlan(long acc, long aPlanId, long aTempId, long aPlanTempId, Prilarix.Common.Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var index = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(acc);
                var _Column = new List<SqlColumn>();
                _Column.AddRange(HotspotColumns);
                _Column.AddRange(ExtraColumns);
                var c = Prilarix.Data.V3.HuiChuan.IdeaList.Select(_Column.ToArray());
                c.InnerJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor,
                    new ColumnPair[] { new ColumnPair(Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId) });
                c.WhereBuilder = Data.V3.HuiChuan.IdeaList.PlanId == aPlanId;
                List<long> list = new List<long>();
                var dr = c.ExecuteDataReader(index);
                List<Command> w = new List<Command>();
                foreach (var temp in dr.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        break;
                    }

                    list.Add((long)temp[Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId]);
                    var aNewSemSeniorHotspotId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    var aTitle = (string)temp[Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.Title];
                    Prilarix.HuiChuan.Common.BCommandHelper.IdeaDeleteAddByParent(w, aNewSemSeniorHotspotId, aTempId, aPlanTempId, temp,
                        HotspotDataAccess.CreateInsertForIdea,
                        HotspotDataAccess.InsertTag,
                        aTitle, 10137);
                    // This uses the same batch flushing as AddNew, but without progress reporting.
                    if (w.Count > AppConfig.LargeTaskCount)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommandNoProgress(index, w);
                        w.Clear();
                    }
                }
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommandNoProgress(index, w);
                // This is called after all new ids have been taken and the inserts executed.
                AddMaterialID.SetUUID(acc);
                if (aProgress != null && aProgress.IsCancel && list.Count == 0)
                {
                    return;
                }
                DeleteSEMSeniorHotspot(acc, list, null);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), ex);
            }
        }

        // DeleteSEMSeniorHotspot: the delete the re-add ends with. The family's own (BSEMSeniorHotspot.cs, out) stands on another version's API
        // (BCommand.Delete<T>), so it hands on to SEMSeniorDelete, the senior families' delete in BSEMSeniorGoldenzone's form.
        public static int DeleteSEMSeniorHotspot(long acc, List<long> list, Progress aProgress = null)
            => SEMSeniorDelete.Delete(acc, list, Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor, ELocalMateriayType.SEMSeniorHotspot, StringResources.StringLookup.GetMessage(136982), aProgress);
    }
}
