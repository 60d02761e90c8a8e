/*
 * Result codes: Fail is 0 and so the default, then Success and PartFail.
 */
namespace Prilarix.Editor.SogouSEM.Model
{
	public enum Status
	{
		Fail,
		Success,
		PartFail
	}
}
