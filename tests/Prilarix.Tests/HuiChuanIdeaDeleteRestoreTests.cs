using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Xunit;
using HcTables = Prilarix.Data.V3.HuiChuan;
using T = Prilarix.HuiChuan.Model.ELocalMateriayType;

namespace Prilarix.Tests
{
    /// <summary>
    /// 033's idea screens' delete and restore (DeleteManager.DeleteIdea, RestoreManager.RestoreFeedIdea: their
    /// account's share each) with the type each screen passes, into the business class of that screen, on the
    /// account's store (the store of BaiduSemEditorBllTests: it answers the reads with the rows given and keeps
    /// the statements written).
    /// </summary>
    public class HuiChuanIdeaDeleteRestoreTests : StoreTests
    {
        // Each screen's type and the editor table of the business class its delete and restore must reach:
        // Idea_BigPicControl, Idea_SmallPicControl, Idea_VerPicControl, Idea_ThreePicControl, Idea_HorVideoControl,
        // Idea_VerVideoControl, Idea_TopViewVerVideoControl, ProceduralIdeaControl.
        private static readonly (T type, Table editor)[] Screens =
        {
            (T.HuiChuan, HcTables.IdeaBigPicEditor), (T.智能修饰先导图, HcTables.IdeaSmallPicEditor),
            (T.Feed垂直图, HcTables.IdeaVerPicEditor), (T.ThreePicIdea, HcTables.IdeaThreePicEditor),
            (T.Idea_HorizonalVideo, HcTables.IdeaHorVideoEditor), (T.创意视频, HcTables.IdeaVerVideoEditor),
            (T.竖版视频创意, HcTables.IdeaTopViewVerVideoEditor), (T.ProceduralIdea, HcTables.ProceduralIdeaEditor),
        };

        // Idea 901 (of plan 901 for the procedural one), added here and not yet uploaded (tag Add).
        private void AddedIdea(long account)
        {
            // The big-picture editor names its columns apart (IdeaId_, EditorTag_ ...): the row carries both names.
            var e = HcTables.IdeaSmallPicEditor;
            var b = HcTables.IdeaBigPicEditor;
            int add = (int)Prilarix.HuiChuan.ETagType.Add;
            store.Header = new[] { e.IdeaId.Name, e.EditorTag.Name, e.CommonEditorTag.Name, HcTables.IdeaList.PlanId.Name, e.LocalStatus.Name, e.RepeatTag.Name,
                b.IdeaId.Name, b.EditorTag.Name, b.LocalStatus.Name, b.RepeatTag.Name };
            store.Rows.Add(new DataReaderValue[] { 901L, add, 0, 901L, "", "", 901L, add, "", "" });
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(account);
        }

        [Fact]
        public void IdeaScreensDelete_EachScreensType_RemovesTheAddedIdeaFromItsOwnEditorTable()
        {
            AddedIdea(8831);
            foreach (var (type, editor) in Screens)
            {
                store.Written.Clear();
                DeleteManager.PerAccount.DeleteIdea(8831, new List<long> { 901 }, new Prilarix.Common.Progress("删除创意"), type);

                // The idea is removed from the editor table of the screen's business class (a type that reaches no
                // case writes nothing).
                Assert.Contains(store.Written, s => s.Contains(editor.GetTableName()));
            }
        }

        [Fact]
        public void IdeaScreensRestore_EachScreensType_DropsTheAddedIdeaFromItsOwnEditorTable()
        {
            AddedIdea(8832);
            foreach (var (type, editor) in Screens)
            {
                store.Written.Clear();
                RestoreManager.RestoreFeedIdea(8832, new List<long> { 901 }, new Prilarix.Common.Progress("批量还原"), type);

                // An idea added here has no server copy to go back to: it is dropped from its screen's editor table.
                Assert.Contains(store.Written, s => s.Contains(editor.GetTableName()));
            }
        }
    }
}
