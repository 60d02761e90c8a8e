// Written from its implementers (Prilarix.ExControl.IExGridItem, ExGridMemoryItem): the row contract of the grid's
// in-memory rows, named as they name it (JwDataGrid.iRow).
namespace Prilarix.Control
{
    public partial class JwDataGrid
    {
        /// <summary>
        /// 内存表格行：行键、选中、鼠标悬停
        /// </summary>
        public interface iRow
        {
            string GetKey();

            bool ProSelected { get; set; }

            bool ProRowIsMouseOver { get; set; }
        }
    }
}
