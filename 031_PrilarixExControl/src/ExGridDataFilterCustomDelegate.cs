/*
 * Custom filter hook for ExGridData that turns a column and filter data into a WhereBuilder.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
namespace Prilarix.ExControl
{
	public delegate WhereBuilder ExGridDataFilterCustomDelegate(SqlColumn aParameter, MSearchFilter aFilterData);
}
