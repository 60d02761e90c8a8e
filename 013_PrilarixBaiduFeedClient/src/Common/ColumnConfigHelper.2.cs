using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Common;
using Prilarix.ExControl;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// 列配置帮助类
    /// The default column lists ColumnConfigHelper's table names. No file holds them, so each is
    /// the plainest list its grid can show (a choice): the columns the grid's Bll offers for
    /// display, in that order, each shown, unpinned, 120 wide. Lists no screen reads are empty.
    /// They are properties, so the table in the other piece never reads a list before it is made.
    /// </summary>
    public partial class ColumnConfigHelper
    {
        static List<ExColumnConfigModel> acc2_columnconfig_p => Cols(BAccount.DisplayColumn.Keys);
        static List<ExColumnConfigModel> plan2_columnconfig_p => Cols();
        static List<ExColumnConfigModel> group2_columnconfig_p => Cols(BGroup.DisplayColumn.Keys);
        static List<ExColumnConfigModel> idea2_columnconfig_p => Cols(BIdea.DisplaySqlColumn.Keys);
        static List<ExColumnConfigModel> basic2_columnconfig_p => Cols();
        static List<ExColumnConfigModel> searchacc3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> searchplan3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> searchgroup3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> searchidea3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> searchfiliter_columnconfig_p => Cols();
        static List<ExColumnConfigModel> reportacc3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> reportplan3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> reportgroup3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> reportidea3_columnconfig_p => Cols();
        static List<ExColumnConfigModel> importoption_columnconfig_p => Cols();

        static List<ExColumnConfigModel> Cols(IEnumerable<string> names = null)
        {
            return (names ?? Enumerable.Empty<string>()).Select((n, i) => new ExColumnConfigModel
            {
                Name = n, ColumnName = n, Index = i, OriIndex = i, Width = 120, IsShow = true, IsDefaultShow = true
            }).ToList();
        }
    }

    /// <summary>
    /// The log texts ColumnConfigHelper writes (LogConst in no file); the text is a choice, as
    /// NewColumnConfigHelper words the same failure.
    /// </summary>
    internal static class LogConst
    {
        internal const string GetColumnError = "方法名：GetColumnConfig";
    }
}
