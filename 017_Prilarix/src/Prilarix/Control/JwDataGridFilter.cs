/*
 * Pairs a search filter with the data-grid column it applies to. Both are plain settable
 * references with no change notification and no null checks.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Control;

public class JwDataGridFilter
{
    private MSearchFilter filter;
    private IJwDataGridColumn column;

    public MSearchFilter Filter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get {
            return filter;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set {
            filter = value;
        }
    }

    public IJwDataGridColumn Column
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get {
            return column;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set {
            column = value;
        }
    }

    /// <summary>
    /// Stores both arguments exactly as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public JwDataGridFilter(MSearchFilter aSearchFilter, IJwDataGridColumn aColumn)
    {
        Filter = aSearchFilter;
        Column = aColumn;
    }
}
