namespace Prilarix.Editor.BaiduSEM.Common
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

        public long ErrorCode { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Whether the value passed (bool _Valid = KeywordValid.ValidColumn(...), 027 BKeyword): the
        /// validations answer null for a value that passes, and a result with IsError otherwise.
        /// </summary>
        public static implicit operator bool(ValidResult result) => result == null || !result.IsError;

        // One validation applied to every row of an edit (BGroup.EditRatio): each row passes as the value does.
        public static implicit operator Prilarix.Editor.BaiduSEM.Bll.EditRatioValid(ValidResult result) => item => result;

        /// <summary> A passing result and the value it passed (BPlan.UpdataEditor: if (_Valid.Result) write _Valid.Data). </summary>
        public bool Result => !IsError;
        public string Data { get; set; }
    }
}
