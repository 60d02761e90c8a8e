
/*
 * Declares the long label component table on the ComponentTable base with four columns, each
 * created by Column.Define from this class's type and a name string and exposed through a
 * read-only property.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 表小微页（ComponentLongLabel）
    /// </summary>
    
	public class ComponentLongLabel : ComponentTable
	{
		/// <summary>
        /// 微页id
        /// </summary>
        public Column ComponentID {get { return componentID ; }}
		private readonly  Column componentID = Column.Define (typeof(ComponentLongLabel), "ComponentID"); 

		/// <summary>
        /// 标签文案1
        /// </summary>
        public Column Label1 {get { return label1 ; }}
		/// <summary>
		/// Unlike the names in ComponentShortLabel, these name strings carry a trailing 1, as in
		/// "Label1" and "TargetUrl1".
		/// </summary>
		private readonly  Column label1 = Column.Define (typeof(ComponentLongLabel), "Label1"); 

		/// <summary>
        /// 标签文案2
        /// </summary>
        public Column Text1 {get { return text1 ; }}
		private readonly  Column text1 = Column.Define (typeof(ComponentLongLabel), "Text1"); 

		/// <summary>
        /// 引导链接
        /// </summary>
        public Column TargetUrl1 {get { return targetUrl1 ; }}
		private readonly  Column targetUrl1 = Column.Define (typeof(ComponentLongLabel), "TargetUrl1"); 

	}
}
