namespace Prilarix.TouTiao.Client.Controls.Models
{
    // The plan's download and app types, which 065 ProceduralIdeaCreateControl reads from the stored plan
    // into this model and then tests.
    public partial class ModelPlanIdea
    {
        public int DownloadType { get; set; }

        public int AppType { get; set; }
    }
}
