/*
 * Wraps a native shell link object so Windows shortcut files can be built, saved, loaded and read.
 * Each instance holds one link object for its whole lifetime. The properties and Resolve forward
 * to that object and turn any failure HRESULT into an exception through
 * Marshal.ThrowExceptionForHR. To make a new shortcut, set Path and the other properties, then
 * call Save. To read one, call Load first and then use the getters. Save and Load both reach the
 * same object through GetPersistFile, so they work on the state the properties set.
 */
using System;
using System.Text;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Prilarix.Common
{

    /// <summary>
    /// 快捷方式帮助类
    /// </summary>
    public class ShortCutHelper
    {
        /// <summary>
        /// The single native link object that every property and method uses; the parameterless
        /// constructor creates it and nothing replaces it.
        /// </summary>
        private readonly ShellLinkInterop.ShellLinkNative.IShellLink shellLink;



        /// <summary>
        /// 实例化快捷方式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShortCutHelper()
        {
            shellLink = ShellLinkInterop.ShellLinkNative.CreateShellLink();
        }


        /// <summary>
        /// 实例化快捷方式
        /// </summary>
        /// <param name="path">快捷方式文件完整路径</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShortCutHelper(string path)
            : this()
        {
            // The chained this() call runs first, so the link object already exists when the
            // target path is set here.
            Marshal.ThrowExceptionForHR(shellLink.SetPath(path));
        }

        #region Property

        /// <summary>
        /// 获取快捷方式关联的实际路径
        /// </summary>
        public string Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                ShellLinkInterop.ShellLinkNative.FindDataRecord data;
                data = default(ShellLinkInterop.ShellLinkNative.FindDataRecord);
                StringBuilder strB = new StringBuilder(512, 512);
                // The buffer's capacity and maximum are both 512, and MaxCapacity is passed as the
                // buffer size, so the native side is told to write no more than that; the
                // find-data record is filled as an output and then discarded.
                Marshal.ThrowExceptionForHR(shellLink.GetPath(strB, strB.MaxCapacity, ref data, 2U));
                return strB.ToString();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Marshal.ThrowExceptionForHR(shellLink.SetPath(value));
            }
        }
        /// <summary>
        /// 显示为图标的路径
        /// </summary>
        public string IconLocation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Write-only, with no getter; the icon index passed with the path is always 0.
                Marshal.ThrowExceptionForHR(shellLink.SetIconLocation(value, 0));
            }
        }
        /// <summary>
        /// 快捷方式的描述
        /// </summary>
        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                StringBuilder strB = new StringBuilder(512, 512);
                Marshal.ThrowExceptionForHR(shellLink.GetDescription(strB, strB.MaxCapacity));
                return strB.ToString();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Marshal.ThrowExceptionForHR(shellLink.SetDescription(value));
            }
        }
        /// <summary>
        /// 设置快捷方式的相对路径
        /// </summary>
        public string RelativePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Marshal.ThrowExceptionForHR(shellLink.SetRelativePath(value, 0u));
            }
        }
        /// <summary>
        /// 程序的工作目录
        /// </summary>
        public string WorkingDirectory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                StringBuilder strB = new StringBuilder(512, 512);
                Marshal.ThrowExceptionForHR(shellLink.GetWorkingDirectory(strB, strB.MaxCapacity));
                return strB.ToString();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Marshal.ThrowExceptionForHR(shellLink.SetWorkingDirectory(value));
            }
        }
        /// <summary>
        /// 程序的输入参数
        /// </summary>
        public string Arguments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                StringBuilder strB = new StringBuilder(512, 512);
                Marshal.ThrowExceptionForHR(shellLink.GetArguments(strB, strB.MaxCapacity));
                return strB.ToString();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Marshal.ThrowExceptionForHR(shellLink.SetArguments(value));
            }
        }
        /// <summary>
        /// 快捷方式的热键
        /// </summary>
        public ushort HotKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                ushort rSult = 0;
                // rSult is an out argument, so the returned value comes only from GetHotkey; a
                // failure HRESULT throws before anything is returned.
                Marshal.ThrowExceptionForHR(shellLink.GetHotkey(out rSult));
                return rSult;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Marshal.ThrowExceptionForHR(shellLink.SetHotkey(value));
            }
        }

        #endregion

        #region Method
        /// <summary>
        /// 建立窗体关联
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="flags"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Resolve(IntPtr hwnd, uint flags)
        {
            // Every Resolve overload ends here with a window handle and a flags value; a failure
            // HRESULT throws.
            Marshal.ThrowExceptionForHR(shellLink.Resolve(hwnd, flags));
        }
        /// <summary>
        /// 建立窗体关联
        /// </summary>
        /// <param name="window">实现IWin32Window实例</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Resolve(IWin32Window window)
        {
            // Uses the window's handle with flags 0.
            Resolve(window.Handle, 0u);
        }

        /// <summary>
        /// 无窗体关联
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Resolve()
        {
            // Passes no window handle (IntPtr.Zero) together with flags 1.
            Resolve(IntPtr.Zero, 1u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ShellLinkInterop.ShellLinkNative.IPersistFile GetPersistFile()
        {
            // The cast goes through object because the field is typed as the link interface; the
            // result is the same object seen through the file-persistence interface, so no second
            // link object is created.
            return (ShellLinkInterop.ShellLinkNative.IPersistFile)(object)shellLink;
        }

        /// <summary>
        /// 保存快捷方式
        /// </summary>
        /// <param name="fileName">保存的文件名</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(string fileName)
        {
            // Writes the state built up through the properties to fileName, always passing true as
            // the second argument; a failure HRESULT throws.
            Marshal.ThrowExceptionForHR(GetPersistFile().Save(fileName, true));
        }

        /// <summary>
        /// 加载快捷方式文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load(string fileName)
        {
            // Replaces the link object's state with the file's contents, so getters called
            // afterwards report that file; mode 0 is passed.
            Marshal.ThrowExceptionForHR(GetPersistFile().Load(fileName, 0u));
        }

        #endregion
    }
}
