// More hidden-string lookups of 061 (the routes of Clc03ekAHaGcxri0Ay.AuthServiceClient): the table is not
// part of these sources, so each lookup answers "#" and the number it was given; nothing is decoded here.
namespace mPJcXh1etSeF9g7wmU
{
    internal static class JBJso9OxMLcK4QZ2EE
    {
        internal static string qEV2uAA5TW(int aId) => "#" + aId;
    }
}
