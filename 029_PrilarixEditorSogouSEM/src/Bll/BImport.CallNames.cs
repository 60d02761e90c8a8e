// The look-ups of an imported row's stored copy (by its parent and its name tag) under the names the
// Baidu, 360, Velsalix and HuiChuan CSV imports call them: each hands
// on to the look-up SogouCsvImport calls.
using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BPlan
    {
        internal static DataReaderItem? FindImportPlan(DBIndex aIndex, long aRepeat, List<SqlColumn> aColumns) => GetDataByName(aIndex, aRepeat, aColumns);
    }

    public partial class BGroup
    {
        internal static DataReaderItem? FindImportGroup(DBIndex aIndex, long aPlanId, long aRepeat, List<SqlColumn> aColumns) => GetDataByName(aIndex, aPlanId, aRepeat, aColumns);
    }

    public partial class BKeyword
    {
        internal static DataReaderItem? FindImportKeyword(DBIndex aIndex, long aGroupId, long aRepeat, List<SqlColumn> aColumns) => IsExistsKeyword(aIndex, aGroupId, aRepeat, aColumns);
        internal static DataReaderItem? HasCSVImport(DBIndex aIndex, long aGroupId, long aRepeat, List<SqlColumn> aColumns) => IsExistsKeyword(aIndex, aGroupId, aRepeat, aColumns);
        internal static DataReaderItem? GetKeywordExist(DBIndex aIndex, long aGroupId, long aRepeat, List<SqlColumn> aColumns) => IsExistsKeyword(aIndex, aGroupId, aRepeat, aColumns);
        internal static DataReaderItem? GetImportKeyword(DBIndex aIndex, long aGroupId, long aRepeat, List<SqlColumn> aColumns) => IsExistsKeyword(aIndex, aGroupId, aRepeat, aColumns);
    }

    public partial class BIdea
    {
        internal static DataReaderItem? FindImportIdea(DBIndex aIndex, long aGroupId, long aRepeat, List<SqlColumn> aColumns) => GetRepeatItem(aIndex, aGroupId, aRepeat, aColumns);
        internal static DataReaderItem? CsvImportHas(DBIndex aIndex, long aGroupId, long aRepeat, List<SqlColumn> aColumns) => GetRepeatItem(aIndex, aGroupId, aRepeat, aColumns);
        internal static DataReaderItem? GetIdeaExist(DBIndex aIndex, long aGroupId, long aRepeat, List<SqlColumn> aColumns) => GetRepeatItem(aIndex, aGroupId, aRepeat, aColumns);
        internal static DataReaderItem? GetImportIdea(DBIndex aIndex, long aGroupId, long aRepeat, List<SqlColumn> aColumns) => GetRepeatItem(aIndex, aGroupId, aRepeat, aColumns);
    }
}
