/*
 * Carries an import outcome: a success flag and an accompanying message.
 */
namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    public class ImportResult
    {
        public bool Result { get; set; }
        public string Message { get; set; }
    }
}
