using System;

namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// regions holds region codes alongside the nationwide flag.
    /// </summary>
    public class MRegion
    {
      /// <summary>
      /// 全国
      /// </summary>
      public Int32 allRegion{ get;set;}
      /// <summary>
      /// 地区码
      /// </summary>
      public Int32[] regions { get; set; }
    }
}
