/*
 * Caller-supplied comparison of two untyped values that returns an int.
 */
namespace Prilarix.ExControl
{
    public delegate int ExGridSortCustomDelegate(object xValue, object yValue);
}
