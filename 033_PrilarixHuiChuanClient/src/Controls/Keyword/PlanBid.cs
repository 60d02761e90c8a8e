/*
 * Plain holder for plan bid values with no logic; every property is zero until assigned.
 */
namespace Prilarix.HuiChuan.Client.Controls.Keyword
{
   public class PlanBid
   {
      /// <summary>
      /// 基础溢价
      /// </summary>
      public double Bid { get; set; }
      /// <summary>
      /// 优选溢价
      /// </summary>
      public double OptBid { get; set; }
      /// <summary>
      /// 优选出价阶段
      /// </summary>
      public int BidStage { get; set; }
      public double DeepBid { get; set; }
      public int DeepConvertStrategy { get; set; }
      /// <summary>
      /// Typed as int, so any integer value is stored as given.
      /// </summary>
      public int SkipFirstStage { get; set; }
   }
}
