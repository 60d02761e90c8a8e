/*
 * Pairs a nullable template id with a list of entries that each hold one background image id.
 */
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class TemplateImage
    {
        public long? TemplateId { get; set; }
        public List<TemplateDataList> TemplateDataList { get; set; }
    }

    public class TemplateDataList
    {
        public string BackgroundImageId { get; set; }
    }
}
