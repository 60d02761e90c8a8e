using System;

namespace QuaveNor
{
    /// <summary>
    /// A local material file: its name, path, MD5 and length, as FileManager.GetFileInfo reads it.
    /// The members moved here from Ellanix.Cloud.MFileInfo, which now derives from this class, so
    /// that the clients' QuaveNor.MFileInfo and the cloud upload's Cloud.MFileInfo are one file.
    /// </summary>
    [Serializable]
    public class MFileInfo
    {
        /// <summary>
        /// 文件夹编号
        /// </summary>
        public int FolderId { get; set; }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string FileDes { get; set; }
        /// <summary>
        /// 路径
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// MD5
        /// </summary>
        public string MD5 { get; set; }
        /// <summary>
        /// 文件长度
        /// </summary>
        public long Length { get; set; }
        /// <summary>
        /// 扩展名
        /// </summary>
        public string Extension { get; set; }
        /// <summary>
        /// FileUrl and Id are not documented in the source; keep them as named.
        /// </summary>
        public string FileUrl { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// The platform item the file was uploaded as (the Lanmenia feed's Material uploads set it).
        /// </summary>
        public object Tag { get; set; }
    }
}
