using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using System.Collections.Concurrent;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Data;
using Diagnostics;
using SemIdeaSync;

namespace Prilarix.HuiChuan.Bll
{
    using Prilarix.Data.V3;

    // The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
    // beside each, which stays out (README).
    public partial class BSEMSenitorLabeltext
    {
        // ReAddIdeasByPlan: moved word for word from BSEMSenitorLabeltext.cs.
        /// <summary>
        ///  删除并新建：先在目标下重建计划内的创意，再删除原创意
        /// </summary>
        internal static void ReAddIdeasByPlan(long aAccId, long aGroupIdFrom, long aGroupIdTo, long aParentIdTo, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel == true)
                    return;
                DBIndex _Index = DBKeyHelper.GetDBIndex(aAccId);
                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                _NeedColumn.AddRange(BaseColumns);
                _NeedColumn.AddRange(EditorColumns);
                Command _Command = HuiChuan.IdeaList.Select(_NeedColumn.ToArray());
                _Command.InnerJoin(HuiChuan.SEMSenitorLabeltextEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSenitorLabeltextEditor.IdeaId));
                _Command.WhereBuilder = HuiChuan.IdeaList.PlanId == aGroupIdFrom;

                List<long> ids = new List<long>();
                DataReader _DataReader = _Command.ExecuteDataReader(_Index);

                List<Command> _NeedCommandList = new List<Command>();
                foreach (var aItem in _DataReader.Read())
                {
                    // Returning here on cancel skips the final ExCommandNoProgress and the delete.
                    // Batches already flushed inside the loop have been written, but their
                    // originals are not removed.
                    if (aProgress != null && aProgress.IsCancel == true)
                        return;
                    ids.Add((long)aItem[HuiChuan.SEMSenitorLabeltextEditor.IdeaId]);

                    long _AddId = AddMaterialID.GetAddID(aAccId, ELocalMateriayType.Idea);
                    string _Title = (string)aItem[HuiChuan.SEMSenitorLabeltextEditor.Title];
                    // The title is read from the source row and passed on with the row itself, so
                    // the rebuilt idea keeps its title under aGroupIdTo and aParentIdTo.
                    BCommandHelper.IdeaDeleteAddByParent(_NeedCommandList, _AddId, aGroupIdTo, aParentIdTo, aItem, IdeaQueryBuilder.CreateIdeaInsertFromReader, IdeaQueryBuilder.InsertTagWithValues, _Title, 10138);
                    if (_NeedCommandList.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(_Index, _NeedCommandList);
                        _NeedCommandList.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(_Index, _NeedCommandList);

                // The ID counter is saved once, after all GetAddID calls in the loop. A failure
                // before this point can leave IDs handed out but not saved.
                AddMaterialID.SetUUID(aAccId);
                if (aProgress != null && aProgress.IsCancel == true)
                    return;
                // The originals are deleted only after every rebuild command has run and the IDs
                // have been saved. A cancel between the two steps therefore leaves the new copies
                // in place beside the untouched originals, and never leaves the ideas missing. The
                // delete passes no progress, so it cannot be cancelled by the user.
                DeleteSEMSenitorLabeltext(aAccId, ids);

            }
            catch (Exception _E)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BSEMSenitorLabeltext_0006", _E);
            }
        }

        // DeleteSEMSenitorLabeltext: the delete the re-add ends with. The family's own (BSEMSenitorLabeltext.cs, out) stands on another version's API
        // (IdeaListEditor, TemplateTypeHelper), so it hands on to SEMSeniorDelete, the senior families' delete in BSEMSeniorGoldenzone's form.
        public static int DeleteSEMSenitorLabeltext(long acc, List<long> list, Progress aProgress = null)
            => SEMSeniorDelete.Delete(acc, list, Prilarix.Data.V3.HuiChuan.SEMSenitorLabeltextEditor, ELocalMateriayType.SEMSeniorLabeltext, "Prilarix.HuiChuan.Bll.BSEMSenitorLabeltext_0004", aProgress);
    }
}
