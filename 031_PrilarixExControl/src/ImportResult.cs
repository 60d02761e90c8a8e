namespace Prilarix.ExControl
{
    /// <summary>
    /// Message is shown only when Result is false. Text replaces the editor content only on success
    /// and when non-empty.
    /// </summary>
    public class ImportResult
    {
        /// <summary>
        /// 导入是否成功
        /// </summary>
        public bool Result { get; set; }
        /// <summary>
        /// 导入错误消息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 导入后设置文件的text
        /// </summary>
        public string Text { get; set; }
    }
}
