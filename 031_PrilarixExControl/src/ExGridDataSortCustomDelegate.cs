/*
 * Custom sort hook for ExGridData that compares two values into an int.
 */
namespace Prilarix.ExControl
{
	public delegate int ExGridDataSortCustomDelegate(object xValue, object yValue);
}
