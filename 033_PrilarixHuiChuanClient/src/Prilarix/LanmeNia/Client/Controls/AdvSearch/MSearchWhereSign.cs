/*
 * Pairs a display text with the EFilterSign value it stands for.
 */
using Prilarix.Control;


namespace Prilarix.LanmeNia.Client.Controls.AdvSearch
{
/// <summary>
/// 搜索条件的符号
/// </summary>
  public  class MSearchWhereSign
  {
      public string Desc { get; set; }
      public EFilterSign Value { get; set; }
  }
}
