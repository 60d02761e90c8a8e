namespace QuaveNor.Model
{
    /// <summary>
    /// Filters nest recursively through filters, combined by level, so a deep tree gives deep
    /// serialized output.
    /// </summary>
    public class MItff
    {

        /// <summary>
        /// 层级，可传值为“AND”,“OR”
        /// </summary>
        public string level { get; set; }
        /// <summary>
        /// 搜索条件列表
        /// </summary>
        public string[] conditions { get; set; }
        /// <summary>
        /// 子条件
        /// </summary>
        public MItff[] filters { get; set; }
    }
}
