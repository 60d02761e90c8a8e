using Prilarix.HuiChuan.ImportExport.Import;

namespace Prilarix.HuiChuan.Common
{
    public static partial class DefaultValueConfig
    {
        /// <summary>
        /// The link without the tracking parameters that <see cref="DefaultXLPara"/> adds: the
        /// import's own CsvImportHelper.GetDelNewUrl, which the Bll callers use under this name.
        /// </summary>
        public static string GetDelNewUrl(string aOriUrl) => CsvImportHelper.GetDelNewUrl(aOriUrl);
    }
}
