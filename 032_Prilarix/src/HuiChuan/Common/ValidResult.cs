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

        /// <summary>
        /// True when the value passed (not IsError), as 032 BGroup.SeniorReplaceName reads it.
        /// </summary>
        public bool State => !IsError;

        public long ErrorCode { get; set; }
        public string Message { get; set; }
        public string Link { get; set; }
        public object Tag { get; set; }
    }
}
