using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Common;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Newtonsoft.Json;
using static Prilarix.HuiChuan.Common.BCommandHelper;
using System.Text;
using log4net;
using Prilarix.SDKV3.Ellanix;
using QuaveNor.v3;
using DataAccess;
using Diagnostics;



namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

   // The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
   // beside each, which stays out (README).
   public partial class BSEMHunter
   {
       // ReAddPlanIdeas: moved word for word from BSEMHunter.cs.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReAddPlanIdeas(long acc, long planId, long index, long adId, Prilarix.Common.Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Index = Helper.DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> List = new List<SqlColumn>();
                List.AddRange(BaseColumns);
                List.AddRange(CutExtraColumns);
                Command _Command = HuiChuan.IdeaList.Select(List.ToArray());
                // The inner join limits the rows to ideas in this plan that have an editor row.
                _Command.InnerJoin(HuiChuan.SEMSeniorHunterEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorHunterEditor.IdeaId));
                _Command.WhereBuilder = HuiChuan.IdeaList.PlanId == planId;
                List<long> _Ids = new List<long>();
                DataReader _DataReader = _Command.ExecuteDataReader(_Index);
                List<Command> _Commands = new List<Command>();
                foreach (DataReaderItem _Reader in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Original ids are collected so they can be deleted after the copies are
                    // written.
                    _Ids.Add((long)_Reader[HuiChuan.SEMSeniorHunterEditor.IdeaId]);
                    long _ID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    string _TITLE = (string)_Reader[HuiChuan.SEMSeniorHunterEditor.Title];
                    // Each creative is re-added under the given index and adId, keeping its title.
                    IdeaDeleteAddByParent(_Commands, _ID, index, adId, _Reader, SemIdeaQueries.CreateIdeaInsert, SemIdeaQueries.CreateTagInsert, _TITLE, 10126);
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {
                        ExCommandNoProgress(_Index, _Commands);
                        _Commands.Clear();
                    }
                }
                ExCommandNoProgress(_Index, _Commands);
                // SetUUID runs only after all insert commands have executed.
                AddMaterialID.SetUUID(acc);
                // If cancellation happens here, the re-added copies stay and the originals are not
                // deleted.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Deletion runs without progress, so it cannot be cancelled from here.
                DeleteSeniorHunter(acc, _Ids);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ReportText._78140, ex);
            }
        }

       // DeleteSeniorHunter: the delete the re-add ends with. The family's own (BSEMHunter.cs, out) stands on another version's API
       // (IdeaDataReader, BCommandHelper.IdeaDelete, EItemStatFilter.Deleted), so it hands on to SEMSeniorDelete, the senior families' delete in BSEMSeniorGoldenzone's form.
       public static int DeleteSeniorHunter(long acc, List<long> list, Progress aProgress = null)
           => SEMSeniorDelete.Delete(acc, list, Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor, ELocalMateriayType.SEMHunter, "删除", aProgress);
   }
}
