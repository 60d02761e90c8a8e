// The hidden string table that ModuleLog reads its logger name from. The table itself is not part of
// the sources: a lookup answers "#" and the number it was given; nothing is decoded here.
namespace QU8UU9C4oDFSAWleQT
{
	internal static class StringTable
	{
		internal static string dHrlfZfU77S(int aId) => "#" + aId;
	}
}
