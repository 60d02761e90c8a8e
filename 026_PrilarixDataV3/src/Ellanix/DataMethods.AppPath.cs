using System;
using System.IO;

namespace Prilarix.Data.V3.Ellanix
{
    public partial class DataMethods
    {
        /// <summary>
        /// AppConfig.Method.GetAppPathEvent(relativePath) (033 ComponentSearchThreePicControl's advanced-search cache
        /// key): the path under the program's folder (a choice: no file shows where the client keeps it).
        /// </summary>
        public string GetAppPathEvent(string relativePath) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativePath);

        /// <summary>
        /// AppConfig.Method.TempExcelString(text) (033 Idea_VerVideoControl's export): the module text of the export's
        /// closing log line; a choice (no file shows more): the text it is given.
        /// </summary>
        public string TempExcelString(string text) => text;
    }
}
