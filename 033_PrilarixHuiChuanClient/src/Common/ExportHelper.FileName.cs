using System;
using System.IO;
using System.Text.RegularExpressions;
using Path = System.IO.Path;

namespace Prilarix.HuiChuan.Client.Common
{
    // MyLogger.Logger: the client's log under the name MyLog gives it (inside the namespace, so that it stands before
    // Prilarix.HuiChuan.Client.MyLogger).
    using MyLogger = Prilarix.HuiChuan.Client.MyLog;

    // GetNumContent and FullfileNameAttachNum, moved word for word from ExportHelper.FastAddIdeas.cs so that the grids' exports
    // can use them.
    public partial class ExportHelper
    {
        public static string GetNumContent(string value)
        {
            // A value starting with one of , + - # ! % = \ ~ @ & ` ? gets a leading "^" so a
            // spreadsheet shows it as text instead of reading it as a formula or number. For
            // example "=SUM(A1)" becomes "^=SUM(A1)" and "abc" stays unchanged. The pattern only
            // checks the first character. A null value throws, because value.ToString() is called
            // on it.
            Regex regex = new Regex(@"^[,\+\-#!%=\\~@&`?]{1}.*");
            if (regex.IsMatch(value.ToString()))
                return "^" + value.ToString();
            return value.ToString();
        }
        public static string FullfileNameAttachNum(string aFilePath, string aFileName, string aExt)
        {
            try
            {
                int i = 1;
                string tmp = string.Format("{0}.{1}", aFileName, aExt);
                string dirFull = Path.Combine(aFilePath, tmp);
                // Tries "name.ext", then "name(1).ext", "name(2).ext" and so on until a path is
                // free. With name.csv and name(1).csv on disk, it returns "name(2).csv". Only the
                // file name is returned, not the combined path.
                while (File.Exists(dirFull))
                {
                    tmp = string.Format("{0}({1}).{2}", aFileName, i, aExt);
                    dirFull = Path.Combine(aFilePath, tmp);
                    i++;
                }

                return tmp;
            }
            catch (Exception ex)
            {
                MyLogger.Logger.Error("FullfileNameAttachNum| ", ex);
                // On any failure, such as invalid path characters, the bare name is returned
                // without the extension, so callers get a different shape of result on error.
                return aFileName;
            }
        }
    }
}
