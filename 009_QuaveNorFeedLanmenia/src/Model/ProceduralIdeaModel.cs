/*
 * Groups the material types that make up a programmatic creative as nested classes: plain text, a
 * single picture, three pictures with captions, a video with captions, and video-editing input.
 * The outer class has no members of its own and only serves as a namespace for these shapes. None
 * of the members carry JSON attributes, so with default Newtonsoft settings each field or property
 * is written under its name exactly as declared.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 程序化创意样式对象
    /// </summary>
    public class ProceduralIdeaModel
    {
        /// <summary>
        /// 类型：文字
        /// </summary>
        public class Procedural_Titles
        {
            /// <summary>
            /// 文字内容
            /// </summary>
            /// <remarks>
            /// 移动端-非搜索资讯流-模版定制版（喵喵熊）：标题长度10-12
            /// 移动端-搜索-模版定制版：标题长度25-38；
            /// 移动端-非搜索聚合资讯流-模版定制版（推广通）：标题长度50；
            /// 移动端-非搜索小图-分段展现模式-模版定制版：标题长度25-50；正文长度25-50；
            /// 移动端-非搜索小图-连续幻灯模式-模版定制版：标题长度25-50
            /// </remarks>
            public string c_text;
        }

        /// <summary>
        /// 类型：图片
        /// </summary>
        public class Procedural_Pics
        {
            /// <summary>
            /// 图片地址链接：640*320；1080*480，宽高比为 2:1
            /// </summary>
            public string c_image_url;
            /// <summary>
            /// 图片素材id
            /// </summary>
            public string c_image_id;
            /// <summary>
            /// 素材推荐尺寸-横图
            /// </summary>
            public string c_image_url_w;
            /// <summary>
            /// 素材推荐尺寸-竖版
            /// </summary>
            public string c_image_url_h;
        }

        /// <summary>
        /// 类型：三图
        /// </summary>
        public class Procedural_ThreePics
        {
            /// <summary>
            /// 素材推荐尺寸： 640*320；1080*480，宽高比为 2:1
            /// </summary>
            public string c_image_url_picture_1 { get; set; }
            /// <summary>
            /// Each picture n is followed by its id and two caption slots numbered 2n−1 and 2n; for
            /// example, picture 3 owns c_text_text_5 and c_text_text_6. The ids are strings, not
            /// numbers.
            /// </summary>
            public string c_image_id_picture_1 { get; set; }
            public string c_text_text_1 { get; set; }
            public string c_text_text_2 { get; set; }
            public string c_image_url_picture_2 { get; set; }
            public string c_image_id_picture_2 { get; set; }
            public string c_text_text_3 { get; set; }
            public string c_text_text_4 { get; set; }
            public string c_image_url_picture_3 { get; set; }
            public string c_image_id_picture_3 { get; set; }
            public string c_text_text_5 { get; set; }
            public string c_text_text_6 { get; set; }
        }

        /// <summary>
        /// 类型：视频
        /// </summary>
        public class Procedural_Videos
        {
            /// <summary>
            /// 素材推荐尺寸： 640*320；1080*480，宽高比为 2:1  （灰，带视频图标）
            /// </summary>
            public string c_image_url_video_1 { get; set; }
            /// <summary>
            /// The cover image id belongs with c_image_url_video_1 above it. The six caption slots
            /// are declared in the order 5, 6, 1, 2, 3, 4 but mean the same as the numbered slots
            /// in Procedural_ThreePics.
            /// </summary>
            public string c_image_id_video_1 { get; set; }
            public string c_text_text_5 { get; set; }
            public string c_text_text_6 { get; set; }
            public string c_text_text_1 { get; set; }
            public string c_text_text_2 { get; set; }
            public string c_text_text_3 { get; set; }
            public string c_text_text_4 { get; set; }
            /// <summary>
            /// The video id and video address use the same _1 suffix as the cover image, so this
            /// shape holds one video.
            /// </summary>
            public string c_video_id_video_1 { get; set; }
            public string c_video_video_1 { get; set; }
        }

        /// <summary>
        /// 类型：视频剪辑
        /// </summary>
        public class Procedural_VideoEditor
        {
            /// <summary>
            /// Unlike its sibling classes, this one uses PascalCase names. AccId is the only member
            /// that is not a string. The class does not check which of VideoUrl, VideoOnlineUrl,
            /// VideoStyle or PicUrl is filled, so any of them may stay null.
            /// </summary>
            public long AccId { get; set; }
            public string VideoId { get; set; }
            public string PicUrl { get; set; }
            public string VideoPicUrl { get; set; }
            public string VideoUrl { get; set; }
            public string VideoStyle { get; set; }

            /// <summary>
            /// 图文创意视频类型创建必传参数
            /// videoUrl和videoOnlineUrl至少需要提供一个，前者为离线视频，后者为在线视频，minFirstLevelCategoryName、title不能重复，离线视频
            /// videoPicUrl必填
            /// videoStyle、picurl至少必填一个，type为视频类型取值16
            /// </summary>
            public string VideoOnlineUrl { get; set; }
        }
    }
}
