using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMIdea.InsertHelpers.cs (out on hidden names): the delete by id list that BSEMIdea.cs and BBatchWorkData call.
    public partial class BSEMIdea
    {
        /// <summary>
        /// 删除数据（关键词、创意）
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteIdea(long acc, List<long> list, Progress aProgress = null)
        {
            // Deletes by explicit id list. The ids are split into chunks of the configured task
            // count, and the chunks are deleted in parallel through the context.
            DeleteIdeaByListContext context = new DeleteIdeaByListContext();
            context.aProgress = aProgress;
            context._Count = 0;
            try
            {
                // If cancelled before starting, nothing is touched and 0 is returned.
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return context._Count;
                }

                context._Index = DBKeyHelper.GetDBIndex(acc);
                context._NeedColumn = new List<SqlColumn>()
                    { SEMIdeaEditor.EditorTag, SEMIdeaEditor.IdeaId, SEMIdeaEditor.LocalStatus, SEMIdeaEditor.RepeatTag };
                // Extra columns are appended after the four fixed ones that the delete step reads.
                context._NeedColumn.AddRange(extraColumns);
                List<List<long>> splitIDList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount); //划分集合段

                Parallel.ForEach(splitIDList, context.DeleteByIds);
                //删除成功
                return context._Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("EMIdeaList, 删除数据异常", ex);
                return context._Count;
            }
        }
    }
}
