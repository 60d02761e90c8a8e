/*
 * Holds an import's outcome: three success flags, a materialstyle value and a list of
 * SelectedIndex<long> entries.
 */
using QuaveNor.Ellanix;
using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Common
{
	public class MImportResult
	{
		public bool IsPlanSucceed { get; set; }
		public bool IsGroupSucceed { get; set; }
		public bool IsIdeaSucceed { get; set; }
		public List<SelectedIndex<long>> AccItems { get; set; }
		public int materialstyle;
		public MImportResult()
		{
			// The list starts empty, so callers can add entries right away without checking for
			// null.
			this.AccItems = new List<SelectedIndex<long>>();
		}
	}
}
