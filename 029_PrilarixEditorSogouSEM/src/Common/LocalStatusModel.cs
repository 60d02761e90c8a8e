namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// 本地校验状态: one entry per failing column, kept as JSON in a row's LocalStatus column.
    /// </summary>
    public class LocalStatusModel
    {
        public string ColumnName;

        public long ErrorCode;
        public string Message;

        /// <summary>
        /// 本地修改类型
        /// </summary>
        public enum xType
        {
            None,
            Upd
        }
    }
}
