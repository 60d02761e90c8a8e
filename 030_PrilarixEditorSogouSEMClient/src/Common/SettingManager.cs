// The editor's saved setting of the one-click repeat keyword removal that KeywordControl reads
// (SettingManager.LoadDelRepeatKeywordSetting) and ModuleRepeatKeywordConfig writes: no part held it for
// this client, so it is written in the form of the Baidu SEM client's SettingManager (part 028), the
// setting kept as JSON in the editor's settings ini under the client's CONFIG folder (as SetTrackUrl's
// templates).
using System;
using System.IO;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Client.Common
{
    public class SettingManager
    {
        // values chosen: the file, section and key the setting is kept under.
        private const string SettingSection = "DelRepeatKeyword";
        private const string SettingKey = "Setting";

        private static string SettingFilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CONFIG", "UserData", "EditorSetting.ini");

        public static DelRepeatKeywordSetting LoadDelRepeatKeywordSetting()
        {
            try
            {
                if (!File.Exists(SettingFilePath))
                {
                    return null;
                }
                string value = new IniFileHelper(SettingFilePath).ReadString(SettingSection, SettingKey, string.Empty);
                if (string.IsNullOrEmpty(value))
                {
                    return null;
                }
                return MyJson.Deserialize<DelRepeatKeywordSetting>(value);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(nameof(LoadDelRepeatKeywordSetting), ex);
                return null;
            }
        }

        public static void SaveDelRepeatKeywordSetting(DelRepeatKeywordSetting aValue)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(SettingFilePath));
                new IniFileHelper(SettingFilePath).WriteString(SettingSection, SettingKey, MyJson.SerializeObject(aValue));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(nameof(SaveDelRepeatKeywordSetting), ex);
            }
        }
    }
}
