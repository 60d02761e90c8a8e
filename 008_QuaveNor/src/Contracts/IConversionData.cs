/*
 * Declares the internal contract for one row of conversion data, identified by plan name, group
 * name, keyword, search word and date, with nullable long counters that mostly come in pairs of a
 * click or times count and a number count for each conversion kind.
 */
namespace QuaveNor.Contracts
{
	using System;

/// <summary>
	/// 	数据转化模型约定
	/// </summary>
	interface IConversionData
	{
		string PlanName { get; }
		string GroupName { get; }
		string keyword { get; }
		string Searchword { get; }
		DateTime Date { get; }
		/// <summary>
		/// The counters are nullable, so an implementation can give null for a missing value and
		/// keep it apart from a real zero.
		/// </summary>
		long? ConsultNumber { get; }
		long? PhoneClick { get; }
		long? PhoneNumber { get; }
		long? FormClick { get; }
		long? FormNumber { get; }
		long? SubmitClick { get; }
		long? SubmitNumber { get; }
		long? DownloadClick { get; }
		long? DownloadNumber { get; }
		long? EvaluationClick { get; }
		long? EvaluationNumber { get; }
		long? WechatcopyClick { get; }
		long? WechatcopyNumber { get; }
		long? CallbackClick { get; }
		long? CallbackNumber { get; }
		long? DrawClick { get; }
		long? DrawNumber { get; }
		long? CardcouponClick { get; }
		long? CardcouponNumber { get; }
		long? VideoPlayBack { get; }
		/// <summary>
		/// From here down, each counter has a setter as well as a getter, so code holding only this
		/// interface can fill or overwrite these values; the members above are read-only through
		/// it.
		/// </summary>
		long? OrderButtonTimes { get; set; }
		long? OrderButtonNumber { get; set; }
		long? OrderSuccessfulTimes { get; set; }
		long? OrderSuccessfulNumber { get; set; }
		long? OrderPayTimes { get; set; }
		long? OrderPayNumber { get; set; }
		long? EnterLiveRoomTimes { get; set; }
		long? EnterLiveRoomNumber { get; set; }
		long? CallWeChatTimes { get; set; }
		long? CallWeChatNumber { get; set; }
		long? FormSuccessfulTimes { get; set; }
		long? FormSuccessfulNumber { get; set; }
		long? CouponTimes { get; set; }
		long? CouponNumber { get; set; }
		long? DrawsOnlineTimes { get; set; }
		long? DrawsOnlineNumber { get; set; }
		long? EffectiveConsultTimes { get; set; }
		long? EffectiveConsultNumber { get; set; }
		long? HighQualityConsultTimes { get; set; }
		long? HighQualityConsultNumber { get; set; }
		long? CsOnlineTimes { get; set; }
		long? CsOnlinNumber { get; set; }
		long? ConsultOnlineTimes { get; set; }
		long? ConsultOnlineNumber { get; set; }
		long? PlaybackCompletedTimes { get; set; }
		long? Playback75Times { get; set; }
		long? Playback50Times { get; set; }
		long? Playback25Times { get; set; }
	}
}
