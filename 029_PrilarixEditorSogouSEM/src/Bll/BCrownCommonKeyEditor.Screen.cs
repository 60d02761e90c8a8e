// GetJoinSelectCommand and GetEditorInsertParameter moved word for word from BCrownCommonKeyEditor.cs, which
// stays out (its tag-table commands); BCrownCommonKey.TransferProperty's transfers and the crown screens' pieces call them.
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using System.Collections.Generic;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownCommonKeyEditor
    {
        /// <summary> The tag a new crown common word starts with (the add tag). </summary>
        private enum ETag
        {
            Adding = ETagType.Add,
        }

        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {
            var sc = CrownCommonKeyEditor.Select(aColumns.ToArray());
            // Only ads that also have a row in AdvancedStylesList with the same id are returned.
            sc.InnerJoin(AdvancedStylesList, new ColumnPair(CrownCommonKeyEditor.Id, AdvancedStylesList.Id));
            return sc;
        }

        /// <summary>
        /// 插入编辑器
        /// </summary>
        /// <param name="item"></param>
        /// <param name="aId"></param>
        /// <param name="_local"></param>
        /// <param name="imageLocalPath"></param>
        /// <returns></returns>
        public static Parameter[] GetEditorInsertParameter(DataReaderItem item, long aId, string _local = "", string imageLocalPath = null)
        {
            // A new ad row always starts as Tag Adding and status NoOpen. The pause flag, repeat
            // fields and all four rows of texts and links are copied from the source item.
            return new Parameter[]
            {
                CrownCommonKeyEditor.Id == aId,
                CrownCommonKeyEditor.Pause == (string)item[CrownCommonKeyEditor.Pause],
                CrownCommonKeyEditor.Status ==  ECrownStatus.NoOpen,
                CrownCommonKeyEditor.Tag == ETag.Adding,
                CrownCommonKeyEditor.LocalStatus == _local,
                CrownCommonKeyEditor.RepeatStatus == (string)item[CrownCommonKeyEditor.RepeatStatus],
                CrownCommonKeyEditor.Repeat == (string)item[CrownCommonKeyEditor.Repeat],
                CrownCommonKeyEditor.PicOnlineUrl == (imageLocalPath == null ? (string)item[CrownCommonKeyEditor.PicOnlineUrl] : imageLocalPath),
                CrownCommonKeyEditor.PicUrl == (string)item[CrownCommonKeyEditor.PicUrl],
                CrownCommonKeyEditor.Row1Name == (string)item[CrownCommonKeyEditor.Row1Name],
                CrownCommonKeyEditor.Row1_1Text == (string)item[CrownCommonKeyEditor.Row1_1Text],
                CrownCommonKeyEditor.Row1_1Url == (string)item[CrownCommonKeyEditor.Row1_1Url],
                CrownCommonKeyEditor.Row1_2Text == (string)item[CrownCommonKeyEditor.Row1_2Text],
                CrownCommonKeyEditor.Row1_2Url == (string)item[CrownCommonKeyEditor.Row1_2Url],
                CrownCommonKeyEditor.Row1_3Text == (string)item[CrownCommonKeyEditor.Row1_3Text],
                CrownCommonKeyEditor.Row1_3Url == (string)item[CrownCommonKeyEditor.Row1_3Url],
                CrownCommonKeyEditor.Row1_4Text == (string)item[CrownCommonKeyEditor.Row1_4Text],
                CrownCommonKeyEditor.Row1_4Url == (string)item[CrownCommonKeyEditor.Row1_4Url],
                CrownCommonKeyEditor.Row1_5Text == (string)item[CrownCommonKeyEditor.Row1_5Text],
                CrownCommonKeyEditor.Row1_5Url == (string)item[CrownCommonKeyEditor.Row1_5Url],
                CrownCommonKeyEditor.Row1_6Text == (string)item[CrownCommonKeyEditor.Row1_6Text],
                CrownCommonKeyEditor.Row1_6Url == (string)item[CrownCommonKeyEditor.Row1_6Url],
                CrownCommonKeyEditor.Row1_7Text == (string)item[CrownCommonKeyEditor.Row1_7Text],
                CrownCommonKeyEditor.Row1_7Url == (string)item[CrownCommonKeyEditor.Row1_7Url],
                CrownCommonKeyEditor.Row1_8Text == (string)item[CrownCommonKeyEditor.Row1_8Text],
                CrownCommonKeyEditor.Row1_8Url == (string)item[CrownCommonKeyEditor.Row1_8Url],
                CrownCommonKeyEditor.Row2Name == (string)item[CrownCommonKeyEditor.Row2Name],
                CrownCommonKeyEditor.Row2_1Text == (string)item[CrownCommonKeyEditor.Row2_1Text],
                CrownCommonKeyEditor.Row2_1Url == (string)item[CrownCommonKeyEditor.Row2_1Url],
                CrownCommonKeyEditor.Row2_2Text == (string)item[CrownCommonKeyEditor.Row2_2Text],
                CrownCommonKeyEditor.Row2_2Url == (string)item[CrownCommonKeyEditor.Row2_2Url],
                CrownCommonKeyEditor.Row2_3Text == (string)item[CrownCommonKeyEditor.Row2_3Text],
                CrownCommonKeyEditor.Row2_3Url == (string)item[CrownCommonKeyEditor.Row2_3Url],
                CrownCommonKeyEditor.Row2_4Text == (string)item[CrownCommonKeyEditor.Row2_4Text],
                CrownCommonKeyEditor.Row2_4Url == (string)item[CrownCommonKeyEditor.Row2_4Url],
                CrownCommonKeyEditor.Row2_5Text == (string)item[CrownCommonKeyEditor.Row2_5Text],
                CrownCommonKeyEditor.Row2_5Url == (string)item[CrownCommonKeyEditor.Row2_5Url],
                CrownCommonKeyEditor.Row2_6Text == (string)item[CrownCommonKeyEditor.Row2_6Text],
                CrownCommonKeyEditor.Row2_6Url == (string)item[CrownCommonKeyEditor.Row2_6Url],
                CrownCommonKeyEditor.Row2_7Text == (string)item[CrownCommonKeyEditor.Row2_7Text],
                CrownCommonKeyEditor.Row2_7Url == (string)item[CrownCommonKeyEditor.Row2_7Url],
                CrownCommonKeyEditor.Row2_8Text == (string)item[CrownCommonKeyEditor.Row2_8Text],
                CrownCommonKeyEditor.Row2_8Url == (string)item[CrownCommonKeyEditor.Row2_8Url],
                CrownCommonKeyEditor.Row3Name == (string)item[CrownCommonKeyEditor.Row3Name],
                CrownCommonKeyEditor.Row3_1Text == (string)item[CrownCommonKeyEditor.Row3_1Text],
                CrownCommonKeyEditor.Row3_1Url == (string)item[CrownCommonKeyEditor.Row3_1Url],
                CrownCommonKeyEditor.Row3_2Text == (string)item[CrownCommonKeyEditor.Row3_2Text],
                CrownCommonKeyEditor.Row3_2Url ==  (string)item[CrownCommonKeyEditor.Row3_2Url],
                CrownCommonKeyEditor.Row3_3Text == (string)item[CrownCommonKeyEditor.Row3_3Text],
                CrownCommonKeyEditor.Row3_3Url == (string)item[CrownCommonKeyEditor.Row3_3Url],
                CrownCommonKeyEditor.Row3_4Text == (string)item[CrownCommonKeyEditor.Row3_4Text],
                CrownCommonKeyEditor.Row3_4Url == (string)item[CrownCommonKeyEditor.Row3_4Url],
                CrownCommonKeyEditor.Row3_5Text == (string)item[CrownCommonKeyEditor.Row3_5Text],
                CrownCommonKeyEditor.Row3_5Url == (string)item[CrownCommonKeyEditor.Row3_5Url],
                CrownCommonKeyEditor.Row3_6Text == (string)item[CrownCommonKeyEditor.Row3_6Text],
                CrownCommonKeyEditor.Row3_6Url == (string)item[CrownCommonKeyEditor.Row3_6Url],
                CrownCommonKeyEditor.Row3_7Text == (string)item[CrownCommonKeyEditor.Row3_7Text],
                CrownCommonKeyEditor.Row3_7Url == (string)item[CrownCommonKeyEditor.Row3_7Url],
                CrownCommonKeyEditor.Row3_8Text == (string)item[CrownCommonKeyEditor.Row3_8Text],
                CrownCommonKeyEditor.Row3_8Url == (string)item[CrownCommonKeyEditor.Row3_8Url],
                CrownCommonKeyEditor.Row4Name == (string)item[CrownCommonKeyEditor.Row4Name],
                CrownCommonKeyEditor.Row4_1Text == (string)item[CrownCommonKeyEditor.Row4_1Text],
                CrownCommonKeyEditor.Row4_1Url == (string)item[CrownCommonKeyEditor.Row4_1Url],
                CrownCommonKeyEditor.Row4_2Text == (string)item[CrownCommonKeyEditor.Row4_2Text],
                CrownCommonKeyEditor.Row4_2Url == (string)item[CrownCommonKeyEditor.Row4_2Url],
                CrownCommonKeyEditor.Row4_3Text == (string)item[CrownCommonKeyEditor.Row4_3Text],
                CrownCommonKeyEditor.Row4_3Url == (string)item[CrownCommonKeyEditor.Row4_3Url],
                CrownCommonKeyEditor.Row4_4Text == (string)item[CrownCommonKeyEditor.Row4_4Text],
                CrownCommonKeyEditor.Row4_4Url == (string)item[CrownCommonKeyEditor.Row4_4Url],
                CrownCommonKeyEditor.Row4_5Text == (string)item[CrownCommonKeyEditor.Row4_5Text],
                CrownCommonKeyEditor.Row4_5Url == (string)item[CrownCommonKeyEditor.Row4_5Url],
                CrownCommonKeyEditor.Row4_6Text == (string)item[CrownCommonKeyEditor.Row4_6Text],
                CrownCommonKeyEditor.Row4_6Url == (string)item[CrownCommonKeyEditor.Row4_6Url],
                CrownCommonKeyEditor.Row4_7Text == (string)item[CrownCommonKeyEditor.Row4_7Text],
                CrownCommonKeyEditor.Row4_7Url == (string)item[CrownCommonKeyEditor.Row4_7Url],
                CrownCommonKeyEditor.Row4_8Text == (string)item[CrownCommonKeyEditor.Row4_8Text],
                CrownCommonKeyEditor.Row4_8Url == (string)item[CrownCommonKeyEditor.Row4_8Url],
            };

        }
    }
}
