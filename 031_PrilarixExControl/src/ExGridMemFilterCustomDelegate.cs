/*
 * Filter hook that returns a bool for one object and the filter data, instead of building a
 * WhereBuilder.
 */
using Prilarix.Control;
namespace Prilarix.ExControl
{
	public delegate bool ExGridMemFilterCustomDelegate(object aParameter, MSearchFilter aFilterData);
}
