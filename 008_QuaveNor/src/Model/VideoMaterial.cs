/*
 * Describes a video material: its material type, image and video references, and an optional DPA
 * template type with its task ids.
 */
using QuaveNor.Toutiao;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class VideoMaterial
    {
        //素材类型
        public EMaterialType1 ImageMode { get; set; }
        public ImageInfoItem ImageInfo { get; set; }
        public VideoInfoItem VideoInfo { get; set; }
        /// <summary>
        /// This is nullable, so a material can carry no template type at all.
        /// </summary>
        public EDpaVideoTemplateType? DpaVideoTemplateType { get; set; }
        public List<string> DpaVideoTaskIds { get; set; }
    }

    public class VideoInfoItem
    {
        public string VideoId { get; set; }
    }
}
