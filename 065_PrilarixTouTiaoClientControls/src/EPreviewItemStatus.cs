namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// None is 0, so an item that has never been published reads as None.
    /// </summary>
    public enum EPreviewItemStatus
    {
        None,

        /// <summary>
        /// 已发布
        /// </summary>
        Published,

        /// <summary>
        /// 本地发布错误
        /// </summary>
        LocalErro,

        /// <summary>
        /// 服务器发布错误
        /// </summary>
        PublishedErro,

        // SmartAddPreviewItem's name for a row that failed the local check (an alias).
        Erro = LocalErro,

        // BatchAddPreviewItem's name for a row waiting to be published, the state None stands for (an alias).
        WaitPublished = None
    }
}
