/*
 * Data record deserialized from the JSON text of an add-account IPC request. OnAddAccount reads
 * its Plat, Aid, AName, ANote and TokenOpenId.
 */
using System;
using Prilarix.Common;

namespace Prilarix.TouTiao.Client.Common.ClientShell.Actions
{
	[Serializable]
	public class ResAccList
	{
		public long ParId { get; set; }

		public string ParName { get; set; }

		/// <summary>
		/// Compared with each AccItem's string Aid after that string is converted to long, and
		/// stored back into new entries as Aid.ToString().
		/// </summary>
		public long Aid { get; set; }

		public string AName { get; set; }

		public string LName { get; set; }

		public string LPwd { get; set; }

		public string AToken { get; set; }

		public DateTime BDate { get; set; }

		public DateTime EDate { get; set; }

		public string AppKey { get; set; }

		public long CmpId { get; set; }

		public string CmpName { get; set; }

		public string ANote { get; set; }

		public long AgentId { get; set; }

		public int AR { get; set; }

		public string TokenOpenId { get; set; }

		public int Status { get; set; }

		public long Id { get; set; }

		public int ARole { get; set; }

		public int PType { get; set; }

		public EProduct Proid { get; set; }

		/// <summary>
		/// OnAddAccount acts only on records whose value is EPlatform.toutiao.
		/// </summary>
		public EPlatform Plat { get; set; }
	}
}
