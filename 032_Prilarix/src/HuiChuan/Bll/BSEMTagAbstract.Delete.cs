using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using MHuiChuan = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    // Moved from BSEMTagAbstract.RowEdits.cs (out): the idea delete BSEMTagAbstract.cs calls. Mended: the editor row is removed
    // through BSEMTagAbstractEditor.Delete, and the tag written through BTag.InsertTag's built form (same values).
    public partial class BSEMTagAbstract
    {
        /// <summary>
        /// 移除创意
        /// </summary>
        public static int DeleteIdea(long acc,List<long> list,Progress aProgress = null)
        {
            int Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) return Count;
                //分块
                var Lists = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                //获取DBIndx
                var _Index = DBKeyHelper.GetDBIndex(acc);
                //返回行
                List<SqlColumn> NeedColumn = new List<SqlColumn>(){
                        MHuiChuan.SEMTagAbstractEditor.EditorTag
                        , MHuiChuan.SEMTagAbstractEditor.IdeaId
                        , MHuiChuan.SEMTagAbstractEditor.LocalStatus
                        , MHuiChuan.SEMTagAbstractEditor.RepeatTag
                };
                NeedColumn.AddRange(EditorColumns);
                // Chunks run in parallel, which is why Count is only changed through Interlocked;
                // a failing chunk is logged and the other chunks go on.
                Parallel.ForEach(Lists, (filter) =>
                {
                    try
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        var _Reader = MHuiChuan.SEMTagAbstractEditor.Select(NeedColumn.ToArray()).Where(MHuiChuan.SEMTagAbstractEditor.IdeaId == filter.ToArray()).ExecuteDataReader(_Index);
                        foreach (var row in _Reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel) return;
                            // Count is raised before the delete, so a row whose delete throws is
                            // still counted.
                            Interlocked.Increment(ref Count);
                            //删除创意
                            BSEMTagAbstractEditor.Delete(_Index, new List<long> { (long)row[MHuiChuan.SEMTagAbstractEditor.IdeaId] });
                            //生成标签
                            BTag.InsertTag(_Index, (long)row[MHuiChuan.IdeaList.IdeaId], (long)row[MHuiChuan.IdeaList.PlanId], (long)row[MHuiChuan.IdeaList.GroupId], (ETagType)(int)row[MHuiChuan.SEMTagAbstractEditor.EditorTag], ELocalMateriayType.SEMTagAbstract, (string)row[MHuiChuan.SEMTagAbstractEditor.LocalStatus], (string)row[MHuiChuan.SEMTagAbstractEditor.RepeatTag]);
                        }

                    }
                    catch (Exception e2)
                    {
                        // This log label names another module, so search by this text when tracing
                        // delete failures.
                        AppLogger.Logger.Error("SEMFictionEditorBll->UpdateWordReplace->Parallel.ForEach", e2);
                    }
                });
                return Count;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("SEMTagAbstractEditorBll->DeleteIdea", e);
                // On an outer failure the partial count is returned instead of 0, unlike AddPara
                // and DeletePara.
                return Count;
            }
        }
    }
}
