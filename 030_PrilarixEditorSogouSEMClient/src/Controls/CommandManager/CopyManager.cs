// The copy and cut of this client's screens, which they name CommandManager.CopyManager and no part
// held for Sogou: written from its callers, in the form of the sibling client's CopyManager (part 028):
// the selected rows of each account are copied as text by the Bll class of their level (BPlan.Copy,
// BGroup.Copy, the crown classes' Copy) while the progress popup shows, the text goes to the clipboard
// and the selection is kept for a later paste (CopyCutPasteHelper).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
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
        public static void CopyPlan(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, bool aName, int aDelay)
        {
            Run(aGetKey, aConvert, aMaxCount, ELocalMateriayType.Plan, (acc, ids, p, name) => BPlan.Copy(acc, ids, p, name), aName, aDelay, CopyCutPasteType.Copy);
        }

        public static void CutPlan(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, int aDelay)
        {
            Run(aGetKey, aConvert, aMaxCount, ELocalMateriayType.Plan, (acc, ids, p, name) => BPlan.Copy(acc, ids, p, name), false, aDelay, CopyCutPasteType.Cut);
        }

        public static void CopyGroup(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, bool aName, int aDelay)
        {
            Run(aGetKey, aConvert, aMaxCount, ELocalMateriayType.Group, (acc, ids, p, name) => BGroup.Copy(acc, ids, p, name), aName, aDelay, CopyCutPasteType.Copy);
        }

        public static void CutGroup(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, int aDelay)
        {
            Run(aGetKey, aConvert, aMaxCount, ELocalMateriayType.Group, (acc, ids, p, name) => BGroup.Copy(acc, ids, p, name), false, aDelay, CopyCutPasteType.Cut);
        }

        public static void CopyIdea(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, bool aTitle, int aDelay)
        {
            Run(aGetKey, aConvert, aMaxCount, ELocalMateriayType.Idea, (acc, ids, p, title) => BIdea.Copy(acc, ids, p, title), aTitle, aDelay, CopyCutPasteType.Copy);
        }

        public static void CutIdea(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, int aDelay)
        {
            Run(aGetKey, aConvert, aMaxCount, ELocalMateriayType.Idea, (acc, ids, p, title) => BIdea.Copy(acc, ids, p, title), false, aDelay, CopyCutPasteType.Cut);
        }

        /// <summary>
        /// The crown screens' form: the level, its copy columns and its Bll copy are passed in (the
        /// Bll writes the title row itself when aTitle is set).
        /// </summary>
        public static void Copy(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, ELocalMateriayType aType, List<SqlColumn> aColumns, Func<long, List<long>, Prilarix.Common.Progress, bool, StringBuilder> aCopy, bool aTitle, int aDelay)
        {
            Run(aGetKey, aConvert, aMaxCount, aType, aCopy, aTitle, aDelay, CopyCutPasteType.Copy);
        }

        public static void Cut(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, ELocalMateriayType aType, List<SqlColumn> aColumns, Func<long, List<long>, Prilarix.Common.Progress, bool, StringBuilder> aCopy, int aDelay)
        {
            Run(aGetKey, aConvert, aMaxCount, aType, aCopy, false, aDelay, CopyCutPasteType.Cut);
        }

        /// <summary>
        /// The selection grouped by account: account id to the ids of its rows (as 028 Convert).
        /// </summary>
        public static Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> result = new Dictionary<long, List<long>>();
            foreach (SearchKey key in aKeys)
            {
                if (!result.ContainsKey(key.DBIndex.ID))
                {
                    result[key.DBIndex.ID] = new List<long>();
                }
                result[key.DBIndex.ID].Add(key.Key[1]);
            }
            return result;
        }

        private static void Run(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, ELocalMateriayType aType, Func<long, List<long>, Prilarix.Common.Progress, bool, StringBuilder> aCopy, bool aName, int aDelay, CopyCutPasteType aKind)
        {
            try
            {
                object _lock = new object();
                StringBuilder _Builder = new StringBuilder();
                List<SearchKey> _Keys = null;
                string tTitle = aType.GetAttachBinderData();
                var _Progress = new Prilarix.Common.Progress(tTitle);
                CustomProgress.Run(_Progress, tTitle, string.Empty, p =>
                {
                    p.ReportProgress(0, aMaxCount);
                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0)
                    {
                        p.Close();
                        return;
                    }
                    Dictionary<long, List<long>> _Dic = aConvert?.Invoke(_Keys) ?? new Dictionary<long, List<long>>();
                    Parallel.ForEach(_Dic.Keys.ToList(), account =>
                    {
                        StringBuilder result = aCopy(account, _Dic[account], _Progress, aName);
                        lock (_lock)
                        {
                            _Builder.Append(result);
                        }
                    });
                    p.Close();
                }, null, aDelay);
                if (_Progress.IsCancel || _Keys == null || _Keys.Count == 0)
                {
                    return;
                }
                InvokeHelper.Invoke(() =>
                {
                    Prilarix.HuiChuan.Common.MyClipboard.SetDataObject(_Builder.ToString());
                }, null, true, DispatcherPriority.Normal);
                CopyCutPasteHelper.SetData(aKind, aType, _Keys);
            }
            catch (Exception ex)
            {
                LogHelper.Error(nameof(CopyManager), ex);
            }
        }
    }
}
