/*
 * Holds the options for a download request. The platform is fixed to QianChuan and cannot be set.
 */
using Prilarix.Common;

namespace Prilarix.QianChuan.Model
{
    /// <summary>
    /// 下载主界面参数
    /// </summary>
    public class DownloadPara
    {
        public EPlatform Platform { get { return EPlatform.QianChuan; } }
        public long AccID { get; set; }
        public string AccName { get; set; }
        public bool FilterPlan { get; set; }
        public long[] ItemIds { get; set; }
        public bool DelLocalData { get; set; }
    }
}
