namespace Prilarix.QianChuan.Model
{
    /// <summary>
    /// Flags for copy, edit and append actions on the main account detail; AppConfig holds one
    /// shared instance.
    /// </summary>
    public class MFeedQianchuanPerDetail
    {
        /// <summary>
        /// 复制
        /// </summary>
        public bool iscopy { get; set; }

        /// <summary>
        /// 编辑
        /// </summary>
        public bool iseditor { get; set; }


        /// <summary>
        /// 追加
        /// </summary>
        public bool isadds { get; set; }
    }
}
