/*
 * Caller-supplied filter: takes a T value and MSearchFilter data, returns R.
 */
namespace Prilarix.ExControl
{
    public delegate R ExGridFilterCustomDelegate<R, T>(T aParameter, Prilarix.Control.MSearchFilter aFilterData);
}
