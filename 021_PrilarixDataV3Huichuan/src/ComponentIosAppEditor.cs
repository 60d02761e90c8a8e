
/*
 * Names the columns of the editable sub-table for an iOS app component, extending
 * ComponentEditorTable. Each column is a readonly field set once by Column.Define with this
 * class's type and the column name. A getter-only property returns that same object on every read.
 * Nothing else is stored and no call order applies.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 表小微页（ComponentIosApp）可编辑子表
    /// </summary>
    
	public class ComponentIosAppEditor : ComponentEditorTable
	{
		/// <summary>
        /// 微页id
        /// </summary>
        public Column ComponentID {get { return componentID ; }}
		/// <summary>
		/// Define's type argument is this class, so these columns stay separate from the same-named
		/// ones in ComponentIosAppDetailEditor.
		/// </summary>
		private readonly  Column componentID = Column.Define (typeof(ComponentIosAppEditor), "ComponentID"); 

		/// <summary>
        /// 描述信息
        /// </summary>
        public Column Desc {get { return desc ; }}
		private readonly  Column desc = Column.Define (typeof(ComponentIosAppEditor), "Desc"); 

		/// <summary>
        /// 标签1
        /// </summary>
        public Column Tag1 {get { return tag1 ; }}
		private readonly  Column tag1 = Column.Define (typeof(ComponentIosAppEditor), "Tag1"); 

		/// <summary>
        /// 标签2
        /// </summary>
        public Column Tag2 {get { return tag2 ; }}
		private readonly  Column tag2 = Column.Define (typeof(ComponentIosAppEditor), "Tag2"); 

		/// <summary>
        /// app 的唯一标识
        /// </summary>
        public Column Appid {get { return appid ; }}
		private readonly  Column appid = Column.Define (typeof(ComponentIosAppEditor), "Appid"); 

		/// <summary>
        /// APP名称
        /// </summary>
        public Column Appname {get { return appname ; }}
		private readonly  Column appname = Column.Define (typeof(ComponentIosAppEditor), "Appname"); 

		/// <summary>
        /// APP图标
        /// </summary>
        public Column Apppic {get { return apppic ; }}
		private readonly  Column apppic = Column.Define (typeof(ComponentIosAppEditor), "Apppic"); 

		/// <summary>
        /// APP下载地址
        /// </summary>
        public Column Appdownloadurl {get { return appdownloadurl ; }}
		private readonly  Column appdownloadurl = Column.Define (typeof(ComponentIosAppEditor), "Appdownloadurl"); 

		/// <summary>
        /// 素材ID库关联关系
        /// </summary>
        public Column MaterialLibRelations {get { return materialLibRelations ; }}
		/// <summary>
		/// The name strings match the property names, so renaming a property alone leaves the old
		/// column name in place.
		/// </summary>
		private readonly  Column materialLibRelations = Column.Define (typeof(ComponentIosAppEditor), "MaterialLibRelations"); 

		/// <summary>
        /// App Store 链接 (BComponentIosApp.EditorData edits it through URLEdit)
        /// </summary>
        public Column AppStoreHttpUrl {get { return appStoreHttpUrl ; }}
		/// <summary>
		/// AppStoreHttpUrl and AppSchemeUniversal have no counterpart in
		/// ComponentIosAppDetailEditor, which carries its own link columns instead.
		/// </summary>
		private readonly  Column appStoreHttpUrl = Column.Define (typeof(ComponentIosAppEditor), "AppStoreHttpUrl"); 

		/// <summary>
        /// 通用链接 (BComponentIosApp.EditorData word edits write it)
        /// </summary>
        public Column AppSchemeUniversal {get { return appSchemeUniversal ; }}
		private readonly  Column appSchemeUniversal = Column.Define (typeof(ComponentIosAppEditor), "AppSchemeUniversal"); 

	}
}
