/*
 * Keeps one BatchAddTemp as JSON text under the "SingleNewBuild" key of the "Temp" section in the
 * INI file at PathConfig.BatchAddPath. Save writes that key and Load reads it back, so the next
 * Load deserializes what was last saved. Neither method throws: errors are logged, and Load then
 * returns its argument.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls;
using QuaveNor;
using static QuaveNor.BelnoDex.Dict;
using System;

namespace Prilarix.HuiChuan.Client.Common
{
    public class SettingManager
    {
        /// <summary>
        /// aTemp is the fallback, null by default, returned when the path or stored text is empty
        /// or any step throws.
        /// </summary>
        internal static BatchAddTemp Load(BatchAddTemp aTemp = null)
        {
            try
            {
                string aPath = PathConfig.BatchAddPath;
                if (string.IsNullOrEmpty(aPath)) { return aTemp; }
                MyIniFile aCfgFile = new MyIniFile(aPath);
                if (aCfgFile == null) { return aTemp; }
                string aCompanySet = aCfgFile.ReadString("Temp", "SingleNewBuild", string.Empty);
                if (string.IsNullOrEmpty(aCompanySet)) { return aTemp; }
                return MyJson.Deserialize<BatchAddTemp>(aCompanySet);
            }
            catch (Exception ex)
            {
                LogHelper.Error(Message.Load_Params_Failed, ex);
                return aTemp;
            }
        }

        internal static void Save(BatchAddTemp aTemp)
        {
            try
            {
                string aPath = PathConfig.BatchAddPath;
                if (string.IsNullOrEmpty(aPath)) { return; }
                MyIniFile aCfgFile = new MyIniFile(aPath);
                if (aCfgFile == null) { return; }
                string aCompanySet = MyJson.SerializeObject(aTemp, "");
                // Replaces the value Load reads, since both use the same section and key.
                aCfgFile.WriteString("Temp", "SingleNewBuild", aCompanySet);
            }
            catch (Exception ex)
            {
                LogHelper.Error(Message.Save_Params_Failed, ex);
            }
        }
    }
}
