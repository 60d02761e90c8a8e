/*
 * Wraps the Windows Forms clipboard with a retrying text write, a plain clear, and a text read
 * that logs failures and reports success as a bool.
 */
using Prilarix.Common;
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public class MyClipboard
    {
        public static void SetDataObject(object data)
        {
            // Up to 10 attempts are made. Any exception, including one from data.ToString(),
            // counts as a failed attempt followed by a 10 ms pause, and after the tenth failure
            // the method returns silently.
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    Clipboard.Clear();
                    Clipboard.SetText(data.ToString());
                }
                catch
                {
                    Thread.Sleep(10);
                    continue;
                }
                // Reached only when both clipboard calls succeed, ending the retries.
                break;
            }
        }

        public static void Clear()
        {
            Clipboard.Clear();
        }

        public static bool GetText(out string oText)
        {
            // oText keeps this initial value when reading fails.
            oText = "";
            try
            {
                // The builder reserves 204800 characters up front, and the returned text equals
                // the clipboard text.
                StringBuilder _Sb = new StringBuilder(1024 * 200);
                _Sb.Append(Clipboard.GetText(TextDataFormat.Text));
                oText = _Sb.ToString();
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Log.Error(LanguageHelper.Get(318), ex);
                return false;
            }
        }
    }
}
