/*
 * Holds the count and the list of video IDs returned by one-click copy.
 */
using System.Collections.Generic;

namespace Prilarix.KuaiShou.Client.Controls.EasyCopy.Models;
/// <summary>
/// 点击一键复制的返回值，必须给的是视频的ID集合 
/// </summary>
public class MEasyCopyValue
{
    public int Num { get; set; }
    public List<long> Ids { get; set; }
}
