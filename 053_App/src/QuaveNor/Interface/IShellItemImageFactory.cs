using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using QuaveNor.Thumbnail;

namespace QuaveNor.Interface
{
    /// <summary>
    /// 提供由外壳项目和临时编程语言显示的项目的图片。
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("bcc18b79-ba16-442f-80c4-8a59c30c463b")]
    internal interface IShellItemImageFactory
    {
        /// <summary>
        /// 提供项目的图像。
        /// </summary>
        /// <param name="size"></param>
        /// <param name="flags"></param>
        /// <param name="phbm"></param>
        /// <returns></returns>
        [PreserveSig]
        HResult GetImage([In, MarshalAs(UnmanagedType.Struct)] QuaveNor.Thumbnail.Size size, [In] ThumbnailOptions flags, out IntPtr phbm);
    }
}
