/*
 * Describes an image material report as a TableReport subclass with six readonly Column fields,
 * each exposed by a get-only property. Because there are no setters, callers can read any column
 * but cannot replace it through this class.
 */
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Baidufeed
{
    public class MaterialReportImage : TableReport
    {
		private readonly Column accountId;
		/// <summary>
		/// md5 holds the image's MD5 according to its property doc. The video report declares the
		/// same six fields in the same order.
		/// </summary>
		private readonly Column md5;
		private readonly Column ideaCount;
		private readonly Column fileName;
		private readonly Column groupCount;
		private readonly Column conv;



        /// <summary>
        /// 账户ID
        /// </summary>
		public Column AccountId
		{
			get
			{
				return accountId;
			}
		}




        /// <summary>
        /// 图片MD5
        /// </summary>
		public Column MD5
		{
			get
			{
				return md5;
			}
		}




        /// <summary>
        /// 创意数
        /// </summary>
		public Column IdeaCount
		{
			get
			{
				return ideaCount;
			}
		}




        /// <summary>
        /// 文件名
        /// </summary>
		public Column FileName
		{
			get
			{
				return fileName;
			}
		}




        /// <summary>
        /// 分组数
        /// </summary>
		public Column GroupCount
		{
			get
			{
				return groupCount;
			}
		}




        /// <summary>
        /// 转化数
        /// </summary>
		public Column Conv
		{
			get
			{
				return conv;
			}
		}
	}
}
