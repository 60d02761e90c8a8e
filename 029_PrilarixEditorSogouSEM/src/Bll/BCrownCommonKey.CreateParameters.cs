/*
 * Builds the database parameter set for writing one column of a crown common-key record, together
 * with the account tag, an optional status and the local status. CreateParameters creates an empty
 * ParameterArray and hands it to CreateParametersCommon. CreateParametersCommon converts the
 * single column value according to which known column the name matches. CreateParameters then
 * appends the Tag, Status and LocalStatus entries and casts the array to Parameters. Nothing is
 * kept between calls; each call starts from a new array.
 */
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
        /// <summary>
        /// Adds at most one parameter for the given column, choosing the conversion by the column's
        /// lowercased name. A name that matches none of the branches leaves parameterArray
        /// unchanged, so unknown columns are silently skipped rather than rejected.
        /// </summary>
        private static void CreateParametersCommon(Column column, Object colValue, ParameterArray parameterArray)
        {
            // Both sides of every comparison below are lowercased, so a column named "PicUrl" and
            // one named "picurl" select the same branch.
            string name = column.Name.ToLower();

            // The text-like columns are the name column of rows 1 to 4, each row's eight Text/Url
            // pairs, and the two picture URL columns: 4 × 17 + 2 = 70 names, all stored as plain
            // strings.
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
                // ToString is called directly on colValue, so a null colValue throws
                // NullReferenceException here. A non-string value such as the int 5 is stored as
                // "5".
                String v = colValue.ToString();
                parameterArray.Add(column, v, true);
            }
            else if (name == totalLine.Name.ToLower())
            {
                // The value is converted with MyConvert.ToInt, passing 0 as its second argument,
                // and stored as an int rather than as the raw object.
                int v = MyConvert.ToInt(colValue, 0);
                parameterArray.Add(column, v, true);
            }
            else if (name == rowNumber.Name.ToLower())
            {
                // Handled the same way as totalLine: converted by MyConvert.ToInt with 0 as the
                // second argument and stored as an int.
                int v = MyConvert.ToInt(colValue, 0);
                parameterArray.Add(column, v, true);
            }
            else if (name == data.Name.ToLower())
            {
                // The data value is turned into a string by MyJson.SerializeObjectIgnoreNull, with
                // "" as the second argument, so an object-valued field is written to the column as
                // text.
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
            // A new array is created on each call, so parameters from one record never leak into
            // another.
            ParameterArray parameterArray = new ParameterArray();

            // The column's own parameter, if any, is added first, before the fixed Tag, Status and
            // LocalStatus entries.
            CreateParametersCommon(column, colValue, parameterArray);

            // accountId is narrowed to short before being stored as Tag. Outside -32768..32767 the
            // value wraps in an unchecked context: 40000 becomes 40000 − 65536 = −25536.
            parameterArray.Add(Sem.CrownCommonKeyEditor.Tag, (short)accountId, false);

            // Status is added only when a value is supplied. With the default null, the Status
            // parameter is left out of the set entirely rather than written as null.
            if (status != null)
                parameterArray.Add(Sem.CrownCommonKeyEditor.Status, status.Value, false);

            // Unlike Status, LocalStatus is always added, so calling without localStatus passes a
            // null value for that column.
            parameterArray.Add(Sem.CrownCommonKeyEditor.LocalStatus, localStatus, false);

            // The filled ParameterArray is returned through an explicit cast to Parameters.
            return (Parameters)parameterArray;
        }

    }
}
