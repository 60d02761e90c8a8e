/*
 * Declares the COM interop needed to create a shell link object and drive it through the Windows
 * IShellLinkW and IPersistFile interfaces, plus the WIN32_FIND_DATAW and FILETIME layouts they
 * pass. CreateShellLink is the entry point. The returned interface sets or reads the path,
 * arguments and icon, and the same object can be cast to IPersistFile to load or save the .lnk
 * file.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace ShellLinkInterop {
    internal static partial class ShellLinkNative {
        /// <summary>
        /// Casting the new COM object makes the runtime query it for IShellLink, and a failed query
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ShellLinkNative.IShellLink CreateShellLink() { return (ShellLinkNative.IShellLink)new ShellLinkNative.ShellLinkObject(); }

        /// <summary>
        /// Mirrors WIN32_FIND_DATAW. The Unicode char set makes both fixed strings UTF-16, and 260
        /// and 14 are the native array lengths in characters, so these sizes must not change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
        internal struct FindDataRecord {
            public uint FileAttributes;
            public ShellLinkNative.FileTimeValue CreationTime;
            public ShellLinkNative.FileTimeValue LastAccessTime;
            public ShellLinkNative.FileTimeValue LastWriteTime;
            /// <summary>
            /// The file size is FileSizeHigh * 2^32 + FileSizeLow; for example, High 1 and Low 5
            /// give 4294967301 bytes.
            /// </summary>
            public uint FileSizeHigh;
            public uint FileSizeLow;
            public uint Reserved0;
            public uint Reserved1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string FileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
            public string AlternateFileName;
        }


        /// <summary>
        /// Members are called by vtable slot, so their order must match the native interface and
        /// none may be removed or reordered. PreserveSig makes each one return its HRESULT as an
        /// int instead of throwing, so callers must check it.
        /// </summary>
        [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0000010B-0000-0000-C000-000000000046")]
        internal interface IPersistFile {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetClassId(out Guid p0);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int IsDirty();
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Load([MarshalAs(UnmanagedType.LPWStr)] string p0, uint p1);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Save([MarshalAs(UnmanagedType.LPWStr)] string p0, [MarshalAs(UnmanagedType.Bool)] bool p1);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int SaveCompleted([MarshalAs(UnmanagedType.LPWStr)] string p0);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetCurFile([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder p0);
        }

        /// <summary>
        /// The IShellLinkW slot order applies here too. The int after each StringBuilder is its
        /// capacity in characters, and the builder must hold at least that many.
        /// </summary>
        [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("000214F9-0000-0000-C000-000000000046")]
        internal interface IShellLink {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder p0, int p1, ref ShellLinkNative.FindDataRecord p2, uint p3);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetIdList(out IntPtr p0);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int SetIdList(IntPtr p0);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetDescription([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder p0, int p1);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int SetDescription([MarshalAs(UnmanagedType.LPWStr)] string p0);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetWorkingDirectory([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder p0, int p1);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int SetWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string p0);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetArguments([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder p0, int p1);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int SetArguments([MarshalAs(UnmanagedType.LPWStr)] string p0);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetHotkey(out ushort p0);
            /// <summary>
            /// The hotkey packs the virtual key in the low byte and the modifier flags in the high
            /// byte.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int SetHotkey(ushort p0);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetShowCommand(out uint p0);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int SetShowCommand(uint p0);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetIconLocation([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder p0, int p1, out int p2);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int SetIconLocation([MarshalAs(UnmanagedType.LPWStr)] string p0, int p1);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int SetRelativePath([MarshalAs(UnmanagedType.LPWStr)] string p0, uint p1);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Resolve(IntPtr p0, uint p1);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int SetPath([MarshalAs(UnmanagedType.LPWStr)] string p0);
        }

        /// <summary>
        /// FILETIME counts 100-nanosecond intervals since 1601 UTC, split into two halves;
        /// HighDateTime 1 and LowDateTime 0 mean 4294967296 intervals.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        internal struct FileTimeValue {
            public uint LowDateTime;
            public uint HighDateTime;
        }
    }

}
