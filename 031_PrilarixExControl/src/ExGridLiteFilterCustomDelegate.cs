/*
 * Custom filter hook for ExGridLite that builds a WhereBuilder from a column and filter data.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
namespace Prilarix.ExControl
{
	public delegate WhereBuilder ExGridLiteFilterCustomDelegate(SqlColumn aParameter, MSearchFilter aFilterData);
}
