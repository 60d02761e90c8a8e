/*
 * Declares a generic delegate taking a value and MSearchFilter, returning R.
 */
namespace Prilarix.Control
{
    public delegate R JwDataGridFilterCustomDelegate<R, T>(T aParameter, MSearchFilter aFilterData);
}
