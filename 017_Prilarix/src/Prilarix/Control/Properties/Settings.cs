// Stand-in for the library's generated settings class (Properties/Settings.settings is not in the
// first commit): the one setting the controls read, with the default JwDataGrid's own
// registration shows (ValueBoxes.Int4).
namespace Prilarix.Control.Properties
{
    internal sealed class Settings
    {
        internal static Settings Default { get; } = new Settings();

        /// <summary>
        /// Most filters one JwDataGrid column header keeps.
        /// </summary>
        internal int MaxFilterCount { get; set; } = 4;
    }
}
