namespace Prilarix.HuiChuan.Common
{
    public class ValidResult
    {
        /// <summary>
        /// A new result counts as an error until the validator explicitly clears IsError.
        /// </summary>
        public ValidResult()
        {
            IsError = true;
        }
        public long UUID { get; set; }
        public string ColumnName { get; set; }

        public bool IsError { get; set; }

        public long ErrorCode { get; set; }
        public string Message { get; set; }
        public string Link { get; set; }
        public object Tag { get; set; }
    }
}
