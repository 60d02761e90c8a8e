/*
 * Word replace options, numbered 0 (Case) through 3 (None).
 */
namespace Prilarix.ExControl
{
	public enum EWordReplaceOpt
	{
		Case,
		MatchWord,
		Both,
		None
	}
}
