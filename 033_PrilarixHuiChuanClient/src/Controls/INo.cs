/*
 * Marks a type as carrying a settable integer sequence number.
 */
namespace Prilarix.HuiChuan.Client.Controls
{
    public interface INo
    {
        /// <summary>
        /// 序号
        /// </summary>
        int No { get; set; }
    }
}
