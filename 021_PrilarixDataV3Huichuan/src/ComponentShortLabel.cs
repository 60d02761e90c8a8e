
/*
 * Declares the short label component table on the ComponentTable base with component id, label,
 * text and target URL columns, each created by Column.Define from this class's type and the
 * matching name string and exposed through a getter-only property.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 短信息微页
    /// </summary>
    
	public class ComponentShortLabel : ComponentTable
	{
		/// <summary>
        /// 微页id
        /// </summary>
        public Column ComponentID {get { return componentID ; }}
		private readonly  Column componentID = Column.Define (typeof(ComponentShortLabel), "ComponentID"); 

		/// <summary>
        /// 短信息标签
        /// </summary>
        public Column Label {get { return label ; }}
		/// <summary>
		/// These name strings carry no digit suffix, unlike the ones in ComponentLongLabel.
		/// </summary>
		private readonly  Column label = Column.Define (typeof(ComponentShortLabel), "Label"); 

		/// <summary>
        /// 短信息文案
        /// </summary>
        public Column Text {get { return text ; }}
		private readonly  Column text = Column.Define (typeof(ComponentShortLabel), "Text"); 

		/// <summary>
        /// 短信息落地页
        /// </summary>
        public Column TargetUrl {get { return targetUrl ; }}
		private readonly  Column targetUrl = Column.Define (typeof(ComponentShortLabel), "TargetUrl"); 

	}
}
