/*
 * Static helpers over the Windows Forms clipboard: setting text with retries, clearing it, and
 * reading text without throwing.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text;
using System.Windows;

namespace Prilarix.HuiChuan.Common
{
    public class MyClipboard
    {
        public static void SetDataObject(object data)
        {
            // Up to ten attempts, 10 ms apart, since setting the clipboard can fail while another
            // process holds it; if all ten fail, the call returns silently with nothing set.
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    System.Windows.Forms.Clipboard.Clear();
                    System.Windows.Forms.Clipboard.SetText(data.ToString());
                    break;
                }
                catch 
                {

                }
                System.Threading.Thread.Sleep(10);
            }
        }
        public static void Clear()
        {
            System.Windows.Forms.Clipboard.Clear();
        }
        public static bool GetText(out string oText)
        {
            // oText stays empty whenever false is returned; any exception is logged instead of
            // thrown.
            oText = "";
            try
            {
                var xxx = new StringBuilder(204800);
                xxx.Append(System.Windows.Forms.Clipboard.GetText(System.Windows.Forms.TextDataFormat.Text));
                oText = xxx.ToString();
                return true;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(HCString.OperateFailed, ex);
                return false;
            }
        }
    }
}
