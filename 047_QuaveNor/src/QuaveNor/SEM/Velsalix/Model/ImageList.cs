namespace QuaveNor.SEM.Velsalix.Model
{
    /// <summary>
    /// Query filter for the image list. The nullable fields can be left unset so the request omits
    /// them and server defaults apply, such as a page size of 20. Height and Width are plain ints
    /// and always carry a value, 0 when unset.
    /// </summary>
    [System.Serializable]
    public class ImageList
    {
        /// <summary>
        /// 0看所有图；<br/>
        /// 1看未通过的图；<br/>
        /// 2看审核中或通过的；<br/>
        /// 3只看通过的；<br/>
        /// 4 未投通过或者未通过的图；<br/>
        /// 5 审核或通过的图（可用） 
        /// </summary>
        public int? AuditFilter { get; set; }
        /// <summary>
        /// Nullable like the other filters; with no comment given, its accepted values are not
        /// stated here.
        /// </summary>
        public int? ComponentFlag { get; set; }
        /// <summary>
        /// 当前是第几页 1-∞
        /// </summary>
        public int? CurrentPage { get; set; }
        /// <summary>
        /// 图片高度
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 每页显示记录条数，默认使用20条
        /// <para>注意：最大支持1000</para>
        /// </summary>
        public int? PageSize { get; set; }
        /// <summary>
        /// 图片大小
        /// </summary>
        public int? Size { get; set; }
        /// <summary>
        /// 排序方式，暂不支持多字段排序
        /// <para>
        ///     0-图片Id倒排序；<br/>
        ///     1-图片Id正排序；<br/>
        ///     2-图片创建时间倒排序；<br/>
        ///     3-图片创建时间正排序；<br/>
        ///     4-图片更新时间倒排序；<br/>
        ///     5-图片更新时间正排序；<br/>
        ///     6-图片热度倒排序；<br/>
        ///     7-图片热度正排序 
        /// </para>
        /// </summary>
        public int? Sort { get; set; }
        /// <summary>
        /// 图片宽度
        /// </summary>
        public int Width { get; set; }
    }
}
