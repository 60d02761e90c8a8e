// The file name an export asks for (030 KeywordControl's Export: ExportHelper.GetNewFileName(extension, title)),
// which no piece held: the save dialog proposes the title with the extension and gives the chosen path, or an
// empty name when the user cancels.
namespace Prilarix.Editor.SogouSEM.ImportExport.Export
{
    public partial class ExportHelper
    {
        public static string GetNewFileName(string aExtension, string aTitle)
        {
            var dialog = new Microsoft.Win32.SaveFileDialog
            {
                FileName = aTitle,
                DefaultExt = "." + aExtension,
                Filter = aExtension + "|*." + aExtension,
                RestoreDirectory = true
            };
            return dialog.ShowDialog() == true ? dialog.FileName : string.Empty;
        }
    }
}
