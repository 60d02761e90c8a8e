/*
 * Picks whether a text length is counted in bytes or in chars.
 */
using System;
namespace Prilarix.ExControl
{
	public enum ETextLengthType
	{
		Byte,
		Char,
	}
}
