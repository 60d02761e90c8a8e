// Hidden-string lookups of the 360 API client (045): the route names of its services are kept in a string
// table out of a reader's sight that is not part of these sources, so each lookup answers "#" and the
// number it was given; nothing is decoded here.
namespace StringTable
{
    internal static class LookupStrings
    {
        internal static string Get(int aId) => "#" + aId;

        internal static string GetString(int aId) => "#" + aId;

        internal static string CQVhcl3Syv(int aId) => "#" + aId;
    }
}

namespace Strings
{
    internal static class FXmu4RpdaVj8XOUiTY
    {
        internal static string KEypXRFwPa(int aId) => "#" + aId;
    }
}

namespace SfpQFrdGWDlsr4rIGd
{
    internal static class dV10OBqUUTk5kJpjSX
    {
        internal static string prWgI7k9J1(int aId) => "#" + aId;
    }
}

// The obfuscator's start call that Logging.SdkLogger makes: it has nothing to start here.
namespace lG34SDmocaX2IrQwDd
{
    internal static class T1vC5XTSUOlrDtLXcr
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void lmu25xDz3cpKd() { }
    }
}
