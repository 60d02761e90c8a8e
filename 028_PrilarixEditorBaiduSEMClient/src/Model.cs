/*
 * Plain data holders for ad previews: one creative with a title, two descriptions, display and
 * visit URLs and an image, and a sublink set of up to five description/URL pairs. Each constructor
 * sets every string field to empty, so readers can use them without null checks.
 */
namespace Prilarix.Editor.BaiduSEM.Client
{
    public class IdeaPreviewModel
    {
        public string Desc1;//描述1

        public string Desc2;//描述2

        /// <summary>
        /// The constructor does not set Post, so it stays null until assigned.
        /// </summary>
        public IdeaPreviewPost Post;

        public string ShowUrl;//创意显示URL

        public string Title;//单元创意标题

        public string VisitUrl;//创意访问URL

        public string imageUrl;

        public IdeaPreviewModel()
        {
            this.Desc1 = "";
            this.Desc2 = "";
            this.ShowUrl = "";
            this.Title = "";
            this.VisitUrl = "";
            this.imageUrl = "";
        }
    }

    public class SublinkPreviewModel
    {
        public string Des1;
        public string Des1URL;
        public string Des2;
        public string Des2URL;
        public string Des3;
        public string Des3URL;
        public string Des4;
        public string Des4URL;
        public string Des5;
        public string Des5URL;
        /// <summary>
        /// Post is left unset by the constructor and stays null until assigned. Each DesN pairs
        /// with DesNURL.
        /// </summary>
        public IdeaPreviewPost Post;

        public SublinkPreviewModel()
        {
            this.Des1 = "";
            this.Des1URL = "";
            this.Des2 = "";
            this.Des2URL = "";
            this.Des3 = "";
            this.Des3URL = "";
            this.Des4 = "";
            this.Des4URL = "";
            this.Des5 = "";
            this.Des5URL = "";
        }
    }
}
