/*
 * Extends the datalink base report with one extra figure, a conversion count.
 */
namespace QuaveNor.Model
{
	/// <summary>
	/// 转化追踪数据
	/// </summary>
	public class ConvReport : DatalinkBaseReport, IConvReport
	{
		public long Conv { get; set; }
	}

}
