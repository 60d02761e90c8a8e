/*
 * Declares four string transforms, two taking an extra long argument.
 */
namespace KToSoFnsReO2LNnYcY
{
	internal interface IStringTransformer
	{
		string TransformWithOffset(string value, long offset);

		string TransformWithLength(string value, long length);

		string TransformFirst(string value);

		string TransformSecond(string value);
	}
}
