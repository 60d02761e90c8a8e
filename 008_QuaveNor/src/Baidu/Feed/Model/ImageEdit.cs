using Newtonsoft.Json;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 视频图片上传Edit
    /// </summary>
    public class ImageEdit
    {
        public ImageEdit()
        {
        }

        /// <summary>013's form: the image of a local file, its content base64-encoded.</summary>
        public ImageEdit(string aFilePath)
        {
            Content = System.Convert.ToBase64String(System.IO.File.ReadAllBytes(aFilePath));
        }

        /// <summary>
        /// 图片内容（base64编码）
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 图片description
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 图片id
        /// </summary>
        public string ImageId { get; set; }

        // 013 ImageControl's name for the image's name, which the platform keeps as its desc (UpdateImages sends it).
        [JsonIgnore]
        public string ImageName { get => Desc; set => Desc = value; }
    }
}
