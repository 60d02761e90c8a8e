using System;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// 皇冠常用词业务逻辑类。
    /// </summary>
    public partial class BCrownCommonKey
    {
        private static void CreateParametersCommon(Column column, Object colValue, ParameterArray parameterArray)
        {
            // Column names are compared in lower case on both sides, so a column matches whatever
            // casing its Name carries.
            string name = column.Name.ToLower();

            // This list must stay in step with the columns read back in CreateMCrownCommonKey. A
            // text column added there but not here is never written, because a name matching no
            // branch adds no parameter at all.
            if (name == Sem.CrownCommonKeyEditor.Row1Name.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_1Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_1Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_2Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_2Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_3Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_3Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_4Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_4Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_5Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_5Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_6Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_6Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_7Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_7Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_8Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row1_8Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2Name.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_1Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_1Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_2Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_2Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_3Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_3Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_4Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_4Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_5Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_5Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_6Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_6Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_7Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_7Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_8Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row2_8Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3Name.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_1Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_1Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_2Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_2Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_3Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_3Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_4Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_4Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_5Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_5Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_6Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_6Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_7Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_7Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_8Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row3_8Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4Name.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_1Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_1Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_2Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_2Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_3Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_3Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_4Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_4Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_5Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_5Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_6Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_6Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_7Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_7Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_8Text.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.Row4_8Url.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.PicUrl.Name.ToLower() ||
                name == Sem.CrownCommonKeyEditor.PicOnlineUrl.Name.ToLower())
            {
                // Every matched column is stored as its ToString() text. colValue must not be null
                // here, since calling ToString on null throws a NullReferenceException.
                String v = colValue.ToString();
                parameterArray.Add(column, v, true);
            }
            else if (name == totalLine.Name.ToLower())
            {
                // totalLine is converted to int through MyConvert.ToInt with 0 as its second
                // argument before it is stored.
                int v = MyConvert.ToInt(colValue, 0);
                parameterArray.Add(column, v, true);
            }
            else if (name == rowNumber.Name.ToLower())
            {
                // rowNumber is converted in the same way as totalLine.
                int v = MyConvert.ToInt(colValue, 0);
                parameterArray.Add(column, v, true);
            }
            else if (name == data.Name.ToLower())
            {
                // The data column is stored as JSON text with null members left out, and an empty
                // string is passed as the method's second argument.
                String v = MyJson.SerializeObjectIgnoreNull(colValue, "");
                parameterArray.Add(column, v, true);
            }
        }

        /// <summary>
        /// 根据指定参数返回皇冠常用词数据表的Parameters列表。
        /// </summary>
        /// <param name="column">数据表列对象</param>
        /// <param name="colValue">列值</param>
        /// <param name="accountId">帐户编号</param>
        /// <param name="localStatus">本地状态</param>
        /// <param name="status">推广状态</param>
        /// <returns>返回Parameters类实例</returns>
        private static Parameters CreateParameters(Column column, Object colValue, int accountId,
            String localStatus = null, int? status = null)
        {
            // Each call builds a fresh parameter list, so parameters from one column never carry
            // over to the next.
            ParameterArray parameterArray = new ParameterArray();

            // Column-specific parameters are added first. Tag, Status and LocalStatus are then
            // added for every call, whether or not the column matched a branch.
            CreateParametersCommon(column, colValue, parameterArray);

            // The account number is narrowed to short without a checked context, so values above
            // 32767 wrap. For example, 40000 is stored as -25536.
            parameterArray.Add(Sem.CrownCommonKeyEditor.Tag, (short)accountId, false);

            if (status != null)
                parameterArray.Add(Sem.CrownCommonKeyEditor.Status, status.Value, false);

            // LocalStatus is always added, even when localStatus is null. Status is added only
            // when a value is passed.
            parameterArray.Add(Sem.CrownCommonKeyEditor.LocalStatus, localStatus, false);

            // The collected parameters are returned through ParameterArray's cast to Parameters.
            return (Parameters)parameterArray;
        }

        /// <summary>
        /// 从数据读取器中创建皇冠常用词数据类实例。
        /// </summary>
        /// <param name="dataReaderItem">数据读取器数据项</param>
        /// <param name="column">数据表列对象</param>
        /// <param name="prefix">列名前缀</param>
        /// <returns>返回皇冠常用词数据类实例</returns>
        private static MCrownCommonKey CreateMCrownCommonKey(DataReaderItem dataReaderItem, Column column, String prefix = "")
        {
            // This object is built only from the current reader item and does not depend on any
            // other row.
            MCrownCommonKey crownCommonKey = new MCrownCommonKey();
            //加载皇冠常用词数据
            crownCommonKey.crownCommonKeyRowList = new CrownCommonKeyRowInfo[4];
            CrownCommonKeyRowInfo row1 = new CrownCommonKeyRowInfo();
            // Each value goes through an explicit string cast. If the reader item yields DBNull
            // for an empty column, the cast throws InvalidCastException, so every row column is
            // expected to hold a string or null.
            row1.title = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1Name];
            row1.col1Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_1Text];
            row1.col1Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_1Url];

            row1.col2Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_2Text];
            row1.col2Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_2Url];

            row1.col3Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_3Text];
            row1.col3Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_3Url];

            row1.col4Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_4Text];
            row1.col4Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_4Url];

            row1.col5Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_5Text];
            row1.col5Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_5Url];

            row1.col6Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_6Text];
            row1.col6Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_6Url];

            row1.col7Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_7Text];
            row1.col7Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_7Url];

            row1.col8Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_8Text];
            row1.col8Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row1_8Url];

            // Row 1 takes slot 0. The slot order follows the Row1 to Row4 column groups, not any
            // value stored in the row.
            crownCommonKey.crownCommonKeyRowList[0] = row1;

            CrownCommonKeyRowInfo row2 = new CrownCommonKeyRowInfo();
            row2.title = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2Name];
            row2.col1Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_1Text];
            row2.col1Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_1Url];

            row2.col2Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_2Text];
            row2.col2Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_2Url];

            row2.col3Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_3Text];
            row2.col3Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_3Url];

            row2.col4Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_4Text];
            row2.col4Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_4Url];

            row2.col5Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_5Text];
            row2.col5Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_5Url];

            row2.col6Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_6Text];
            row2.col6Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_6Url];

            row2.col7Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_7Text];
            row2.col7Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_7Url];

            row2.col8Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_8Text];
            row2.col8Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row2_8Url];

            crownCommonKey.crownCommonKeyRowList[1] = row2;
            
            CrownCommonKeyRowInfo row3 = new CrownCommonKeyRowInfo();
            row3.title = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3Name];
            row3.col1Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_1Text];
            row3.col1Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_1Url];

            row3.col2Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_2Text];
            row3.col2Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_2Url];

            row3.col3Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_3Text];
            row3.col3Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_3Url];

            row3.col4Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_4Text];
            row3.col4Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_4Url];

            row3.col5Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_5Text];
            row3.col5Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_5Url];

            row3.col6Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_6Text];
            row3.col6Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_6Url];

            row3.col7Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_7Text];
            row3.col7Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_7Url];

            row3.col8Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_8Text];
            row3.col8Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row3_8Url];

            crownCommonKey.crownCommonKeyRowList[2] = row3;

            CrownCommonKeyRowInfo row4 = new CrownCommonKeyRowInfo();
            row4.title = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4Name];
            row4.col1Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_1Text];
            row4.col1Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_1Url];

            row4.col2Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_2Text];
            row4.col2Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_2Url];

            row4.col3Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_3Text];
            row4.col3Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_3Url];

            row4.col4Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_4Text];
            row4.col4Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_4Url];

            row4.col5Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_5Text];
            row4.col5Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_5Url];

            row4.col6Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_6Text];
            row4.col6Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_6Url];

            row4.col7Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_7Text];
            row4.col7Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_7Url];

            row4.col8Name = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_8Text];
            row4.col8Url = (string)dataReaderItem[Sem.CrownCommonKeyEditor.Row4_8Url];

            crownCommonKey.crownCommonKeyRowList[3] = row4;

            // The online URL column fills picUploadUrl and the plain URL column fills picVisitUrl.
            // Keep this pairing when editing either side, or the two image links swap on reload.
            crownCommonKey.picUploadUrl = (string)dataReaderItem[Sem.CrownCommonKeyEditor.PicOnlineUrl];
            crownCommonKey.picVisitUrl = (string)dataReaderItem[Sem.CrownCommonKeyEditor.PicUrl];
            // General fields are filled after the row and image data, using the same prefix the
            // caller passed for column lookups.
            CreateMObjectGeneral(crownCommonKey, column, prefix);

            return crownCommonKey;
        }
    }
}
