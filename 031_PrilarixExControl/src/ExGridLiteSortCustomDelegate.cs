/*
 * Custom sort hook for ExGridLite that compares two values into an int.
 */
namespace Prilarix.ExControl
{
	public delegate int ExGridLiteSortCustomDelegate(object xValue, object yValue);
}
