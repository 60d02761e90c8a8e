/*
 * Serializable record pairing an image's Md5 string and extension with an image token string.
 */
using System;
using Prilarix.Data;
using Prilarix.Common;

namespace QuaveNor.Kuaishou.Model {
    [Serializable] public class ImageMd5Info {
        public string Md5 { get; set; }
        public string Extension { get; set; }
        public string ImageToken { get; set; }
    }
}
