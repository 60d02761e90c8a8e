using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    // The fields 065 ProceduralIdeaControl copies onto an edit from the creative it reads
    // (IdeaTtInfo.DynamicCreativeSwitch) and into the custom edit's AdData (AdData.AdDownloadStatus).
    public partial class IdeaTtEdit
    {
        public EDynamicCreativeSwitch[] DynamicCreativeSwitch { get; set; }

        public int? AdDownloadStatus { get; set; }
    }
}
