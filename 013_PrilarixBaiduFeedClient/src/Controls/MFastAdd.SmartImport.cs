using GroupEdit = QuaveNor.Model.GroupBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// The fields of a row that 013 ExportHelper.SmartImport (ExportHelper.SmartImportFile) reads and writes beside
    /// the row's own: the module feed it creates (name, raw type and images, page templates, app
    /// info), the host and sign-in cookies a row may carry, the plan/group edits it builds and the
    /// row's error text, written from that caller, one property each, of the type it uses.
    /// </summary>
    public partial class MFastAdd
    {
        public MImport item { get; set; }
        public PlanEdit campaign { get; set; }
        public GroupEdit group { get; set; }
        public string Result { get; set; }
        public long ItemId { get; set; }
        public long FeedId { get; set; }
        public string feedname { get; set; }
        public string ModuleSite { get; set; }
        public string Modname { get; set; }
        public string modstyletxt { get; set; }
        public string feedhostname { get; set; }
        public string hostname { get; set; }
        public string session { get; set; }
        public string bduss { get; set; }
        public long pkgId { get; set; }
        public int presentstyle { get; set; }
        public long related_feed_id { get; set; }
        public string PageTemplateName { get; set; }
        public long PageTemplateId { get; set; }
        public long CopyPageTemplateId { get; set; }
        public string rawtype { get; set; }
        public string apcValue { get; set; }
        public string type { get; set; }
        public string Type { get; set; }
        public string ImgUrl { get; set; }
        public string imga { get; set; }
        public string imgb { get; set; }
        public string imgc { get; set; }
        public string imgd { get; set; }
        public string imge { get; set; }
        public string imgf { get; set; }
        public string srcUrlList { get; set; }
        public string currIndexList { get; set; }
        public string verifyList { get; set; }
        public QuaveNor.Baidu.Feed.Model.AppinfoType appinfo { get; set; }
        public int workingcount { get; set; }
        public string titlename { get; set; }
        public string ctitle { get; set; }
        public string productType { get; set; }
    }
}
