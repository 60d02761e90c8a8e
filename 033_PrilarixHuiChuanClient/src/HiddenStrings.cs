// Hidden-string lookup of the HuiChuan client (GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU, in the
// form of 053/src/HiddenStrings): the texts are kept in a table out of a reader's sight that is not
// part of these sources, so each lookup answers "#" and the number it was given; nothing is decoded.
namespace GHNq0XPexM8iHBgsEQ
{
    internal static class hBqFLmVfI5TebCC8nI
    {
        internal static string RCI7UiLdhuU(int aId) => "#" + aId;
    }
}
