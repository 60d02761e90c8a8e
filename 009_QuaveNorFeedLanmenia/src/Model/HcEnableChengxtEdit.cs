/*
 * Pairs a batch of ids with a single charge type.
 */
using QuaveNor.Feed.Lanmenia;

namespace QuaveNor.Feed.Lanmenia.Model
{
	public class HcEnableChengxtEdit
	{
		public long[] Ids { get; set; }

		public EChargeType ChargeType { get; set; }
	}
}
