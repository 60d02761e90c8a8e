/*
 * Holds the data for one picture idea preview in public fields, which CreativePreview.LoadIdea
 * reads.
 */
using Prilarix.Editor.BaiduSEM.Client.Config;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Modules
{
    public class PicIdeaPreviewModel
    {
        public string OnlineUrl;

        public string URL;

        public string Desc1;

        public string Desc2;

        public string MobileShowUrl;

        public string MobileVisitUrl;

        public IdeaPreviewPost Post;

        public string ShowUrl;

        public string Title;

        public string VisitUrl;

        public string Url1;

        public int ImageType;

        /// <summary>
        /// Every string field starts empty, so IsNullOrEmpty checks, such as the ones on URL, treat
        /// unset values as absent. Post stays null and ImageType stays 0, not the 101 that changes
        /// the preview layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PicIdeaPreviewModel()
        {
            this.OnlineUrl = "";
            this.URL = "";
            this.Desc1 = "";
            this.Desc2 = "";
            this.MobileShowUrl = "";
            this.MobileVisitUrl = "";
            this.ShowUrl = "";
            this.Title = "";
            this.VisitUrl = "";
            this.Url1 = "";
        }
    }
}
