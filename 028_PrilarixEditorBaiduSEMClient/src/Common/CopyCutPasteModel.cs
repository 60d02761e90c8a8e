using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    /// <summary>
    /// 复制粘贴模型: what a copy or cut of plans, groups, keywords or creatives holds until it is pasted
    /// (the Baidu client's controls read it as Common.CopyCutPasteModel). Written from its callers, in the
    /// form of the Sogou editor's, on the Baidu editor's own CopyCutPasteType and ELocalMateriayType.
    /// </summary>
    [Serializable]
    public class CopyCutPasteModel
    {
        public CopyCutPasteModel()
        {
            Indexs = new List<SearchKey>();
        }

        /// <summary>
        /// 数据类型
        /// </summary>
        public ELocalMateriayType DataType;

        /// <summary>
        /// 操作类型
        /// </summary>
        public CopyCutPasteType EditType;

        /// <summary>
        /// 索引集合
        /// </summary>
        public List<SearchKey> Indexs;

        /// <summary>
        /// 存储数据的时间戳
        /// </summary>
        public long TimeStamp { get; set; }

        /// <summary>
        /// PlanControl's batch paste: the copied or cut plans (aSource, plan ids by account) pasted into
        /// each account the batch-copy popup gives (aTarget's keys), under the progress popup, as
        /// CopyManager runs its copies.
        /// </summary>
        public void PlanCopy(Dictionary<long, List<long>> aSource, Dictionary<long, Dictionary<long, List<long>>> aTarget)
        {
            var progress = new Prilarix.Common.Progress("粘贴");
            App.Funcs.RunProgress(progress, "粘贴", "正在粘贴...", p =>
            {
                p.ReportProgress(0, aTarget.Count);
                int done = 0;
                foreach (var account in aTarget.Keys)
                {
                    if (progress.IsCancel) return;
                    Prilarix.Editor.BaiduSEM.Bll.BPlan.Paste(progress, account, EditType, aSource);
                    p.ReportProgress(++done, aTarget.Count);
                }
                p.RefreshFinish();
            });
        }
    }
}
