/*
 * A filter control takes a search filter, then raises SubmitFilter with a filter or CloseFilter
 * with a string.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control {
    public interface IFilterControl {
        void SetSearchFilter(MSearchFilter aFilterItems);
        event Action<MSearchFilter> SubmitFilter;
        event Action<string> CloseFilter;
    }
}
