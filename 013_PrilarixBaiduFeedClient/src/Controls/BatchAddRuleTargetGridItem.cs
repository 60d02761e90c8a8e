/*
 * Holds one targeting-package row of a grid: name, package count text, audience tags and package
 * id. Its key is a MyGuid value drawn in the constructor, and Copy builds a new instance, so a
 * copied row gets a fresh key.
 */
using Prilarix.Baidu.Feed.Client.Controls.Target.Models;
using Prilarix.Control;
using Prilarix.Common;
using System;
using System.Linq;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	[Serializable]
	public class BatchAddRuleTargetGridItem : Prilarix.ExControl.ExGridLiteItem
	{
		private string _id;

		public string Guid
		{
			get { return this._id; }
		}

		public override string GetKey()
		{
			return Guid;
		}

		private string targetName;

		/// <summary>
		/// 定向名称
		/// </summary>
		public string TargetName
		{
			get { return targetName; }
			set { targetName = value; }
		}

		private string count;

		/// <summary>
		/// 定向包数
		/// </summary>
		public string Count
		{
			get { return count; }
			set { count = value; }
		}

		private AudienceContent audience;

		/// <summary>
		/// 定向标签
		/// </summary>
		public AudienceContent Audience
		{
			get { return audience; }
			set { audience = value; }
		}


		private long targetpackageId;

		/// <summary>
		/// 定向包id
		/// </summary>
		public long TargetpackageId
		{
			get { return targetpackageId; }
			set { targetpackageId = value; }
		}

		/// <summary>
		/// 拷贝
		/// </summary>
		/// <returns></returns>
		public BatchAddRuleTargetGridItem Copy()
		{
			// Audience is passed through its own Copy rather than assigned directly, and the new
			// row's id comes from the constructor, not from this row.
			return new BatchAddRuleTargetGridItem()
			{
				Audience = this.Audience.Copy(),
				Count = this.Count,
				TargetName = this.TargetName,
				TargetpackageId = this.TargetpackageId
			};
		}

		public BatchAddRuleTargetGridItem()
		{
			_id = MyGuid.NewGuid();
		}

	}
}
