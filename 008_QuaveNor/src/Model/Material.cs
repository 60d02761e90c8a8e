/*
 * Declares three property-only data holders: a material record with optional timestamps and a
 * rejection reason, a title with word and dictionary id lists, and an image entry pairing a mode
 * with single or listed media ids.
 */
using QuaveNor.Velsalix;
using QuaveNor.Toutiao;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class Metarial
    {
        public string Title { get; set; }

        public string ImageId { get; set; }

        public string VideoId { get; set; }

        /// <summary>
        /// Nullable, so an unset time stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? CreativeCreateTime { get; set; }

        public DateTime? CreativeModifyTime { get; set; }

        public string AuditRejectReason { get; set; }
    }
    public class TitleItem
    {
        public string Title { get; set; }

        public List<string> CreativeWordIds { get; set; }

        /// <summary>
        /// Elements are nullable, so the list may hold null entries.
        /// </summary>
        public List<long?> DpaDictIds { get; set; }
    }

    public class ImageItem
    {

        public EMaterialType1 ImageMode { get; set; }

        public string ImageId { get; set; }

        public string VideoId { get; set; }

        public List<string> ImageIds { get; set; }

        public List<int> TemplateIds { get; set; }
    }
}
