// The forms 029 BPlan.PriceRegion calls on a validation result (result.GetLocalStatus(list, column),
// result.GetLocalStatusModel(list, column)): extension forms handing on to ValidCommon's, which also
// take a null result (a column that passes).
using System.Collections.Generic;
using Prilarix.Editor.SogouSEM.Valid;

namespace Prilarix.Editor.SogouSEM.Common
{
    public static class ValidResultExtensions
    {
        public static string GetLocalStatus(this ValidResult aResult, List<LocalStatusModel> aLocalErrors, string aValidColumn)
        {
            return ValidCommon.GetLocalStatus(aResult, aLocalErrors, aValidColumn);
        }

        public static List<LocalStatusModel> GetLocalStatusModel(this ValidResult aResult, List<LocalStatusModel> aLocalErrors, string aValidColumn)
        {
            return ValidCommon.GetLocalStatusModel(aResult, aLocalErrors, aValidColumn);
        }
    }
}
