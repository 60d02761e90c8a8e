using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
    // beside each, which stays out (README).
    public partial class BSEMSeniorServerBook
    {
        // ReAddIdeasForPlan: moved word for word from BSEMSeniorServerBook.cs.
        /// <summary>
        /// 删除创意并且重新添加（创意删除报表层）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReAddIdeasForPlan(
           long accId,
           long planId,
           long targetPlanId,
           long targetGroupId,
           Progress progress
           )
        {
            try
            {
                if (progress?.IsCancel == true) return;
                DBIndex
                    _Index = DBKeyHelper.GetDBIndex(accId);

                List<SqlColumn>
                    _NeedColumn = new();
                _NeedColumn.AddRange(IdeaColumns);
                _NeedColumn.AddRange(EditorColumns);

                Command
                    _Command = HuiChuan.IdeaList
                    .Select(_NeedColumn.ToArray());

                // Joins IdeaList to the editor table on IdeaId, so only creatives that have an
                // editor row are re-added.
                _Command.InnerJoin(HuiChuan.SEMSeniorServerBookEditor, new ColumnPair[]
                {
                    new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorServerBookEditor.IdeaId )
                });

                _Command.WhereBuilder =
                    (
                       HuiChuan
                         .IdeaList
                         .PlanId
                     == planId
                    );

                List<long> pauseIds = new();
                DataReader Reader = _Command.ExecuteDataReader(_Index);

                List<Command> _Commands = new();
                foreach (DataReaderItem Item in Reader.Read())
                {
                    if (progress?.IsCancel == true) return;

                    // The original ids are collected so the originals can be deleted after every
                    // copy has been written.
                    pauseIds.Add((long)Item[HuiChuan.SEMSeniorServerBookEditor.IdeaId]);
                    // Each copy gets a fresh local id. The original row is never reused.
                    long _IdeaId = AddMaterialID
                        .GetAddID(
                           accId,
                           ELocalMateriayType.Idea
                           );
                    string _Title = (string)Item[HuiChuan.SEMSeniorServerBookEditor.Title];
                    // Recreates the creative under targetPlanId and targetGroupId, carrying over
                    // the read row and its title, with code 10118.
                    BCommandHelper
                        .IdeaDeleteAddByParent(
                       _Commands,
                       _IdeaId,
                       targetPlanId,
                       targetGroupId,
                       Item,
                       CommandFactories2.SemBookCommands.CreateIdeaInsertForId,
                       CommandFactories2.SemBookCommands.CreateTagInsert,
                       _Title,
                       10118
                       );
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper
                            .ExCommandNoProgress(_Index, _Commands);
                        _Commands.Clear();
                    }
                }
                BCommandHelper
                    .ExCommandNoProgress(_Index, _Commands);

                // SetUUID runs only after all copies have been executed.
                AddMaterialID
                    .SetUUID(accId);

                // A cancel here leaves the copies in place and the originals undeleted.
                if (progress?.IsCancel == true) return;

                // The delete call gets no Progress, so once it starts it cannot be cancelled. It
                // applies the same status rule as DeleteSEMSeniorServerBook.
                DeleteSEMSeniorServerBook(accId, pauseIds);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), ex);
            }
        }

        // DeleteSEMSeniorServerBook: the delete the re-add ends with, which no piece holds; written in the senior
        // families' form, handing on to SEMSeniorDelete (BSEMSeniorGoldenzone's delete on the family's editor table).
        public static int DeleteSEMSeniorServerBook(long acc, List<long> list, Progress aProgress = null)
            => SEMSeniorDelete.Delete(acc, list, HuiChuan.SEMSeniorServerBookEditor, ELocalMateriayType.SEMSeniorServerBook, nameof(DeleteSEMSeniorServerBook), aProgress);
    }
}
