/*
 * Holds integer type codes and one position; Type is null until set.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.Models
{
  // 解析过后的URL
  public  class MUrlParam
  {
    public List<int> Type { get; set; }
    public int Position { get; set; }
  }
}
