/*
 * Names two history task styles: Piece (0) and Full (1).
 */
namespace Prilarix.ExControl
{
	public enum EHistoryTaskStyle
	{
		Piece,
		Full,
	}

}
