/*
 * Plain data holder for one image: its id, local path and URL, a numeric type, description, pixel
 * size, MD5 and a list of linked idea ids, with no logic of its own.
 */
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Model
{
    public class ImageItem
    {
        public long ImageSegmentID { get; set; }
        /// <summary>
        /// The local path and the URL are separate settable strings, and nothing in this class
        /// keeps them in step.
        /// </summary>
        public string ImageSegmentLocalPath { get; set; }
        public string ImageSegmentUrl { get; set; }

        public int ImageType { get; set; }
        /// <summary>
        /// 图片描述
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 图片高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 图片宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 图片的MD5值
        /// </summary>
        public string Md5 { get; set; }

        /// <summary>
        /// 绑定的计划(计划对应创意)
        /// </summary>
        public List<long> IdeaId { get; set; }
    }
}
