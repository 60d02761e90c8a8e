/*
 * Describes a picture record as a Table subclass with eleven readonly Column fields, each returned
 * by a get-only property. The fields cover identity, link, dimensions, file size and format,
 * creation date, description, signature, source and a collected flag. Callers can read these
 * columns but cannot replace them.
 */
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Baidufeed
{
    public class Picture : Table
    {
		private readonly Column imageId;
		private readonly Column url;
		/// <summary>
		/// width and height are separate columns. Nothing here computes an aspect ratio or checks
		/// that either value is positive.
		/// </summary>
		private readonly Column width;
		private readonly Column height;
		private readonly Column size;
		private readonly Column format;
		private readonly Column date;
		/// <summary>
		/// desc and date keep short field names behind the Desc and Date properties. The date
		/// column is documented as the picture's creation date.
		/// </summary>
		private readonly Column desc;
		private readonly Column signature;
		private readonly Column source;
		private readonly Column isCollected;



        /// <summary>
        /// 图片ID
        /// </summary>
		public Column ImageId
		{
			get
			{
				return imageId;
			}
		}




        /// <summary>
        /// 图片链接
        /// </summary>
		public Column Url
		{
			get
			{
				return url;
			}
		}




        /// <summary>
        /// 宽度
        /// </summary>
		public Column Width
		{
			get
			{
				return width;
			}
		}




        /// <summary>
        /// 高度
        /// </summary>
		public Column Height
		{
			get
			{
				return height;
			}
		}




        /// <summary>
        /// 大小
        /// </summary>
		public Column Size
		{
			get
			{
				return size;
			}
		}




        /// <summary>
        /// 格式
        /// </summary>
		public Column Format
		{
			get
			{
				return format;
			}
		}




        /// <summary>
        /// 创作日期
        /// </summary>
		public Column Date
		{
			get
			{
				return date;
			}
		}




        /// <summary>
        /// 图片描述
        /// </summary>
		public Column Desc
		{
			get
			{
				return desc;
			}
		}




        /// <summary>
        /// 签名
        /// </summary>
		public Column Signature
		{
			get
			{
				return signature;
			}
		}




        /// <summary>
        /// 来源
        /// </summary>
		public Column Source
		{
			get
			{
				return source;
			}
		}




        /// <summary>
        /// 是否收藏
        /// </summary>
		public Column IsCollected
		{
			get
			{
				return isCollected;
			}
		}
	}
}
