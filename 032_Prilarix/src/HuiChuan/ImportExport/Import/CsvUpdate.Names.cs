// The names the senior-update import (CsvUpdate) reads a plan's convert column by, which no file declares.

namespace Prilarix.HuiChuan.ImportExport.Import
{
    // DeliveryType.<name> (CsvUpdate.GetDeliveryType): the delivery modes the convert column's short words stand for.
    // No value is shown in the code: numbered from 1, so no mode reads as 0 (a choice).
    internal enum DeliveryType
    {
        定向提速 = 1,
        智能优选 = 2,
        扩量拓新 = 3,
        稳定调控 = 4,
    }

    // EPayCampType.投放类ROI: the ROI convert type. No value is shown: PlanConvertChainType treats the types above 1000
    // as ROI ones, so the first number above it (a choice).
    internal enum EPayCampType
    {
        投放类ROI = 1001,
    }

    // ROI.Name: the text an ROI convert cell holds. A choice: no file shows it; the name itself.
    internal static class ROI
    {
        internal const string Name = "ROI";
    }
}
