namespace Prilarix.KuaiShou.Model
{
    /// <summary>
    /// 下载类型
    /// </summary>
    public enum DownloadType
    {
        /// <summary>
        /// 当前数据
        /// </summary>
        Data,

        /// <summary>
        /// 选中质检
        /// </summary>
        Quality,
    }
}
