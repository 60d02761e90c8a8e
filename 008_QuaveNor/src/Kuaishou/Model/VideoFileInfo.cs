/*
 * Carries the details of one video as a serializable record: identity, duration, file name, MD5,
 * extensions for the video and its cover, paths to the full file and a preview image, pixel size,
 * format, upload time, status and source. Every property is a plain field wrapper with no
 * validation or derived value. Keeping fields consistent, such as Extension matching FullFile, is
 * left to whoever fills the object. Because the class is marked Serializable, serializers that
 * work on fields store the private fields rather than the properties, so renaming a field changes
 * the serialized shape.
 */
using System;

namespace QuaveNor.Kuaishou.Model
{
    /// <summary>视频信息</summary>
	[Serializable]
    public class VideoFileInfo
    {
        private string id;
        /// <summary>
        /// Duration is an int with no unit stated in this code, and it stays 0 until set.
        /// </summary>
        private int duration;
        private string name;
        private string md5;
        private string extension;
        /// <summary>
        /// Kept apart from Extension so the cover image and the video file can carry different
        /// suffixes.
        /// </summary>
        private string coverExtension;
        private string fullFile;
        private string thumbnailImagePath;
        /// <summary>
        /// Width and height are plain ints with no check against zero or negative values.
        /// </summary>
        private int width;
        private int height;
        /// <summary>
        /// Named with the full QuaveNor namespace, while EVideoStatus and EVideoSource resolve by
        /// their simple names.
        /// </summary>
        private QuaveNor.EVideoFormat videoFormat;
        /// <summary>
        /// DateTime is a struct, so an upload time that was never set reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime uploadTime;
        /// <summary>
        /// Enum fields that are never assigned hold the value whose underlying number is 0.
        /// </summary>
        private EVideoStatus videoStatus;
        private EVideoSource videoSource;

        /// <summary>视频id</summary>
        public string Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>时长</summary>
        public int Duration
        {
            get
            {
                return this.duration;
            }
            set
            {
                this.duration = value;
            }
        }

        /// <summary>视频文件名</summary>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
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

        /// <summary>视频文件名后缀</summary>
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

        /// <summary>封面文件名后缀</summary>
        public string CoverExtension
        {
            get
            {
                return this.coverExtension;
            }
            set
            {
                this.coverExtension = value;
            }
        }

        /// <summary>完整视频文件路径</summary>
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

        /// <summary>视频预览文件路径</summary>
        public string ThumbnailImagePath
        {
            get
            {
                return this.thumbnailImagePath;
            }
            set
            {
                this.thumbnailImagePath = value;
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

        /// <summary>视频格式</summary>
        public QuaveNor.EVideoFormat VideoFormat
        {
            get
            {
                return this.videoFormat;
            }
            set
            {
                this.videoFormat = value;
            }
        }

        /// <summary>视频上传时间</summary>
        public DateTime UploadTime
        {
            get
            {
                return this.uploadTime;
            }
            set
            {
                this.uploadTime = value;
            }
        }

        /// <summary>视频状态</summary>
        public EVideoStatus VideoStatus
        {
            get
            {
                return this.videoStatus;
            }
            set
            {
                this.videoStatus = value;
            }
        }

        /// <summary>视频来源</summary>
        public EVideoSource VideoSource
        {
            get
            {
                return this.videoSource;
            }
            set
            {
                this.videoSource = value;
            }
        }
    }
}
