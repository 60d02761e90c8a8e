// Helpers.EncryptionHelper.DecOld(key): the hidden-text lookup OcpcEdit reads its captions, tips and log texts
// through. It answers the project's hidden-string placeholder ("#" + key) and decodes nothing.
namespace Helpers
{
    internal static partial class EncryptionHelper
    {
        internal static string DecOld(string key) => "#" + key;
    }
}
