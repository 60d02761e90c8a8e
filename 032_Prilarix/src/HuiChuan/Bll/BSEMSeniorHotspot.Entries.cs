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
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BSEMSeniorHotspot.cs, which stays out (README).
    public partial class BSEMSeniorHotspot
    {
        /// <summary> 如果添加成功则返回True
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Prilarix.Common.Progress _Progress)
        {
            try
            {
                var aGoodCount = 0;
                // Validation runs once for the whole column set. Its result is stored as
                // LocalStatus on every creative added in this call.
                string aValid = SEMSeniorHotspotValid.ValidColumns(aColumnDic, AccId);
                var tIndex = DBKeyHelper.GetDBIndex(AccId);
                int i = 0;
                var pa = BuildParameters(aColumnDic);

                List<Command> w = new List<Command>();
                foreach (var item in aParent.Keys)
                {
                    foreach (var m in aParent[item])
                    {
                        // A fresh local id is taken for every (parent, child) pair, so duplicate
                        // entries in aParent still produce separate creatives.
                        var aId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        
                        // Each creative gets its own parameter list copied from the shared set, so
                        // the per-row IdeaId and tag values added below never leak into the next
                        // row.
                        List<Parameter> p = new List<Parameter>();
                        foreach (var wp in pa.ToArray())
                        {
                            p.Add(wp);
                        }

                        // A creative is inserted only when aColumnDic produced at least one
                        // parameter. An empty dictionary skips every child and leaves i at 0.
                        if (p != null && p.Count != 0)
                        {
                            p.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.IdeaId == aId);
                            p.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.EditorTag == (short)1);
                            p.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.State == 8);
                            p.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.LocalStatus == aValid);
                            var cInsert = Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.Insert(p.ToArray());
                            string aTitle = "";
                            bool aTag = false;
                            bool bTag = false;
                            // This scans for the title so it can be passed to IdeaAdd. The loop
                            // stops early once both the title and the description columns have
                            // been seen. If there is no title column, aTitle stays empty.
                            foreach (var t in aColumnDic)
                            {
                                if (t.Key.Column.Name == Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.Title.Name)
                                {
                                    aTitle = t.Value.ToString();
                                    aTag = true;
                                }
                                if (t.Key.Column.Name == Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor.Desctext.Name)
                                {
                                    var aDesc = t.Value.ToString();
                                    bTag = true;
                                }

                                if (aTag && bTag)
                                {
                                    break;
                                }

                            }

                            // Every creative adds one insert command into w. The loop flushes w in
                            // batches once it grows past AppConfig.LargeTaskCount, so memory stays
                            // bounded for large parent sets.
                            var isGood = Prilarix.HuiChuan.Common.BCommandHelper.IdeaAdd(w, aId, item, m, ETemplateType.SEMSeniorHotspot, aTitle, aValid, cInsert, HotspotDataAccess.InsertTag);
                            if (w.Count > AppConfig.LargeTaskCount)
                            {
                                // The last argument, w.Count / 3, is passed to the progress as the
                                // step count. For example, 300 queued commands give 100.
                                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(tIndex, w, _Progress, ProgressTitle, w.Count / 3);
                                w.Clear();
                            }
                            aGoodCount = aGoodCount + isGood;
                            i++;
                        }
                    }
                }
                // This flushes whatever is left after the loops, including the case where no batch
                // reached the threshold. It runs even when w is empty, for example when aParent
                // has no children.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(tIndex, w, _Progress, ProgressTitle, w.Count / 3);
                // This returns true only if every attempted creative reported success. isGood is
                // summed as a count, so one failure makes aGoodCount smaller than i. With an empty
                // aParent, 0 == 0 gives true.
                return (@aGoodCount == i);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120114), ex);
                return false;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
        {
            var result = new ParameterArray();
            foreach (var item in a)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref result, false);
            }
            return result;
        }
    }
}
