using System;
using Prilarix.Common;

namespace QuaveNor.Model
{
	/// <summary>
	/// The Baidu keyword hour report row in the form Download.AllObjects builds it (DownloadKeywordHourReport):
	/// the day, device, hour, group and keyword hand on to the row's own fields; the search word and
	/// the conversion figures of that report are its own.
	/// </summary>
	public partial class KeywordHourReport
	{
		public DateTime DayReport { get { return Date; } set { Date = value; } }

		public int DeviceReport { get { return Device; } set { Device = value; } }

		public int HourReport { get { return Hour; } set { Hour = value; } }

		public string GroupReport { get { return GroupName; } set { GroupName = value; } }

		public string KeywordIdReport { get { return KeywordId.ToString(); } set { KeywordId = MyConvert.ToLong(value); } }

		public string KeywordReport { get { return Keyword; } set { Keyword = value; } }

		public string SearchWordReport { get; set; }

		public int ClickCon { get; set; }

		public int ConsultRound { get; set; }

		public int ValidClueCount { get; set; }

		public int SendNum { get; set; }

		public int WirelessDownload { get; set; }

		public int WirelessCallUp { get; set; }

		public int WirelessHowtocon { get; set; }
	}
}
