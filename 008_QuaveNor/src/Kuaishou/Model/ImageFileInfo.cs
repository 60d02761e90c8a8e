/*
 * Holds the details of one image as a plain serializable record: a token, the MD5 of the file,
 * pixel width and height, the extension and a full path. No property checks or derives anything.
 * Each getter returns exactly what its setter last stored, and the strings stay null until
 * assigned.
 */
using System;

namespace QuaveNor.Kuaishou.Model
{
    /// <summary>图片信息</summary>
	[Serializable]
    public class ImageFileInfo
    {
        private string imageToken;
        private string md5;
        /// <summary>
        /// Width and height stay 0 until assigned, and no check keeps them positive.
        /// </summary>
        private int width;
        private int height;
        private string extension;
        /// <summary>
        /// Stored as given, with no check that the path exists or that its suffix matches
        /// Extension.
        /// </summary>
        private string fullFile;

        /// <summary>图片token</summary>
        public string ImageToken
        {
            get
            {
                return this.imageToken;
            }
            set
            {
                this.imageToken = value;
            }
        }

        /// <summary>文件MD5</summary>
        public string Md5
        {
            get
            {
                return this.md5;
            }
            set
            {
                this.md5 = value;
            }
        }

        /// <summary>宽度</summary>
        public int Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }

        /// <summary>高度</summary>
        public int Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        /// <summary>扩展名</summary>
        public string Extension
        {
            get
            {
                return this.extension;
            }
            set
            {
                this.extension = value;
            }
        }

        /// <summary>文件完整路径</summary>
        public string FullFile
        {
            get
            {
                return this.fullFile;
            }
            set
            {
                this.fullFile = value;
            }
        }
    }
}
