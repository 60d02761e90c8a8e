/*
 * Contract for filter controls: they expose a Result, produce one through GetValue and load
 * untyped data through SetValue.
 */
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls.AdvSearch;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    public interface IUserControlDataFilter
    {
        Result Result { get; }

        Result GetValue();
        void SetValue(object data);
    }
}
