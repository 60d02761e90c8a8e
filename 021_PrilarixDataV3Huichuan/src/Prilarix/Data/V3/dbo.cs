/*
 * Gives the partial dbo class a static shortcut to HuiChuan.DataBase.
 */
namespace Prilarix.Data.V3
{

    public partial class dbo
    {
        /// <summary>
        /// Each read fetches HuiChuan.DataBase again, so nothing is cached here.
        /// </summary>
        public static HuiChuan HuiChuan => HuiChuan.DataBase;

        public dbo() { }
    }
}
