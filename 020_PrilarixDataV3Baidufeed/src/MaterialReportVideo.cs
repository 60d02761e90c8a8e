/*
 * Describes a video material report as a TableReport subclass whose six readonly Column fields and
 * get-only properties match the image report one for one. The only difference is that the MD5 doc
 * names a video rather than an image.
 */
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Baidufeed
{
    public class MaterialReportVideo : TableReport
    {
		/// <summary>
		/// Readonly fields cannot be reassigned after construction, and with no setters the
		/// properties give callers read access only.
		/// </summary>
		private readonly Column accountId;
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
        /// 视频MD5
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
