// Helpers that AppLogging.AppLogger calls under the obfuscator's names: a start-up hook with
// nothing to do here, and the hidden-string lookup for the logger name. The table is not part of
// these sources, so a lookup answers "#" and the number it was given; nothing is decoded here.
namespace M0ptt9U80dbtdY3fT1
{
    internal static class RuntimeInit
    {
        internal static void kj3qcoRz5XVNM()
        {
        }
    }
}

namespace RaGOUVAIgDrf6mUpsN
{
    internal static class LoggerNames
    {
        internal static string sX7lRLT4B2(int aId) => "#" + aId;
    }
}
