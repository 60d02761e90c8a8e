
/*
 * Declares the editable counterpart of ComponentShortLabel on the ComponentEditorTable base with
 * the same four name strings; each Define call here passes this editor's type, so the two classes
 * make separate Define calls with different type arguments for columns that share a name.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 短信息微页编辑器
    /// </summary>
    
	public class ComponentShortLabelEditor : ComponentEditorTable
	{
		/// <summary>
        /// 微页id
        /// </summary>
        public Column ComponentID {get { return componentID ; }}
		private readonly  Column componentID = Column.Define (typeof(ComponentShortLabelEditor), "ComponentID"); 

		/// <summary>
        /// 短信息标签
        /// </summary>
        public Column Label {get { return label ; }}
		private readonly  Column label = Column.Define (typeof(ComponentShortLabelEditor), "Label"); 

		/// <summary>
        /// 短信息文案
        /// </summary>
        public Column Text {get { return text ; }}
		private readonly  Column text = Column.Define (typeof(ComponentShortLabelEditor), "Text"); 

		/// <summary>
        /// 短信息落地页
        /// </summary>
        public Column TargetUrl {get { return targetUrl ; }}
		private readonly  Column targetUrl = Column.Define (typeof(ComponentShortLabelEditor), "TargetUrl"); 

	}
}
