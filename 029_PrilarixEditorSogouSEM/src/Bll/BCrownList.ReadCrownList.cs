/*
 * Turns one data row into a crown list model laid out as a fixed six-by-six grid of name and link
 * cells. ReadCrownList fills every grid cell directly from the row's fields, reading seventy-two
 * values in all. It then hands the filled model, together with the caller's column and extra
 * information, to SetCrownListRowValue before returning it, so that call sees all thirty-six cells
 * already populated.
 */
#region Imports
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Model;
#endregion
namespace Prilarix.Editor.SogouSEM.Bll {
	/// <summary>
	/// 冠军榜列表 业务逻辑类
	/// </summary>
    public partial class BCrownList {
        /// <summary>
        /// 从数据行读取冠军榜列表
        /// </summary>
        private static MCrownList ReadCrownList(DataReaderItem item, Column column, string extraInfo = "") {
            // The array is created with exactly six slots, and each slot is assigned below. If the
            // row count changes, the array size, the six assignment blocks and the CrownListEditor
            // field names must change together; otherwise a slot stays null or an index falls
            // outside the array.
            MCrownList model = new MCrownList() { crownListRowList = new CrownListRowInfo[6] };

            // Each slot index is one less than the row number in the field names, and colN pairs
            // with the RowX_N fields. So slot 0 reads the Row1_ fields, and col3Url here comes
            // from Row1_3Url. Each explicit string cast expects the stored value to be a string or
            // null.
            model.crownListRowList[0] = new CrownListRowInfo {
                col1Name = (string)item[CrownListEditor.Row1_1Text],
                col1Url = (string)item[CrownListEditor.Row1_1Url],
                col2Name = (string)item[CrownListEditor.Row1_2Text],
                col2Url = (string)item[CrownListEditor.Row1_2Url],
                col3Name = (string)item[CrownListEditor.Row1_3Text],
                col3Url = (string)item[CrownListEditor.Row1_3Url],
                col4Name = (string)item[CrownListEditor.Row1_4Text],
                col4Url = (string)item[CrownListEditor.Row1_4Url],
                col5Name = (string)item[CrownListEditor.Row1_5Text],
                col5Url = (string)item[CrownListEditor.Row1_5Url],
                col6Name = (string)item[CrownListEditor.Row1_6Text],
                col6Url = (string)item[CrownListEditor.Row1_6Url]
            };

            // Slot 1 takes row 2 and follows the same column order as slot 0, with each Name read
            // from a Text field and each Url from the matching Url field.
            model.crownListRowList[1] = new CrownListRowInfo {
                col1Name = (string)item[CrownListEditor.Row2_1Text],
                col1Url = (string)item[CrownListEditor.Row2_1Url],
                col2Name = (string)item[CrownListEditor.Row2_2Text],
                col2Url = (string)item[CrownListEditor.Row2_2Url],
                col3Name = (string)item[CrownListEditor.Row2_3Text],
                col3Url = (string)item[CrownListEditor.Row2_3Url],
                col4Name = (string)item[CrownListEditor.Row2_4Text],
                col4Url = (string)item[CrownListEditor.Row2_4Url],
                col5Name = (string)item[CrownListEditor.Row2_5Text],
                col5Url = (string)item[CrownListEditor.Row2_5Url],
                col6Name = (string)item[CrownListEditor.Row2_6Text],
                col6Url = (string)item[CrownListEditor.Row2_6Url]
            };

            // Worked mapping for this block: crownListRowList[2].col4Name is read from Row3_4Text
            // and crownListRowList[2].col4Url from Row3_4Url.
            model.crownListRowList[2] = new CrownListRowInfo {
                col1Name = (string)item[CrownListEditor.Row3_1Text],
                col1Url = (string)item[CrownListEditor.Row3_1Url],
                col2Name = (string)item[CrownListEditor.Row3_2Text],
                col2Url = (string)item[CrownListEditor.Row3_2Url],
                col3Name = (string)item[CrownListEditor.Row3_3Text],
                col3Url = (string)item[CrownListEditor.Row3_3Url],
                col4Name = (string)item[CrownListEditor.Row3_4Text],
                col4Url = (string)item[CrownListEditor.Row3_4Url],
                col5Name = (string)item[CrownListEditor.Row3_5Text],
                col5Url = (string)item[CrownListEditor.Row3_5Url],
                col6Name = (string)item[CrownListEditor.Row3_6Text],
                col6Url = (string)item[CrownListEditor.Row3_6Url]
            };

            // Slot 3 holds row 4. A new column would need a matching Row4_N pair here and in every
            // other block, so that all rows keep the same shape.
            model.crownListRowList[3] = new CrownListRowInfo {
                col1Name = (string)item[CrownListEditor.Row4_1Text],
                col1Url = (string)item[CrownListEditor.Row4_1Url],
                col2Name = (string)item[CrownListEditor.Row4_2Text],
                col2Url = (string)item[CrownListEditor.Row4_2Url],
                col3Name = (string)item[CrownListEditor.Row4_3Text],
                col3Url = (string)item[CrownListEditor.Row4_3Url],
                col4Name = (string)item[CrownListEditor.Row4_4Text],
                col4Url = (string)item[CrownListEditor.Row4_4Url],
                col5Name = (string)item[CrownListEditor.Row4_5Text],
                col5Url = (string)item[CrownListEditor.Row4_5Url],
                col6Name = (string)item[CrownListEditor.Row4_6Text],
                col6Url = (string)item[CrownListEditor.Row4_6Url]
            };

            // Slot 4 holds row 5, again with six Text and Url pairs in column order.
            model.crownListRowList[4] = new CrownListRowInfo {
                col1Name = (string)item[CrownListEditor.Row5_1Text],
                col1Url = (string)item[CrownListEditor.Row5_1Url],
                col2Name = (string)item[CrownListEditor.Row5_2Text],
                col2Url = (string)item[CrownListEditor.Row5_2Url],
                col3Name = (string)item[CrownListEditor.Row5_3Text],
                col3Url = (string)item[CrownListEditor.Row5_3Url],
                col4Name = (string)item[CrownListEditor.Row5_4Text],
                col4Url = (string)item[CrownListEditor.Row5_4Url],
                col5Name = (string)item[CrownListEditor.Row5_5Text],
                col5Url = (string)item[CrownListEditor.Row5_5Url],
                col6Name = (string)item[CrownListEditor.Row5_6Text],
                col6Url = (string)item[CrownListEditor.Row5_6Url]
            };

            // Index 5 is the last slot the array allows and holds row 6. A seventh row would need
            // both a larger array and a new block like this one.
            model.crownListRowList[5] = new CrownListRowInfo {
                col1Name = (string)item[CrownListEditor.Row6_1Text],
                col1Url = (string)item[CrownListEditor.Row6_1Url],
                col2Name = (string)item[CrownListEditor.Row6_2Text],
                col2Url = (string)item[CrownListEditor.Row6_2Url],
                col3Name = (string)item[CrownListEditor.Row6_3Text],
                col3Url = (string)item[CrownListEditor.Row6_3Url],
                col4Name = (string)item[CrownListEditor.Row6_4Text],
                col4Url = (string)item[CrownListEditor.Row6_4Url],
                col5Name = (string)item[CrownListEditor.Row6_5Text],
                col5Url = (string)item[CrownListEditor.Row6_5Url],
                col6Name = (string)item[CrownListEditor.Row6_6Text],
                col6Url = (string)item[CrownListEditor.Row6_6Url]
            };

            // This runs only after all six slots are assigned, so it receives a complete grid. The
            // column and extraInfo arguments pass through unchanged, and extraInfo is either the
            // caller's value or the parameter default when the caller omits it.
            SetCrownListRowValue(model, column, extraInfo);
            return model;
        }
    }
}
