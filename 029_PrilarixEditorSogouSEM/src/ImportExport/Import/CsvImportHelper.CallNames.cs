// The names under which the Baidu, 360, Velsalix and HuiChuan CSV imports call the helpers' parsers:
// each hands on to the helper's own method of the same job, as
// SogouCsvImport calls CsvImportHelperSogou/CsvImportHelperCommon.
using System.Collections.Generic;
using Prilarix.Editor.SogouSEM.Common;
using QuaveNor.SEM;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    public partial class CsvImportHelperCommon
    {
        // The columns each level's validation covers on insert (SogouCsvImport reads the m* lists).
        internal List<ImportDataModel> PlanColumns => mColumnsPlanBase;
        internal List<ImportDataModel> _PlanCsvValids => mColumnsPlanBase;
        internal List<ImportDataModel> PlanCsvValidColumns => mColumnsPlanBase;
        internal List<ImportDataModel> PlanEnumConvert => mColumnsPlanBase;
        internal List<ImportDataModel> GroupColumns => mColumnsGroup;
        internal List<ImportDataModel> _GroupCsvValids => mColumnsGroup;
        internal List<ImportDataModel> GroupCsvValidColumns => mColumnsGroup;
        internal List<ImportDataModel> GroupEnumConvert => mColumnsGroup;
        internal List<ImportDataModel> KeywordColumns => mColumnKeyword;
        internal List<ImportDataModel> _KeywordCsvValids => mColumnKeyword;
        internal List<ImportDataModel> KeywordCsvValidColumns => mColumnKeyword;
        internal List<ImportDataModel> KeywordEnumConvert => mColumnKeyword;
        internal List<ImportDataModel> IdeaColumns => mColumnIdea;
        internal List<ImportDataModel> _IdeaCsvValids => mColumnIdea;
        internal List<ImportDataModel> IdeaCsvValidColumns => mColumnIdea;
        internal List<ImportDataModel> IdeaEnumConvert => mColumnIdea;

        internal bool TryGetRegion(string aValue, EPlatform aPlatform, string aDefault, out string aResult, out int aType) => ConvertRegionList(aValue, aPlatform, aDefault, out aResult, out aType);
        internal bool TryReadRegion(string aValue, EPlatform aPlatform, string aDefault, out string aResult, out int aType) => ConvertRegionList(aValue, aPlatform, aDefault, out aResult, out aType);
        internal bool TryParseRegion(string aValue, EPlatform aPlatform, string aDefault, out string aResult, out int aType) => ConvertRegionList(aValue, aPlatform, aDefault, out aResult, out aType);
        internal bool TryGetSchedule(string aValue, out string aResult) => ConvertPlanSchedule(aValue, out aResult);
        internal bool ScheduleCheck(string aValue, out string aResult) => ConvertPlanSchedule(aValue, out aResult);
        internal bool TryReadSchedule(string aValue, out string aResult) => ConvertPlanSchedule(aValue, out aResult);
        internal bool TryParseSchedule(string aValue, out string aResult) => ConvertPlanSchedule(aValue, out aResult);
    }

    public partial class CsvImportHelperBaidu
    {
        internal bool TryReadPause(string aValue, out EPause aResult) => TryConvertPause(aValue, out aResult);
        internal bool TryReadBudget(string aValue, out double aResult) => TryConvertBudget(aValue, out aResult);
        internal bool TryReadNegativeWords(string aValue, out string aResult) => TryConvertList(aValue, out aResult);
        internal int ReadNegativeWordsCount(string aJson) => GetListCount(aJson);
        internal bool TryReadPriceRatio(string aValue, out double aResult) => TryConvertDoubleFormat(aValue, out aResult);
        internal bool TryReadMaxPrice(string aValue, out double aResult) => TryConvertDouble(aValue, out aResult);
        internal bool TryReadPrice(string aValue, out double aResult, out EPriceType aType) => TryConvertPrice(aValue, out aResult, out aType);
        internal bool TryReadMatchType(string aValue, out int aResult) => TryConvertMatchType(aValue, out aResult);
    }

    public partial class CsvImportHelperQH360
    {
        internal bool TryGetPause(string aValue, out EPause aResult) => ConvertPlayStatus(aValue, out aResult);
        internal bool TryGetBudget(string aValue, out double aResult) => StrToFloat(aValue, out aResult);
        internal bool TryGetNegativeWords(string aValue, out string aResult) => ConvertReadyStatusType(aValue, out aResult);
        internal int GetNegativeWordsCount(string aJson) => ConvertToReadyCount(aJson);
        internal bool TryGetPriceRatio(string aValue, out double aResult) => ConvertFeePersent(aValue, out aResult);
        internal bool TryGetMaxPrice(string aValue, out double aResult) => StrToValueFloat(aValue, out aResult);
        internal bool TryGetPrice(string aValue, out double aResult, out EPriceType aType) => StrToCPC(aValue, out aResult, out aType);
        internal bool TryGetMatchType(string aValue, out int aResult) => ConvertMatchType(aValue, out aResult);
    }

    public partial class CsvImportHelperVelsalix
    {
        internal bool PauseCheck(string aValue, out EPause aResult) => ConvertPause(aValue, out aResult);
        internal bool BudgetCheck(string aValue, out double aResult) => ConvertOSType4(aValue, out aResult);
        internal bool RegionCheck(string aValue, long aAccId, string aDefault, out string aResult, out int aType) => Convert2JsonArray_RegionType(aValue, aAccId, aDefault, out aResult, out aType);
        internal bool NegsCheck(string aValue, out string aResult) => ConvertStringToJsonArray(aValue, out aResult);
        internal int NegsCount(string aJson) => GetWordCount(aJson);
        internal bool PriceRatioCheck(string aValue, out double aResult) => ConvertOSPrice(aValue, out aResult);
        internal bool MaxPriceCheck(string aValue, out double aResult) => ConvertDecimal(aValue, out aResult);
        internal bool PriceCheck(string aValue, out double aResult, out EPriceType aType) => VerifyPrice(aValue, out aResult, out aType);
        internal bool MatchCheck(string aValue, out int aResult) => ConvertKeyMatchType(aValue, out aResult);
    }

    public partial class CsvImportHelperHuiChuan
    {
        internal bool TryParseBudget(string aValue, out double aResult) => TryParseMoney(aValue, out aResult);
        internal bool TryParseMaxPrice(string aValue, out double aResult) => TryParseClickPrice(aValue, out aResult);
        internal bool TryParseNegativeWords(string aValue, out string aResult) => TryParseDomainJson(aValue, out aResult);
        internal int GetNegativeWordsCount(string aJson) => GetDomainCount(aJson);
        internal bool TryParsePriceRatio(string aValue, out double aResult) => TryParseMobileModifiers(aValue, out aResult);
        internal bool TryParsePrice(string aValue, out double aResult, out EPriceType aType) => TryParsePricing(aValue, out aResult, out aType);
    }

    /// <summary> HuiChuanCsvImport's log texts and the lock of its command buffer. No text is shown: each answers
    /// the placeholder of the project's string lookups ("#" and its name; value chosen). </summary>
    internal static class ProgressMessages
    {
        internal static readonly object CommandLock = new object();
        internal const string ColumnValueError = "#ColumnValueError";
        internal const string ColumnValueInvalid = "#ColumnValueInvalid";
        internal const string CommandCountError = "#CommandCountError";
        internal const string CommandSaveError = "#CommandSaveError";
        internal const string ImportError = "#ImportError";
        internal const string LineErrorFormat = "#LineErrorFormat{0}{1}";
        internal const string PlanParseError = "#PlanParseError";
        internal const string PlanSaveError = "#PlanSaveError";
    }

    /// <summary> HuiChuanCsvImport's logger (Portal.gPortal.Logger), the import's log4net log. </summary>
    internal class Portal
    {
        internal static readonly Portal gPortal = new Portal();
        internal readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(HuiChuanCsvImport));
    }
}
