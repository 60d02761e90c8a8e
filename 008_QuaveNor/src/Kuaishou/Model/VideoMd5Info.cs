/*
 * Serializable record of a video's Md5 string, its extension, a separate cover extension and a
 * photo id string.
 */
using System;
using Prilarix.Data;
using Prilarix.Common;

namespace QuaveNor.Kuaishou.Model {
    [Serializable] public class VideoMd5Info {
        public string Md5 { get; set; }
        public string Extension { get; set; }
        public string CoverExtension { get; set; }
        public string PhotoId { get; set; }
    }
}
