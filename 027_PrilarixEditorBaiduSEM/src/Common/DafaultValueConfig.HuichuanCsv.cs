namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// The cell markers and messages of HuichuanCsvImport (written from that caller; no part shows their
    /// values). Each is the value BaiduCsvImport, the same import for Baidu, uses at the same step
    /// (AppConstant); chosen, to review.
    /// </summary>
    public static partial class DafaultValueConfig
    {
        /// <summary> The delimiter the CSV reader is configured with. </summary>
        public const string mHuichuanCsvHeader = AppConstant.BaiduCsvHeader;

        /// <summary> Put after a column title whose cell does not parse. </summary>
        public const string mCsv_Error_Message = AppConstant.VerificationFailMsg;

        /// <summary> A line's error: {0} the line, {1} the message. </summary>
        public const string mCsv_Line_Error_Message = AppConstant.PackageError;

        /// <summary> The two "no value" cells of the negative-word columns (left as stored). </summary>
        public const string mUnit_Exact_Re_Nickle = AppConstant.BaiduNone;
        public const string mUnit_Exact_Re_Nickle_EN = AppConstant.EmptyStr;

        /// <summary> The start of the tail of a link held aside (as mCsvSplitKey). </summary>
        public const string cWordSegInput = mCsvSplitKey;

        /// <summary> The quote a ratio cell may be wrapped in (one character removed at each end). </summary>
        public const string cWordSegInputList = "\"";
    }
}
