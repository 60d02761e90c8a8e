
/*
 * Declares the search big-picture component table with image URL, image id and component id
 * columns, each a Column built per instance by Column.Define with this class's type and handed out
 * unchanged by a getter-only property.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 表小微页（ComponentSearchBigPic）
    /// </summary>
    
	public class ComponentSearchBigPic : ComponentTable
	{
		/// <summary>
        /// 图片地址
        /// </summary>
        public Column ImageUrl {get { return imageUrl ; }}
		private readonly  Column imageUrl = Column.Define (typeof(ComponentSearchBigPic), "ImageUrl"); 

		/// <summary>
        /// 图片id
        /// </summary>
        public Column ImageID {get { return imageID ; }}
		private readonly  Column imageID = Column.Define (typeof(ComponentSearchBigPic), "ImageID"); 

		/// <summary>
        /// 微页id
        /// </summary>
        public Column ComponentID {get { return componentID ; }}
		private readonly  Column componentID = Column.Define (typeof(ComponentSearchBigPic), "ComponentID"); 

	}
}
