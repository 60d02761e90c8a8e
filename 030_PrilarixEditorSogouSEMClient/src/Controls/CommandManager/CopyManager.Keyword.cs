// The keyword copy, cut and paste that KeywordControl calls (CopyKeyword, CutKeyword, PasteKeyword), in
// the form of the plan and group ones beside them: the copy hands on to BKeyword.Copy through Run, the
// paste to BKeyword.Paste per target account (as GroupControl's paste does with BGroup.Paste).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;

namespace Prilarix.Editor.SogouSEM.Client.Controls.CommandManager
{
    public partial class CopyManager
    {
        public static void CopyKeyword(System.Func<List<SearchKey>> aGetKey, System.Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, bool aName, int aDelay)
        {
            Run(aGetKey, aConvert, aMaxCount, ELocalMateriayType.Keyword, (acc, ids, p, name) => BKeyword.Copy(acc, ids, p, name), aName, aDelay, CopyCutPasteType.Copy);
        }

        public static void CutKeyword(System.Func<List<SearchKey>> aGetKey, System.Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, int aDelay)
        {
            Run(aGetKey, aConvert, aMaxCount, ELocalMateriayType.Keyword, (acc, ids, p, name) => BKeyword.Copy(acc, ids, p, name), false, aDelay, CopyCutPasteType.Cut);
        }

        /// <summary>
        /// Pastes the copied or cut keywords into the groups chosen in the paste popup (account to plan
        /// to groups); every source keyword goes into every target group.
        /// </summary>
        public static void PasteKeyword(object aTargetParent, CopyCutPasteModel aData)
        {
            var targetParent = aTargetParent as Dictionary<long, Dictionary<long, List<long>>>;
            if (targetParent == null || aData == null)
            {
                return;
            }
            var sourceDic = Convert(aData.Indexs);
            var title = "粘贴";
            var _Progress = new Prilarix.Common.Progress(title);
            CustomProgress.Run(_Progress, title, title, progress =>
            {
                int sourceCount = sourceDic.Values.Sum(o => o.Count);
                int targetCount = targetParent.Values.Sum(plans => plans.Values.Sum(groups => groups.Count));
                int totalCount = sourceCount * targetCount;
                progress.ReportProgress(0, totalCount);
                _Progress.TotalValue = totalCount;
                _Progress.SetValue(0);
                Parallel.ForEach(targetParent.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, accountId =>
                {
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    BKeyword.Paste(_Progress, accountId, targetParent[accountId], aData.EditType, sourceDic);
                });
                if (_Progress.IsCancel)
                {
                    return;
                }
                progress.Close();
            });
            InvokeHelper.Invoke(() =>
            {
                DeleteManager.Refresh?.Invoke(ELocalMateriayType.Keyword, targetParent.Keys.ToList());
            }, null, true, DispatcherPriority.Normal);
        }
    }
}
