/*
 * Describes one custom creative with a title, word ids, image mode, image or video references,
 * template and third-party ids, and DPA settings. Every member can be left null.
 */
using QuaveNor.Toutiao;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class CustomCreativeItem
    {
        public long? CreativeId { get; set; }

        public string Title { get; set; }

        public List<long> CreativeWordIds { get; set; }

        public string ImageMode { get; set; }

        /// <summary>
        /// Holds a list of image ids next to the single ImageId below; neither is filled from the
        /// other here.
        /// </summary>
        public List<string> ImageIds { get; set; }

        public string ImageId { get; set; }

        public string VideoId { get; set; }

        public string DerivePosterCid { get; set; }

        public int? TemplateId { get; set; }

        public string ThirdPartyId { get; set; }

        public long? DpaDictIds { get; set; }

        public int? DpaTemplate { get; set; }

        public EDpaVideoTemplateType? DpaVideoTemplateType { get; set; }

        public List<string> DpaVideoTaskIds { get; set; }
    }
}
