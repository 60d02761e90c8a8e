using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// The messages of QH360CsvImport (written from that caller; no part holds the class). Each is the text
    /// BaiduCsvImport, the same import for Baidu, writes at the same step (AppConstant and its literal
    /// texts); chosen, to review.
    /// </summary>
    public static class LanguageHelper
    {
        /// <summary> Put after a column title whose cell does not parse. </summary>
        public const string ValueError = AppConstant.VerificationFailMsg;

        /// <summary> A line's error: {0} the line, {1} the message. </summary>
        public const string OriDataFormatContent = AppConstant.PackageError;

        public const string CsvDataTypeNoSupport = "数据类型无法识别";
        public const string MessageCsvNoData = "导入文件不存在字段！";
        public const string MessageCsvError = "导入失败";
        public const string ImportPlan = "计划";
        public const string ImportGroup = "单元";
        public const string OperatException = "导入失败";
        public const string OperatGroup = "执行sql失败！";
        public const string CommonInsert = "默认值设置失败";
    }

    /// <summary>
    /// The column names and cell markers of QH360CsvImport (written from that caller; no part holds the
    /// class). The *_Name members are the lower-case names of the editor columns the import's header map
    /// (ImportColumnSource.QH360Column) gives, which it compares with Column.Name.ToLower(), as BaiduCsvImport
    /// compares them; the markers are the ones the Baidu and HuiChuan imports and BaiduAccountImport's
    /// TrimUrl use at the same steps. Chosen, to review.
    /// </summary>
    public static class HyphenKeyWords
    {
        /// <summary> The delimiter the CSV reader is configured with. </summary>
        public const string Encoding_CSV_DEFAULT = AppConstant.BaiduCsvHeader;

        public static readonly string PlanName_Name = Name(Sem.PlanEditor.PlanName);
        public static readonly string Pause_Name = Name(Sem.PlanEditor.Pause);
        public static readonly string Budget_Name = Name(Sem.PlanEditor.Budget);
        public static readonly string Region_Name = Name(Sem.PlanEditor.RegionTarget);
        /// <summary> The other region heading; QH360Column maps every region heading to RegionTarget. </summary>
        public static readonly string Customer_Name = Name(Sem.PlanEditor.RegionTarget);
        public static readonly string Schedule_Name = Name(Sem.PlanEditor.Schedule);
        public static readonly string Negative_Name = Name(Sem.PlanEditor.NegativeWords);
        public static readonly string Exact_Name = Name(Sem.PlanEditor.ExactNegativeWords);
        public static readonly string MPriceRatio_Name = Name(Sem.PlanEditor.PriceRatio);
        public static readonly string PcPriceRatio_Name = Name(Sem.PlanEditor.PcPriceRatio);
        public static readonly string GroupName_Name = Name(Sem.GroupEditor.GroupName);
        public static readonly string Price_Name = Name(Sem.GroupEditor.MaxPrice);
        public static readonly string Keyword_Name = Name(Sem.KeywordEditor.Keyword);
        public static readonly string KeywordPrice_Name = Name(Sem.KeywordEditor.Price);
        public static readonly string MPriceGuide_Name = Name(Sem.KeywordEditor.MPriceGuide);
        public static readonly string LeftPriceGuide_Name = Name(Sem.KeywordEditor.LeftPriceGuide);
        public static readonly string MatchType_Name = Name(Sem.KeywordEditor.MatchType);
        public static readonly string LinkToDestinationPage_Name = Name(Sem.KeywordEditor.PcDestinationUrl);
        public static readonly string WapDestinationEquallyPC_Name = Name(Sem.KeywordEditor.MobileDestinationUrl);
        public static readonly string MiniProgramLink_Name = Name(Sem.KeywordEditor.MiniProgramUrl);
        public static readonly string Title_Name = Name(Sem.IdeaEditor.Title);
        public static readonly string Description1_Name = Name(Sem.IdeaEditor.Description1);
        public static readonly string Description2_Name = Name(Sem.IdeaEditor.Description2);
        public static readonly string ShowUrl_Name = Name(Sem.IdeaEditor.PcDisplayUrl);
        public static readonly string MobileShowUrl_Name = Name(Sem.IdeaEditor.MobileDisplayUrl);

        /// <summary> The one leading marker a cell may carry (removed), also read as an empty cell. </summary>
        public const string Mark0 = DafaultValueConfig.mUnit_Formula_start;

        /// <summary> The "no value" cells of the negative-word columns (as BaiduCsvImport's). </summary>
        public const string Remove = AppConstant.BaiduNone;
        public const string Unknown = AppConstant.EmptyStr;

        public const string Comma = ",";
        public const string QuotationMark = "\"";

        /// <summary> The quote a ratio cell may be wrapped in (as HuichuanCsvImport's). </summary>
        public const string RatioMark = DafaultValueConfig.cWordSegInputList;

        /// <summary> The region target stored for "all regions" (none set, as HuichuanCsvImport's default). </summary>
        public const string RegionAll = "";

        /// <summary> The link markers, as BaiduCsvImport's (TrimUrl's). </summary>
        public const string URLEmpty = AppConstant.BaiduNone;
        public const string QuotesCharacters = AppConstant.EmptyStr;
        public const string EscapeCharacter = AppConstant.BaiduIosFlagCode;
        public const string URLSign1 = AppConstant.BaiduFlagCode;
        public const string URLSign2 = AppConstant.UrlFlagCode;
        public const string UrlNonePara = AppConstant.BaiduParmTag;
        public const string URLParaSplit = AppConstant.BaiduParmFlag;

        private static string Name(Column aColumn) => aColumn.Name.ToLower();
    }
}
