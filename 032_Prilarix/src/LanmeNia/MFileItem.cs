/*
 * Holds the account and file ids, the file name, the MD5 and the local download location of one
 * media file, and derives the file extension from the name.
 */
using System;
using System.Collections.Concurrent;
using System.IO;

namespace Prilarix.LanmeNia
{
    /// <summary>
    /// 媒体中心文件实体类
    /// </summary>
    public class MFileItem
    {
        private long accId;
        public long AccId { get => accId; set => accId = value; }
        /// <summary>
        /// 网盘中的FileID
        /// </summary>
        private long fileId;
        public long FileId { get => fileId; set => fileId = value; }
        /// <summary>
        /// 文件名称
        /// </summary>
        private string fileFullFile;
        public string FileFullFile { get => fileFullFile; set => fileFullFile = value; }
        /// <summary>
        /// 文件MD5
        /// </summary>
        private string fileMd5;
        public string FileMd5 { get => fileMd5; set => fileMd5 = value; }
        /// <summary>
        /// 下载后的路径
        /// </summary>
        private string fileHcUrl;
        public string FileHcUrl { get => fileHcUrl; set => fileHcUrl = value; }
        /// <summary>
        /// 下载后文件的名称
        /// </summary>
        private string fileHcName;
        public string FileHcName { get => fileHcName; set => fileHcName = value; }
        /// <summary>
        /// 文件后缀
        /// </summary>
        public string Extension
        {
            get
            {
                // Path.GetExtension keeps the leading dot, and Trim('.') removes it. For example,
                // "clip.final.mp4" gives "mp4", and a name with no extension gives an empty
                // string.
                if (!string.IsNullOrEmpty(FileFullFile))
                    return Path.GetExtension(FileFullFile)?.Trim('.');
                // A null or empty name gives an empty string instead of null.
                return string.Empty;
            }
        }
    }
}
