
/*
 * Names the columns of the editable sub-table for an iOS app detail component, on top of whatever
 * ComponentEditorTable already supplies. Every column is a private readonly field built once, when
 * the table object is constructed, by Column.Define with this class's type and a name string. A
 * getter-only property hands back that same Column object on every read. The class holds no other
 * state and its members need no call order, so callers simply use the properties to name columns
 * in reads and edits.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// IOS APP详情页 可编辑子表
    /// </summary>
    
	public class ComponentIosAppDetailEditor : ComponentEditorTable
	{
		/// <summary>
        /// 微页id
        /// </summary>
        public Column ComponentID {get { return componentID ; }}
		/// <summary>
		/// The name string passed to Define is spelled exactly like the property, so a rename must
		/// change both, or the property keeps pointing at a column under the old name.
		/// </summary>
		private readonly  Column componentID = Column.Define (typeof(ComponentIosAppDetailEditor), "ComponentID"); 

		/// <summary>
        /// 图片1
        /// </summary>
        public Column Pic1img {get { return pic1img ; }}
		/// <summary>
		/// The six picture slots are separate columns rather than a list, so an extra slot needs
		/// its own field and property pair written like these.
		/// </summary>
		private readonly  Column pic1img = Column.Define (typeof(ComponentIosAppDetailEditor), "Pic1img"); 

		/// <summary>
        /// 图片2
        /// </summary>
        public Column Pic2img {get { return pic2img ; }}
		private readonly  Column pic2img = Column.Define (typeof(ComponentIosAppDetailEditor), "Pic2img"); 

		/// <summary>
        /// 图片3
        /// </summary>
        public Column Pic3img {get { return pic3img ; }}
		private readonly  Column pic3img = Column.Define (typeof(ComponentIosAppDetailEditor), "Pic3img"); 

		/// <summary>
        /// 图片4
        /// </summary>
        public Column Pic4img {get { return pic4img ; }}
		private readonly  Column pic4img = Column.Define (typeof(ComponentIosAppDetailEditor), "Pic4img"); 

		/// <summary>
        /// 图片5
        /// </summary>
        public Column Pic5img {get { return pic5img ; }}
		private readonly  Column pic5img = Column.Define (typeof(ComponentIosAppDetailEditor), "Pic5img"); 

		/// <summary>
        /// 图片6
        /// </summary>
        public Column Pic6img {get { return pic6img ; }}
		private readonly  Column pic6img = Column.Define (typeof(ComponentIosAppDetailEditor), "Pic6img"); 

		/// <summary>
        /// 描述
        /// </summary>
        public Column Desc {get { return desc ; }}
		/// <summary>
		/// Desc holds the short description, while the longer APP text is the separate Longdesc
		/// column further down.
		/// </summary>
		private readonly  Column desc = Column.Define (typeof(ComponentIosAppDetailEditor), "Desc"); 

		/// <summary>
        /// 标签1
        /// </summary>
        public Column Tag1 {get { return tag1 ; }}
		/// <summary>
		/// The tags are likewise two fixed columns, Tag1 then Tag2, with no room for a third
		/// without a new pair.
		/// </summary>
		private readonly  Column tag1 = Column.Define (typeof(ComponentIosAppDetailEditor), "Tag1"); 

		/// <summary>
        /// 标签2
        /// </summary>
        public Column Tag2 {get { return tag2 ; }}
		private readonly  Column tag2 = Column.Define (typeof(ComponentIosAppDetailEditor), "Tag2"); 

		/// <summary>
        /// APP描述
        /// </summary>
        public Column Longdesc {get { return longdesc ; }}
		private readonly  Column longdesc = Column.Define (typeof(ComponentIosAppDetailEditor), "Longdesc"); 

		/// <summary>
        /// APPID
        /// </summary>
        public Column Appid {get { return appid ; }}
		/// <summary>
		/// Appid, Appname, Apppic and Appdownloadurl share their names with columns of
		/// ComponentIosAppEditor, but each is defined here against this class, so the two tables
		/// keep separate Column objects.
		/// </summary>
		private readonly  Column appid = Column.Define (typeof(ComponentIosAppDetailEditor), "Appid"); 

		/// <summary>
        /// APP名
        /// </summary>
        public Column Appname {get { return appname ; }}
		private readonly  Column appname = Column.Define (typeof(ComponentIosAppDetailEditor), "Appname"); 

		/// <summary>
        /// APP图标
        /// </summary>
        public Column Apppic {get { return apppic ; }}
		private readonly  Column apppic = Column.Define (typeof(ComponentIosAppDetailEditor), "Apppic"); 

		/// <summary>
        /// APP下载链接
        /// </summary>
        public Column Appdownloadurl {get { return appdownloadurl ; }}
		private readonly  Column appdownloadurl = Column.Define (typeof(ComponentIosAppDetailEditor), "Appdownloadurl"); 

		/// <summary>
        /// APP详情页地址
        /// </summary>
        public Column Appdetailurl {get { return appdetailurl ; }}
		private readonly  Column appdetailurl = Column.Define (typeof(ComponentIosAppDetailEditor), "Appdetailurl"); 

		/// <summary>
        /// 素材ID库关联关系
        /// </summary>
        public Column MaterialLibRelations {get { return materialLibRelations ; }}
		/// <summary>
		/// Every Define call here passes typeof(ComponentIosAppDetailEditor), so a line copied from
		/// another editor must have that argument changed or its column is defined against the
		/// other table.
		/// </summary>
		private readonly  Column materialLibRelations = Column.Define (typeof(ComponentIosAppDetailEditor), "MaterialLibRelations"); 

		/// <summary>
        /// 落地页 (ComponentIosAppDetailControl grid column)
        /// </summary>
        public Column LandingPage {get { return landingPage ; }}
		/// <summary>
		/// The four link columns that follow only name grid columns, and this class stores no link
		/// values itself.
		/// </summary>
		private readonly  Column landingPage = Column.Define (typeof(ComponentIosAppDetailEditor), "LandingPage"); 

		/// <summary>
        /// Deeplink (ComponentIosAppDetailControl grid column)
        /// </summary>
        public Column Deeplink {get { return deeplink ; }}
		private readonly  Column deeplink = Column.Define (typeof(ComponentIosAppDetailEditor), "Deeplink"); 

		/// <summary>
        /// 点击安装引导链接 (ComponentIosAppDetailControl grid column)
        /// </summary>
        public Column ClickInstallGuideUrl {get { return clickInstallGuideUrl ; }}
		private readonly  Column clickInstallGuideUrl = Column.Define (typeof(ComponentIosAppDetailEditor), "ClickInstallGuideUrl"); 

		/// <summary>
        /// iOS Deeplink (ComponentIosAppDetailControl grid column)
        /// </summary>
        public Column IosDeeplink {get { return iosDeeplink ; }}
		private readonly  Column iosDeeplink = Column.Define (typeof(ComponentIosAppDetailEditor), "IosDeeplink"); 

		/// <summary>
        /// 审核原因 (ComponentIosAppDetailControl grid column, filtered by component status)
        /// </summary>
        public Column Reason {get { return reason ; }}
		/// <summary>
		/// New columns go after this one in the same form: a readonly field set by one Define call,
		/// plus a getter that returns it.
		/// </summary>
		private readonly  Column reason = Column.Define (typeof(ComponentIosAppDetailEditor), "Reason"); 

	}
}
