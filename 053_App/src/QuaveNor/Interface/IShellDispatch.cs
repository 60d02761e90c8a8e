using System;
using System.Runtime.InteropServices;

using QuaveNor.Folder;

namespace QuaveNor.Interface
{
    /// <summary>
    /// 获取有关外壳程序的一般信息。
    /// </summary>
    [ComImport, Guid("D8F015C0-C278-11CE-A49E-444553540000"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IShellDispatch
    {
        /// <summary>
        /// 获得顶级外壳程序的COM对象。
        /// </summary>
        [DispId(0x60020000)]
        object Application 
        { 
            // The getter returns a late-bound IDispatch object, so its members are reached only
            // through dispatch calls, never through a typed interface.
            [return: MarshalAs(UnmanagedType.IDispatch)] 
            [DispId(0x60020000)]
            get; 
        }

        /// <summary>
        /// 为此属性是专用的，只返回 DISP_E_MEMBERNOTFOUND。
        /// </summary>
        [DispId(0x60020001)] 
        object Parent { 
            // Per the summary this property returns only DISP_E_MEMBERNOTFOUND, which COM interop
            // raises as a COMException rather than giving null.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(0x60020001)]
            get;
        }

        /// <summary>
        /// 检索命名空间的文件对象。
        /// </summary>
        /// <param name="vDir"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020002)]
        QuaveNor.Folder.Folder NameSpace([In, MarshalAs(UnmanagedType.Struct)] object vDir);
        /// <summary>
        /// 显示浏览文件夹对话框，该对话框使用户能选择命名空间子树的位置并返回选定容器的文件夹对象。
        /// </summary>
        /// <param name="Hwnd"></param>
        /// <param name="Title"></param>
        /// <param name="Options"></param>
        /// <param name="RootFolder"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020003)]
        QuaveNor.Folder.Folder BrowseForFolder([In] int Hwnd, [In, MarshalAs(UnmanagedType.BStr)] string Title, [In] int Options, [In, MarshalAs(UnmanagedType.Struct)] object RootFolder = null);

        /// <summary>
        /// 创建一个 ShellFolderItems 对象，其中包含表示桌面上所有打开的 shell 窗口的项。
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0x60020004)]
        object Windows();
        /// <summary>
        /// 采用其短名称的命名空间打开一个指定文件夹。
        /// </summary>
        /// <param name="vDir"></param>
        [DispId(0x60020005)]
        void Open([In, MarshalAs(UnmanagedType.Struct)] object vDir);
        /// <summary>
        /// 打开一个指定文件夹的 Windows 浏览器。
        /// </summary>
        /// <param name="vDir"></param>
        [DispId(0x60020006)]
        void Explore([In, MarshalAs(UnmanagedType.Struct)] object vDir);
        /// <summary>
        /// 最小化桌面上所有打开的应用程序窗口。
        /// </summary>
        [DispId(0x60020007)]
        void MinimizeAll();
        /// <summary>
        /// 撤消一个之前的撤销最小化请求或返回窗口桌面后的窗口打开。
        /// </summary>
        [DispId(0x60020008)]
        void UndoMinimizeALL();
        /// <summary>
        /// 显示“运行文件”对话框，从其中可以运行命令。
        /// </summary>
        [DispId(0x60020009)]
        void FileRun();
        /// <summary>
        /// 以重叠状态排列桌面上所有打开的应用程序窗口。
        /// </summary>
        [DispId(0x6002000a)]
        void CascadeWindows();
        /// <summary>
        /// 以非重叠状态（垂直）排列桌面上所有打开的应用程序窗口使得窗口互相不覆盖。
        /// </summary>
        [DispId(0x6002000b)]
        void TileVertically();
        /// <summary>
        /// 以非重叠状态所有打开的应用程序窗口在桌面排列（水平方向）使得它们彼此不覆盖。
        /// </summary>
        [DispId(0x6002000c)]
        void TileHorizontally();
        /// <summary>
        /// 显示当前登录到系统的用户的“关机 Windows”对话框。
        /// </summary>
        [DispId(0x6002000d)]
        void ShutdownWindows();
        /// <summary>
        /// 使用待机关机计算机。如果设置了待机按钮，“待机”属性是等效的关闭并单击待机按钮。
        /// </summary>
        [DispId(0x6002000e)]
        void Suspend();

        /// <summary>
        /// 弹出计算机。
        /// </summary>
        [DispId(0x6002000f)]
        void EjectPC();
        /// <summary>
        /// 显示“日期和时间属性”对话框。
        /// </summary>
        [DispId(0x60020010)]
        void SetTime();
        /// <summary>
        /// 移除或添加一个桌面小工具托盘的物品。物品存在取决于该平台。
        /// </summary>
        [DispId(0x60020011)]
        void TrayProperties();
        /// <summary>
        /// 显示Windows帮助我会。
        /// </summary>
        [DispId(0x60020012)]
        void Help();
        /// <summary>
        /// 显示窗口查找文件和文件夹。
        /// </summary>
        [DispId(0x60020013)]
        void FindFiles();
        /// <summary>
        /// 显示域或网络上一台计算机的搜索窗口。
        /// </summary>
        [DispId(0x60020014)]
        void FindComputer();
        /// <summary>
        /// 重新构建开始菜单。此方法已被重载，并应不再使用。使用语音 Windows资源管理器刷新的方法“菜单”。
        /// </summary>
        [DispId(0x60020015)]
        void RefreshMenu();
        /// <summary>
        /// 用于更新指定的控制面板小程序属性页扩展。如果进程注册属性处理，进程被加载并指示更新 UI 反映属性扩展的当前状态。
        /// </summary>
        [DispId(0x60020016)]
        void ControlPanelItem([In, MarshalAs(UnmanagedType.BStr)] string szDir);
    }
}
