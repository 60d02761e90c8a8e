using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The members BIdea.Add.cs calls and no built piece declares, written from their callers:
    /// UpdataTabsEditor's select of the chosen creatives, Add's local status of its validation
    /// results, and Paste's cut. BIdea.Copy.cs's BuildLocalStatusList is moved here word for word.
    /// </summary>
    public partial class BIdea
    {
        /// <summary>
        /// The chosen creatives of the account with the parent ids each update reads (IdeaList's
        /// plan and group ids), as UpdataEditor selects them with GetExJoinCommand.
        /// </summary>
        private static Command GetUpdateSelectCommand(List<SqlColumn> aColumns, long accId, GetExSelectedModel isExselect)
            => GetExJoinCommand(aColumns, accId, isExselect);

        /// <summary> The local status of a new creative's validation results (BuildLocalStatusList). </summary>
        private static string GetLocalStatusString(List<ValidResult> aRet) => BuildLocalStatusList(aRet);

        /// <summary>
        /// 剪切粘贴推广创意: each chosen creative is pasted into the target groups under a new id
        /// (as CopyIdeas does, keeping its local status), then deleted in its source account.
        /// </summary>
        private static void PasteIdeas(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic)
        {
            try
            {
                foreach (var sourceAcc in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                    { return; }
                    DBIndex _SourceIndex = DBKeyHelper.GetTableIndex(0, sourceAcc);
                    Command commond = IdeaEditor.Select(mAllColumn.ToArray());
                    commond.WhereBuilder = IdeaEditor.IdeaId == sourceDic[sourceAcc].ToArray();
                    var cutIds = new List<long>();
                    int i = 0;
                    commond.ExecuteDataReader(_SourceIndex, ev =>
                    {
                        PasteToTarget(aTargetAcc, ev, targetPlans, (string)ev[IdeaEditor.LocalStatus], sourceAcc);
                        cutIds.Add(ev.GetLong(IdeaEditor.IdeaId));
                        BTag.Report(_Progress, XNije7uAyV, ref i, 0);
                        return true;
                    }, 10000, true);
                    DeleteIdea(sourceAcc, cutIds, _Progress);
                }
            }
            catch (Exception ex)
            {
                Logger.DDD.Error("剪切粘贴失败", ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string BuildLocalStatusList(List<ValidResult> aRet)
        {
            List<LocalStatusModel> list = new List<LocalStatusModel>();
            string result;
            if (aRet == null)
            {
                result = string.Empty;
            }
            else
            {
                foreach (ValidResult validResult in aRet)
                {
                    if (validResult != null)
                    {
                        list.Add(new LocalStatusModel()
                        {
                            ColumnName = validResult.ColumnName,
                            ErrorCode = validResult.ErrorCode
                        });
                    }
                }
                if (list == null || list.Count == 0)
                {
                    result = string.Empty;
                }
                else
                {
                    result = MyJson.SerializeObject(list, "");
                }
            }
            return result;
        }
    }
}
