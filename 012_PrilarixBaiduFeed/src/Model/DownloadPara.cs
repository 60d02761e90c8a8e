using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Model
{
    /// <summary>
    /// 用于同步方法的参数处理
    /// </summary>
    public class DownloadPara
    {
        /// <summary>
        /// Always reports Baidu and has no setter, so the platform cannot be changed per instance.
        /// </summary>
        public EPlatform Platform
        {
            get { return EPlatform.Baidu; }
        }

        /// <summary>
        /// 0表示下载账户下的所有计划
        /// </summary>
        public long AccID { get; set; } = 0;
        /// <summary>
        /// 账号名称
        /// </summary>
        public string AccName { get; set; } = "";
        /// <summary>
        /// 是否过滤计划，如果为false，则所有计划下的单元和推广创意信息为空也会被下载回来
        /// </summary>
        public bool FilterPlan { get; set; } = true;
        /// <summary>
        /// 账户下的id列表，为空则下载账户下的全部数据
        /// </summary>
        public long[] ItemIds { get; set; } = null;
        /// <summary>
        /// 根据账户获取计划、单元和创意前，先删除所有本地已存在数据
        /// </summary>
        public bool DelLocalData { get; set; } = false;
        /// <summary>
        /// 013 DownloadSelector/DownloadPlanSelector's form: the plan ids and the clear flag as one item, which
        /// DownloadWorker.GetInstance takes for ItemIds and DelLocalData.
        /// </summary>
        public QuaveNor.Model.DownLoadItem DownloadItem { get; set; }
    }
}
