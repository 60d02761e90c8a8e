namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// The cell markers, link markers and messages of BaiduCsvImport (written from that caller; no part holds
    /// the class). The link markers are the ones BaiduAccountImport's TrimUrl uses for the same job (the
    /// fragment held aside, the query start, the pair separator, the editor's own tracking pairs, the empty
    /// link cell); the messages and the "no value" cell are the ones SogouCsvImport, the same import for
    /// another platform, writes at the same steps. Chosen values, to review.
    /// </summary>
    public static class AppConstant
    {
        /// <summary> The delimiter the CSV reader is configured with: CSVConfig.GetConfig's own default, the
        /// one AccountExport writes. </summary>
        public const string BaiduCsvHeader = ",";

        /// <summary> The one leading character a spreadsheet cell may carry before a name (removed). </summary>
        public const string TabFlag = "\t";

        /// <summary> The empty cell ("-", as BatModel.CNull). </summary>
        public const string EmptyStr = BatModel.CNull;

        /// <summary> The "no value" cell, as SogouCsvImport compares it. </summary>
        public const string BaiduNone = "无";

        /// <summary> Put after a column title whose cell does not parse (SogouCsvImport's message). </summary>
        public const string VerificationFailMsg = "数据类型错误";

        /// <summary> A package's error: {0} the line, {1} the message (SogouCsvImport's FormatLineError). </summary>
        public const string PackageError = "第{0}行错误：{1}";

        /// <summary> The start of the tail of a link held aside (BatModel.CAddrSplit). </summary>
        public const string BaiduIosFlagCode = BatModel.CAddrSplit;

        /// <summary> The start of a link's query, and its full-width form looked for when it is absent
        /// (as TrimUrl). </summary>
        public const string BaiduFlagCode = "?";
        public const string UrlFlagCode = "？";

        /// <summary> The query pair separator (BatModel.CslipstrValue). </summary>
        public const string BaiduParmFlag = BatModel.CslipstrValue;

        /// <summary> The prefix of the editor's own tracking pairs, removed (BatModel.CPreValue). </summary>
        public const string BaiduParmTag = BatModel.CPreValue;
    }
}
