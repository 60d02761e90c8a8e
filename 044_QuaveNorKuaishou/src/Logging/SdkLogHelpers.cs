// Helpers that SdkLog calls under the obfuscator's names: a start-up hook with nothing to do here,
// and the hidden-string lookup for the logger name. The table is not part of these sources, so a
// lookup answers "#" and the number it was given; nothing is decoded here.
namespace Pl4dZJjrsY6dVtKJNJ
{
    internal static class g6HE9Ng9axGT0hFVbo
    {
        internal static void zRHUvsHzawXYP()
        {
        }
    }
}

namespace ChvKqiZwaO9hCpGkTF
{
    internal static class F2IJaJi6RlIJvHJk0C
    {
        internal static string lsi3MPHoPN(int aId) => "#" + aId;
    }
}
