using System;
using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    // 065 IdeaControl and IdeaEditControl carry on the edit what the creative read gives (IdeaTtInfo's
    // dynamic-creative switch and download status) and the creatives the edit removes from the plan.
    public partial class IdeaTtEdit
    {
        public EDynamicCreativeSwitch[] DynamicCreativeSwitch { get; set; }

        public int? AdDownloadStatus { get; set; }

        public List<long> DeleteIdeaIds { get; set; }
    }
}
