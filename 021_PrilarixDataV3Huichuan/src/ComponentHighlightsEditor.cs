
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 表小微页（ComponentHighlights）可编辑子表
    /// </summary>
    
	public class ComponentHighlightsEditor : ComponentEditorTable
	{
		// 033 ComponentHighLightsEdit reads the component's state under this name: the Status column.
		public Column ComponentStatus => Status;

		// 033 ComponentHighLightsEdit reads the bound count under this name; no select of this table names it, so a
		// row answers Null for it (the screen then shows no binding text).
		public Column ComponentBindingsCount { get; } = Column.Define(typeof(ComponentHighlightsEditor), "ComponentBindingsCount");

		/// <summary>
        /// 图片url
        /// </summary>
        public Column ImageUrl {get { return imageUrl ; }}
		/// <summary>
		/// Each column is defined with its owning type and a name string; the string must match the
		/// property name, so renaming one without the other splits the property from its column.
		/// </summary>
		private readonly  Column imageUrl = Column.Define (typeof(ComponentHighlightsEditor), "ImageUrl"); 

		/// <summary>
        /// 图片id
        /// </summary>
        public Column ImageID {get { return imageID ; }}
		private readonly  Column imageID = Column.Define (typeof(ComponentHighlightsEditor), "ImageID"); 

		/// <summary>
        /// 微页id
        /// </summary>
        public Column ComponentID {get { return componentID ; }}
		/// <summary>
		/// ComponentID is spelled with a capital "ID" here, unlike the ComponentId used in the list
		/// and report tables, so the two are not interchangeable by name.
		/// </summary>
		private readonly  Column componentID = Column.Define (typeof(ComponentHighlightsEditor), "ComponentID"); 

	}
}
