/*
 * Sort hook that compares two values into an int, the same shape as the other sort delegates.
 */
namespace Prilarix.ExControl
{
	public delegate int ExGridMemSortCustomDelegate(object xValue, object yValue);
}
