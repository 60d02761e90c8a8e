namespace Prilarix.KuaiShou.Client.Controls
{
	/// <summary>
	/// IResult
	/// </summary>
	public interface IResult
	{
		/// <summary>
		/// 结果状态标志
		/// </summary>
		ResultState State { get; set; }

		/// <summary>
		/// 所有失败的项
		/// </summary>
		ResultFail[] Fails { get; }
	}
}
