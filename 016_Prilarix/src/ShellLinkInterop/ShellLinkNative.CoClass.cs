using System.Runtime.InteropServices;

namespace ShellLinkInterop {
    internal static partial class ShellLinkNative {
        /// <summary>
        /// The Windows shell's ShellLink COM class (CLSID_ShellLink); CreateShellLink news one up
        /// and uses it through IShellLink and IPersistFile.
        /// </summary>
        [ComImport, Guid("00021401-0000-0000-C000-000000000046")]
        internal class ShellLinkObject {
        }
    }
}
