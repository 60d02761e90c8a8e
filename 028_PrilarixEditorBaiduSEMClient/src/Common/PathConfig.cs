using System.IO;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    /// <summary>
    /// The files the client keeps its own settings in, as SettingManager (the keyword de-duplication
    /// settings) and CopyManager (the copy record) read and write them: ini files in the client's
    /// System folder (EditorConfig.SysBaseFilePath). The file names are a choice; the code shows none.
    /// </summary>
    public static class PathConfig
    {
        public static string EditorSettingFilePath => Path.Combine(Config.EditorConfig.SysBaseFilePath, "EditorSetting.ini");

        public static string CopyFilePath => Path.Combine(Config.EditorConfig.SysBaseFilePath, "Copy.ini");
    }
}
