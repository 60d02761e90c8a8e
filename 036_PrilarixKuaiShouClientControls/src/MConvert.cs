/*
 * Holds a conversion target's type, optional id and name, and GetCopy returns a new instance
 * carrying the same three values.
 */
using QuaveNor.Feed.Kuaishou;

namespace Prilarix.KuaiShou.Client.Controls
{
	public class MConvert
	{
		public EConvTargetType ConvTargetType { get; set; }

		public int? ConvertId { get; set; }

		public string ConvertName { get; set; }

		public MConvert GetCopy()
		{
			return new MConvert
			{
				ConvTargetType = ConvTargetType,
				ConvertId = ConvertId,
				ConvertName = ConvertName
			};
		}
	}
}
