using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuaveNor.Folder;
using QuaveNor.Interface;

namespace QuaveNor
{
    /// <summary>
    /// 资源管理器操作
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("13709620-C279-11CE-A49E-444553540000")]
    [ComImport()]
    public class ShellClass: IShellDispatch, Shell
    {
        /// <summary>
        /// 上一级应用程序
        /// </summary>
        [DispId(1610743808)]
        public virtual extern object Application
        {
            // The getter has no body. Because the class is marked ComImport,
            // MethodImplOptions.InternalCall makes the runtime forward the call to the Windows
            // shell COM object named by the class Guid, which is created by "new ShellClass()".
            // The DispId on the property and on its accessor must stay equal and match the shell's
            // dispatch slot. If either changes, the call reaches a different member or fails at
            // run time. The result is marshalled as IDispatch, so callers get a late-bound object.
            // They must cast it or call it dynamically. Within a class like this one, attributes
            // and member order mirror the COM interface layout. Reordering or removing members can
            // shift slots when the class is called through IShellDispatch.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// 上一级
        /// </summary>
        [DispId(1610743809)]
        public virtual extern object Parent
        {
            // Parent follows the same rules as Application. It has no managed body and reaches the
            // shell object through InternalCall. It keeps its DispId on both the property and the
            // getter, and returns an IDispatch reference marshalled as object. Every DispId in
            // this class is one more than the one before it, starting at Application. Adding or
            // moving a member without giving it the shell's own dispatch number breaks that
            // pairing. Because the members are virtual extern, a derived class cannot supply a
            // managed implementation that replaces the COM call. The COM object comes from the
            // apartment of the creating thread, so its use from other threads follows normal COM
            // marshalling rules.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Returns a Folder object for the specified folder
        /// </summary>
        /// <param name="vDir">Directory to get object for</param>
        /// <returns>Folder object</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Folder.Folder NameSpace([In, MarshalAs(UnmanagedType.Struct)] object vDir);

        /// <summary>
        /// Returns a folder browser object
        /// </summary>
        /// <param name="Hwnd">Owner dialog handle</param>
        /// <param name="Title">Dialog title</param>
        /// <param name="Options">Dialog flags</param>
        /// <param name="RootFolder">Folder to immediately start browsing the tree at</param>
        /// <returns>Folder object</returns>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Folder.Folder BrowseForFolder([In] int Hwnd, [In, MarshalAs(UnmanagedType.BStr)] string Title, [In] int Options, [In, MarshalAs(UnmanagedType.Struct)] object RootFolder = null);

        /// <summary>
        /// Returns an object representing the Web Browser Windows
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Windows();

        /// <summary>
        /// Opens a specified folder
        /// </summary>
        /// <param name="vDir">Directory to open</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        public virtual extern void Open([In, MarshalAs(UnmanagedType.Struct)] object vDir);

        /// <summary>
        /// Opens a Explorer window for the specified folder
        /// </summary>
        /// <param name="vDir">Directory to explore</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        public virtual extern void Explore([In, MarshalAs(UnmanagedType.Struct)] object vDir);

        /// <summary>
        /// Dispatch object for the minimize all command
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        public virtual extern void MinimizeAll();

        /// <summary>
        /// Dispatch object for the undo minimize all command
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern void UndoMinimizeALL();

        /// <summary>
        /// Dispatch object for the filerun command
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern void FileRun();

        /// <summary>
        /// Dispatch object for the cascade windows command
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CascadeWindows();

        /// <summary>
        /// Dispatch object for the tile windows command
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        public virtual extern void TileVertically();

        /// <summary>
        /// Dispatch object for the tile windows command
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        public virtual extern void TileHorizontally();

        /// <summary>
        /// Dispatch object for the shutdown windows command
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        public virtual extern void ShutdownWindows();

        /// <summary>
        /// Dispatch object for the suspend command
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        public virtual extern void Suspend();

        /// <summary>
        /// Dispatch object for the ejectpc command
        /// </summary>
        [DispId(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EjectPC();

        /// <summary>
        /// Dispatch object for the set time command
        /// </summary>
        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetTime();

        /// <summary>
        /// Dispatch object for the tray properties command
        /// </summary>
        [DispId(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TrayProperties();

        /// <summary>
        /// Dispatch object for the help command
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743826)]
        public virtual extern void Help();

        /// <summary>
        /// Dispatch object for the find files command
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743827)]
        public virtual extern void FindFiles();

        /// <summary>
        /// Dispatch object for the find computer command
        /// </summary>
        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FindComputer();

        /// <summary>
        /// Dispatch object for the refresh menu command
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743829)]
        public virtual extern void RefreshMenu();

        /// <summary>
        /// Dispatch object for the control panel item command
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743830)]
        public virtual extern void ControlPanelItem([In, MarshalAs(UnmanagedType.BStr)] string szDir);
    }
}
