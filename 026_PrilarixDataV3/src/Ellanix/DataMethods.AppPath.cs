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
    }
}
