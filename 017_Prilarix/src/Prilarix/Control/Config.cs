namespace Prilarix.Control;

// Written from its callers (JwWindowMain/JwWindowPopup/JwWindowMessageBox, and ClientShell.V3.Config which forwards
// to it): the library-wide window mode, set by the client at start.

/// <summary>
/// 控件库配置
/// </summary>
public static class Config
{
    /// <summary>
    /// 窗口模式：独立窗口或平台内嵌（默认 Standalone）
    /// </summary>
    public static EWindowMode WindowsMode { get; set; }
}
