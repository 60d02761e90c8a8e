/*
 * Adds the plan, group and idea identifiers and the idea title to what BaseReport carries. Unlike
 * in IdeaInfo, the identifiers here are non-nullable, so one that is never set reads as 0 rather
 * than null.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
	using System.Runtime.CompilerServices;

	public class IdeaReport : BaseReport
	{
		[CompilerGenerated]
		private long planId;

		[CompilerGenerated]
		private long groupId;

		[CompilerGenerated]
		private long ideaId;

		[CompilerGenerated]
		private string ideaTitle;

		public long PlanId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.planId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.planId = value;
			}
		}

		public long GroupId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.groupId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.groupId = value;
			}
		}

		public long IdeaId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.ideaId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.ideaId = value;
			}
		}

		public string IdeaTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.ideaTitle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.ideaTitle = value;
			}
		}

		/// <summary>
		/// All three identifiers start at 0 and IdeaTitle starts at null until they are set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IdeaReport()
		{
		}
	}
}
