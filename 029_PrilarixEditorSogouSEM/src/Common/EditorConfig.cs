namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// The editor's settings that the CSV import reads (written from CsvImportHelper, as the Baidu SEM
    /// client's EditorConfig holds them): both start at 0.
    /// </summary>
    public static class EditorConfig
    {
        /// <summary>1: the import encodes the parameters it appends to a link; 0: they are appended as they are.</summary>
        public static int ParaEncode = 0;

        /// <summary>Where the import puts the appended parameters in a link; 0 is the default position.</summary>
        public static int ParaPosition = 0;
    }
}
