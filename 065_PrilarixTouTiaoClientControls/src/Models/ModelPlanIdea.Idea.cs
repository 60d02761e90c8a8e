namespace Prilarix.TouTiao.Client.Controls.Models
{
    // 065 IdeaCreateControl keeps on the chosen ads' settings whether the component field shows (the
    // placement holds media 4) and the ads' download and app types, as GetData reads them.
    public partial class ModelPlanIdea
    {
        public bool IsShowComponent { get; set; }

        public int DownloadType { get; set; }

        public int AppType { get; set; }
    }
}
