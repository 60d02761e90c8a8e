using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using EShowMode = Prilarix.HuiChuan.Common.EShowMode;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMIdea.cs (out): the selection and cell text BSEMIdea.Validation uses. Mended: the pause text
    // through CommonTypeManager.GetPauseDesc (as BSEMSeniorPanorama's copy does), EShowMode named plainly (the HuiChuan one).
    public partial class BSEMIdea
    {
        private static SqlColumn[] ColumnArray;

        /// <summary>
        /// Four columns are written as descriptions rather than raw values. IconMode and IdeaStyle
        /// are cast from integers, with 0 used when the value does not convert.
        /// </summary>
        private static string FormatColumnValue(SqlColumn c, DataReaderItem drItem)
        {
            // The name checks are exact and case-sensitive.
            if (c.Name == "PauseMode")
            {
                return QuaveNor.CommonTypeManager.GetPauseDesc(drItem[c.Name].Value);
            }

            if (c.Name == "IconMode")
            {
                return ((EShowMode)MyConvert.ToInt(drItem[c.Name], 0)).ToDesc();
            }

            if (c.Name == "IdeaStyle")
            {
                return ((EIdeaStyle)MyConvert.ToInt(drItem[c.Name], 0)).ToDesc();
            }

            if (c.Name == "Tag")
            {
                return ((ETagType)MyConvert.ToInt(drItem[c.Name], 0)).ToDesc();
            }

            // Any other column is written as its raw value. A column missing from the row would
            // throw here and end the copy through the caller's catch.
            return drItem[c.Name].ToString();
        }
    }
}
