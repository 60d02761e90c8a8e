using System;
using System.Collections.Generic;

namespace QuaveNor.QH360.Api.APICommon
{
	/// <summary>
	/// 360计划/组投放日程：一天（week）与该天投放的小时（hour）
	/// </summary>
	[Serializable]
	public class scheduleItem
	{
		public int week { get; set; }

		public List<int> hour { get; set; }
	}

	/// <summary>
	/// 360否定词：精确否定词（exact）与词组否定词（phrase），两者初始为空列表
	/// </summary>
	[Serializable]
	public class negativeWordsItem
	{
		public List<string> exact;

		public List<string> phrase;

		public negativeWordsItem()
		{
			exact = new List<string>();
			phrase = new List<string>();
		}
	}
}
