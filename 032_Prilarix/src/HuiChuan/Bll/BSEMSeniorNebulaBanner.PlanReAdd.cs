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
using SemBannerData;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static Prilarix.HuiChuan.Common.BCommandHelper;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
    // beside each, which stays out (README).
    public partial class BSEMSeniorNebulaBanner
    {
        // DeleteIdeasByPlan: moved word for word from BSEMSeniorNebulaBanner.cs.
        /// <summary>
        /// Re-creates every creative of planId under targetPlanId/targetUnitId, using new ids and
        /// template 10117, then deletes the originals.
        /// </summary>
        internal static void DeleteIdeasByPlan(long acc, long planId, long targetPlanId, long targetUnitId, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                var columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(EditorColumns);
                Command command = HuiChuan.IdeaList.Select(columns.ToArray());
                // The inner join on IdeaId keeps only plan ideas that also have an editor row for
                // this creative type.
                command.InnerJoin(HuiChuan.SEMSeniorNebulaBannerEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId));
                command.WhereBuilder = HuiChuan.IdeaList.PlanId == planId;
                List<long> _DeleteList = new List<long>();
                DataReader reader = command.ExecuteDataReader(_Index);
                List<Command> _Commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    // A cancel stops reading; the ideas already queued are still copied and moved.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        break;
                    }
                    _DeleteList.Add((long)item[HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId]);
                    long SEMSeniorNebulaBannerId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    string Name = (string)item[HuiChuan.SEMSeniorNebulaBannerEditor.Title];
                    IdeaDeleteAddByParent(_Commands, SEMSeniorNebulaBannerId, targetPlanId, targetUnitId, item, SemBannerRepository.CreateBannerInsertById, SemBannerRepository.InsertTag, Name, 10117);
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {
                        ExCommandNoProgress(_Index, _Commands);
                        _Commands.Clear();
                    }
                }
                ExCommandNoProgress(_Index, _Commands);
                // SetUUID runs only after all copies are inserted.
                AddMaterialID.SetUUID(acc);
                // The originals are deleted only after the copies exist; a cancel stops here only
                // when nothing was copied.
                if (aProgress != null && aProgress.IsCancel && _DeleteList.Count == 0)
                {
                    return;
                }
                DeleteSEMSeniorNebulaBanner(acc, _DeleteList);
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), e);
            }
        }

        // DeleteSEMSeniorNebulaBanner: the delete the re-add ends with. The family's own (BSEMSeniorNebulaBanner.cs, out) stands on another version's API
        // (SMRHelper.DeleteAssert, editor AccountId/UnitId/PlanId columns), so it hands on to SEMSeniorDelete, the senior families' delete in BSEMSeniorGoldenzone's form.
        public static int DeleteSEMSeniorNebulaBanner(long acc, List<long> list, Progress aProgress = null)
            => SEMSeniorDelete.Delete(acc, list, Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor, ELocalMateriayType.SEMSeniorNebulaBanner, StringResources.StringLookup.GetMessage(139632), aProgress);
    }
}
