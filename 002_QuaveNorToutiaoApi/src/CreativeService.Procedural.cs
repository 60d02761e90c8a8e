/*
 * Nested data shapes for procedural creatives: a package id, a message alias on ErrorsV2, and a
 * request with nullable ids, creatives and ad data.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    // ===================== 创意中心 (CreativeService) =====================
    public partial class CreativeService : serviceBaisc
    {
        public class ProceduralPackage
        {
            public string package_id { get; set; }
        }

        public partial class ErrorsV2
        {
            /// <summary>
            /// Reads and writes errorMessage, so both names share one value.
            /// </summary>
            public string message
            {
                get { return errorMessage; }
                set { errorMessage = value; }
            }
        }

        public class ProceduralCreativeV2Req
        {
            /// <summary>
            /// Nullable, so unset ids stay null, not zero.
            /// </summary>
            public long? advertiser_id { get; set; }
            public long? ad_id { get; set; }
            public List<CustomCreativeList> creative { get; set; }
            public AdData ad_data { get; set; }
        }
    }
}
