// BSEMIdea.PasteEdits's CopyIdeas, moved word for word: another version of the paste's copy, on a BAccountBase
// BACHUpdate/BAUpdate/BATInsertSameForeignKeyTags command layer that no part holds; the built copy is
// BSEMIdea.Screen.cs CopyIdeas. Left out in Prilarix.csproj.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMIdea
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyIdeas(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress _Progress)
        {
            // Exceptions are logged and swallowed, so the caller cannot tell whether a partial
            // copy happened.
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (var key in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(key);
                    var ids = sourceDic[key];
                    // Source IDs are split into chunks of AppConfig.TaskCount, and the chunks run
                    // in parallel. Cancellation is checked per source account and per chunk, not
                    // per idea.
                    var partitionedIds = ListSplitHelper<long>.SplitByCount(ids, AppConfig.TaskCount);
                    Parallel.ForEach(partitionedIds, (list) =>
                    {
                        if (_Progress != null && _Progress.IsCancel)
                        {
                            return;
                        }
                        // The command batch is built once per chunk and then run once for every
                        // source idea, with the IDs bound as parameters at each execution.
                        var _Parameter = new Parameter[] { SEMIdeaEditor.Title == Parameter.Default, SEMIdeaEditor.Desctext == Parameter.Default };
                        var updateCmd1 = BAccountBase.BACHUpdate(aTargetAcc, nameof(SEMIdeaEditor), SEMIdeaEditor.IdeaId, _Parameter, 0);
                        var updateCmd2 = BAccountBase.BAUpdate(aTargetAcc, typeof(SEMIdeaEditor), SEMIdeaEditor.Desctext, SEMIdeaEditor.Desctext, 0);
                        // Every copied row gets the same fixed Style and State values used when an
                        // idea is added.
                        var updateCmd3 = BAccountBase.BAUpdate(aTargetAcc, typeof(SEMIdeaEditor), SEMIdeaEditor.Style, 10000, 0);
                        var updateCmd4 = BAccountBase.BAUpdate(aTargetAcc, typeof(SEMIdeaEditor), SEMIdeaEditor.State, ((short)8), 0);
                        // Copies start with empty status, reason and refusal fields, so values
                        // from the source idea are not carried over.
                        var updateCmd5 = BAccountBase.BAUpdate(aTargetAcc, typeof(SEMIdeaEditor), SEMIdeaEditor.RunTerminal, "", 0);
                        var updateCmd6 = BAccountBase.BAUpdate(aTargetAcc, typeof(SEMIdeaEditor), SEMIdeaEditor.Reason, "", 0);
                        var updateCmd7 = BAccountBase.BAUpdate(aTargetAcc, typeof(SEMIdeaEditor), SEMIdeaEditor.DeleteTableName, "", 0);
                        var updateCmd8 = BAccountBase.BAUpdate(aTargetAcc, typeof(SEMIdeaEditor), SEMIdeaEditor.StopType, "", 0);
                        var updateCmd9 = BAccountBase.BAUpdate(aTargetAcc, typeof(SEMIdeaEditor), SEMIdeaEditor.RefuseReason, "", 0);
                        var updateCmd10 = BAccountBase.BAUpdate(aTargetAcc, typeof(SEMIdeaEditor), SEMIdeaEditor.ReasonType, "", 0);
                        var tagCmd = BAccountBase.BATInsertSameForeignKeyTags(aTargetAcc, ELocalMateriayType.SEMIdea, SEMIdeaEditor.Title.Name, SEMIdeaEditor.Desctext.Name);
                        var cmds = BCommandHelper.Combine(true, updateCmd1, updateCmd2, updateCmd3, updateCmd4, updateCmd5, updateCmd6,updateCmd7,updateCmd8,updateCmd9,updateCmd10, tagCmd);
                        for (int i = 0; i < list.Count; i++)
                        {
                            long _SourceIdeaId = list[i];
                            // Each source idea gets a new ID in the target account.
                            long _TargetIdeaId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                            Operation.OperationOfDataBase.ExecuteCommand(_TargetIndex, cmds, System.Data.CommandBehavior.Default, 0, parameters => {
                                parameters.Add(BAccountBase.AccountIdName, aTargetAcc);
                                parameters.Add(SEMIdeaEditor.IdeaId.Name, _TargetIdeaId);
                                parameters[SEMIdeaEditor.AccountId.Name] = aTargetAcc;
                                parameters[SEMIdeaEditor.IdeaId.Name] = _SourceIdeaId;
                            });
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(BSEMIdea) + ":" + $"{nameof(CopyIdeas)}粘贴想法-复制", ex);
            }
        }
    }
}
