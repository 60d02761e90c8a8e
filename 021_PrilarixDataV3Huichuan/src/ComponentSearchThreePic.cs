
/*
 * Declares the search three-picture component table as three parallel slots plus the component id,
 * where each slot has an image URL, image id, title, description and link column. Every column is
 * a Column created by Column.Define from this class's type and a name string when an instance is
 * constructed, and its property returns that same object. The slot a column belongs to is given by
 * the digit in its name string.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 表小微页（ComponentSearchThreePic）
    /// </summary>
    
	public class ComponentSearchThreePic : ComponentTable
	{
		/// <summary>
        /// 图片地址1
        /// </summary>
        public Column ImageUrl1 {get { return imageUrl1 ; }}
		/// <summary>
		/// The image URL strings put the digit last ("ImageUrl1"), while the image id strings put
		/// it in the middle ("Image1ID"); code that builds these names from a slot number has to
		/// follow each pattern.
		/// </summary>
		private readonly  Column imageUrl1 = Column.Define (typeof(ComponentSearchThreePic), "ImageUrl1"); 

		/// <summary>
        /// 图片地址2
        /// </summary>
        public Column ImageUrl2 {get { return imageUrl2 ; }}
		private readonly  Column imageUrl2 = Column.Define (typeof(ComponentSearchThreePic), "ImageUrl2"); 

		/// <summary>
        /// 图片地址3
        /// </summary>
        public Column ImageUrl3 {get { return imageUrl3 ; }}
		private readonly  Column imageUrl3 = Column.Define (typeof(ComponentSearchThreePic), "ImageUrl3"); 

		/// <summary>
        /// 图片ID1
        /// </summary>
        public Column Image1ID {get { return image1ID ; }}
		private readonly  Column image1ID = Column.Define (typeof(ComponentSearchThreePic), "Image1ID"); 

		/// <summary>
        /// 图片ID2
        /// </summary>
        public Column Image2ID {get { return image2ID ; }}
		private readonly  Column image2ID = Column.Define (typeof(ComponentSearchThreePic), "Image2ID"); 

		/// <summary>
        /// 图片ID3
        /// </summary>
        public Column Image3ID {get { return image3ID ; }}
		private readonly  Column image3ID = Column.Define (typeof(ComponentSearchThreePic), "Image3ID"); 

		/// <summary>
        /// 微页id
        /// </summary>
        public Column ComponentID {get { return componentID ; }}
		/// <summary>
		/// This is the only name string in the class without a slot digit.
		/// </summary>
		private readonly  Column componentID = Column.Define (typeof(ComponentSearchThreePic), "ComponentID"); 

		/// <summary>
        /// 文本内容1
        /// </summary>
        public Column Title1 {get { return title1 ; }}
		/// <summary>
		/// Titles, descriptions and links follow the digit-last pattern, so slot 2 uses "Title2",
		/// "Describe2" and "Url2" along with "ImageUrl2" and "Image2ID".
		/// </summary>
		private readonly  Column title1 = Column.Define (typeof(ComponentSearchThreePic), "Title1"); 

		/// <summary>
        /// 文本内容2
        /// </summary>
        public Column Title2 {get { return title2 ; }}
		private readonly  Column title2 = Column.Define (typeof(ComponentSearchThreePic), "Title2"); 

		/// <summary>
        /// 文本内容3
        /// </summary>
        public Column Title3 {get { return title3 ; }}
		private readonly  Column title3 = Column.Define (typeof(ComponentSearchThreePic), "Title3"); 

		/// <summary>
        /// 文本描述1
        /// </summary>
        public Column Describe1 {get { return describe1 ; }}
		private readonly  Column describe1 = Column.Define (typeof(ComponentSearchThreePic), "Describe1"); 

		/// <summary>
        /// 文本描述2
        /// </summary>
        public Column Describe2 {get { return describe2 ; }}
		private readonly  Column describe2 = Column.Define (typeof(ComponentSearchThreePic), "Describe2"); 

		/// <summary>
        /// 文本描述3
        /// </summary>
        public Column Describe3 {get { return describe3 ; }}
		private readonly  Column describe3 = Column.Define (typeof(ComponentSearchThreePic), "Describe3"); 

		/// <summary>
        /// 文本引导链接1
        /// </summary>
        public Column Url1 {get { return url1 ; }}
		/// <summary>
		/// A fourth slot would need five new fields and properties, one for each per-slot name,
		/// each passing this class's type to Define.
		/// </summary>
		private readonly  Column url1 = Column.Define (typeof(ComponentSearchThreePic), "Url1"); 

		/// <summary>
        /// 文本引导链接2
        /// </summary>
        public Column Url2 {get { return url2 ; }}
		private readonly  Column url2 = Column.Define (typeof(ComponentSearchThreePic), "Url2"); 

		/// <summary>
        /// 文本引导链接3
        /// </summary>
        public Column Url3 {get { return url3 ; }}
		private readonly  Column url3 = Column.Define (typeof(ComponentSearchThreePic), "Url3"); 

	}
}
