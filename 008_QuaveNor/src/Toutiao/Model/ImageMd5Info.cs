/*
 * Image record with md5 string, file extension, numeric material id and string id.
 */
using System;

namespace QuaveNor.Toutiao.Model
{
    /// <summary>
    /// Serializable lets runtime serializers that check this attribute persist instances.
    /// </summary>
    [Serializable]
    public class ImageMd5Info
    {
        public string Md5 { get; set; }

        public string Extension { get; set; }

        public long MaterialId { get; set; }

        public string Id { get; set; }
    }
}
