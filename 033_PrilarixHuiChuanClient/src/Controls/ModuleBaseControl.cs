using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// The base that ModulePlanEditControl names and no part holds: a plain control, as the other
    /// Module* controls beside it derive from UserControl; its pieces add no member to it.
    /// </summary>
    public class ModuleBaseControl : UserControl
    {
    }
}
