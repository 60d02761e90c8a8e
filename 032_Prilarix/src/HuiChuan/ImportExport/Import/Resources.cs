// The import's message texts that CsvImportHelper reads as Resources.X (its resource table is
// not among the files): only the messages it shows or logs.
namespace Prilarix.HuiChuan.ImportExport.Import
{
    internal static class Resources
    {
        internal const string InvalidPath = "文件路径无效";
        internal const string FileUseError = "文件被占用：";
        internal const string InvalidFile = "文件内容为空";
        internal const string NotCsv = "文件不是CSV格式";
        internal const string ConvertLocalColumnError = "本地状态转换失败";
    }
}
