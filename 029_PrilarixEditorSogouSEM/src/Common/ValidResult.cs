namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// 校验结果: the validators return one for a column that fails (null when it passes); the same
    /// shape as the HuiChuan editor's Prilarix.HuiChuan.Common.ValidResult.
    /// </summary>
    public class ValidResult
    {
        /// <summary>
        /// A new result counts as an error until the validator clears IsError.
        /// </summary>
        public ValidResult()
        {
            IsError = true;
        }
        public long UUID { get; set; }
        public string ColumnName { get; set; }

        public bool IsError { get; set; }

        /// <summary> A result that passed (not an error), as BGroup.Paste's one-column edit asks. </summary>
        public bool IsValid => !IsError;

        public long ErrorCode { get; set; }
        public string Message { get; set; }
    }
}
