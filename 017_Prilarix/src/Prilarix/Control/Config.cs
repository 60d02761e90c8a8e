namespace Prilarix.Control;

// Written from its callers (JwWindowMain/JwWindowPopup/JwWindowMessageBox, ConfigStorage.ConfigFileStore, and ClientShell.V3.Config which forwards
// to it): the library-wide window mode, set by the client at start, and the controls' settings folder.

/// <summary>
/// 控件库配置
/// </summary>
public static class Config
{
    /// <summary>
    /// 窗口模式：独立窗口或平台内嵌（默认 Standalone）
    /// </summary>
    public static EWindowMode WindowsMode { get; set; }

    /// <summary>
    /// Folder of the controls' own settings file (ControlConfig.ini: the search boxes' history):
    /// Prilarix\Control under the user's application data.
    /// </summary>
    public static string ConfigFileDirectory { get; set; } =
        System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Prilarix", "Control");
}
