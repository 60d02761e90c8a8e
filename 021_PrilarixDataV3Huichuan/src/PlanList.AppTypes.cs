using System.Collections.Generic;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Written from its caller (033 Controls/Modules/ModulePlanAndroid, SetValue): the item lists of its app and
    /// app-package boxes, which the popup only shows.
    /// </summary>
    public partial class PlanList
    {
        // No file shows the app types: the box starts empty (a choice).
        public static List<Prilarix.Control.JwComboBoxItem> GetAppType() => new List<Prilarix.Control.JwComboBoxItem>();

        // No file shows the app-package types: the box starts empty (a choice).
        public static List<Prilarix.Control.JwComboBoxItem> GetAppPackageType() => new List<Prilarix.Control.JwComboBoxItem>();
    }
}
