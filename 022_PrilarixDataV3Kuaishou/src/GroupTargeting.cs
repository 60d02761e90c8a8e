/*
 * Describes a three-column Table that pairs a group id and a template id with a TargetMd5 column,
 * the one column name it shares with GroupTarget; each property returns its readonly field
 * unchanged.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
	/// <summary>
	/// 广告配置的快手人群包（不是人群包表的数据）
	/// </summary>
	public class GroupTargeting : Table
	{
		private readonly Column _groupId;
		private readonly Column _targetMd5;
		private readonly Column _templateId;

		public Column GroupId { [MethodImpl(MethodImplOptions.NoInlining)] get => _groupId; }
		public Column TargetMd5 { [MethodImpl(MethodImplOptions.NoInlining)] get => _targetMd5; }
		public Column TemplateId { [MethodImpl(MethodImplOptions.NoInlining)] get => _templateId; }

	}
}
