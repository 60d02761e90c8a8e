/*
 * Defines the local material kinds, each value tagged with a Chinese label through
 * AttachBinderData, and a region setting that pairs an all-regions integer with an integer array
 * of regions.
 */
using System.Windows;

namespace Prilarix.HuiChuan.Client.Controls
{
   /// <summary>
   /// 数据类型
   /// </summary>
   public enum ELocalMateriayType
   {
      /// <summary>
      /// Values start at 1, so a default zero ELocalMateriayType matches no named member.
      /// </summary>
      [Prilarix.Common.AttachBinderData("账户")]
      Account = 1,
      [Prilarix.Common.AttachBinderData("推广计划")]
      Plan = 2,
      [Prilarix.Common.AttachBinderData("推广组")]
      Group = 3,
      [Prilarix.Common.AttachBinderData("创意")]
      Idea = 4,
      [Prilarix.Common.AttachBinderData("关键词")]
      Keyword = 5,
      [Prilarix.Common.AttachBinderData("普通创意")]
      SEMIdea = 6,
   }

   public class ModuleRegionValue
   {
      /// <summary>
      /// 全部地域
      /// </summary>
      public int allRegion { get; set; }

      /// <summary>
      /// 地域组
      /// </summary>
      public int[] regions { get; set; }
   }
}
