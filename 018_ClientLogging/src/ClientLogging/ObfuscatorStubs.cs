// What ClientLoggers imports from the obfuscator's namespaces. The obfuscator's module set-up has
// nothing to do in these sources (as the other parts' module initializers, it is empty), and its
// string table is not part of them: a lookup answers "#" and the number it was given; nothing is
// decoded here.
namespace EhMf3DDwboU5dAFU2Z
{
    internal static class Bootstrapper
    {
        internal static void iNWUHuOzZU4P0()
        {
        }
    }
}

namespace OqdUVv2cseEytBfmsG
{
    internal static class StringTable
    {
        internal static string zOENSz6Ftra(int aId) => "#" + aId;
    }
}
