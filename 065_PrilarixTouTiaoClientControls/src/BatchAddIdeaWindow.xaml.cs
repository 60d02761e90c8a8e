/*
 * Holds the app download and link settings of a policy objective: the download type and mode, the
 * app download URL, package name, name and half title, and the web, link and open URLs. GetCopy
 * produces an independent instance with the same values, so edits to the copy leave this one
 * unchanged.
 */
using QuaveNor.Toutiao;

namespace Prilarix.TouTiao.Client.Controls
{

    public class ModelPolicyObjective
    {
        public EDownloadType DownloadType { get; set; }
        public string AppDownloadUrl { get; set; }
        public EDownloadMode FirstOnSystemShop { get; set; }
        public string AppPackageName { get; set; }
        public string WebUrl { get; set; }
        public string LinkUrl { get; set; }
        public string OpenUrl { get; set; }
        public string AppName { get; set; }

        public string AppHalfTitle { get; set; }
        /// <summary>
        /// All nine properties are assigned here. A property added to the class must also be added
        /// to this initialiser, or copies will silently leave it at its default.
        /// </summary>
        public ModelPolicyObjective GetCopy()
        {
            var copy = new ModelPolicyObjective
            {
                AppDownloadUrl = this.AppDownloadUrl,
                AppPackageName = this.AppPackageName,
                OpenUrl = this.OpenUrl,
                DownloadType = this.DownloadType,
                FirstOnSystemShop = this.FirstOnSystemShop,
                LinkUrl = this.LinkUrl,
                AppName = this.AppName,
                AppHalfTitle = this.AppHalfTitle,
                WebUrl = this.WebUrl
            };

            return copy;
        }
    }




}
