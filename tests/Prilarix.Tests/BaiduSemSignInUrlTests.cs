using System;
using System.Collections.Generic;
using System.IO;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Baidu SEM editor (028 over 027): the keyword URL edit, followed from 028 ModuleURLXLEdit → UrlEditManager.UrlEdit
    /// (keywords) into 027 BKeyword.UrlEdit per chosen account, on the account's local store of BaiduSemEditorBllTests
    /// (it answers reads with the rows given and keeps what is written). The sign-in (MainWindow → V4 Login.EllaNixShow)
    /// has no test here: its only step below the dialog is 063 Logon.Login, tested in EllanixTests.
    /// </summary>
    public class BaiduSemSignInUrlTests : IDisposable
    {
        private readonly GetSettingEvent setting = Config.DefaultSetting;
        private readonly IOperation server = Operation.Server;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "bsem-url-" + Guid.NewGuid().ToString("N"));
        private readonly BaiduSemEditorBllTests.Store store;

        public BaiduSemSignInUrlTests()
        {
            Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, folder);
            store = new BaiduSemEditorBllTests.Store(server);
            Operation.Server = store;
        }

        public void Dispose()
        {
            Operation.Server = server;
            Config.DefaultSetting = setting;
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        [Fact]
        public void KeywordUrlEdit_AppendedQueryWrittenToThePcUrlOfTheChosenKeyword_TaggedAsEdited_PlanReturned()
        {
            // UrlEditManager.UrlEdit(Keyword, …) → BKeyword.UrlEdit(progress, acc, selection, URLEditModel, out plans):
            // keyword 611 of plan 311 in account 9341, its PC URL http://a.com/p appended with ?src=sem.
            var k = Sem.KeywordEditor;
            store.Header = new[] { k.KeywordId.Name, k.PlanId.Name, k.GroupId.Name, k.Tag.Name, k.LocalStatus.Name, k.RepeatTag.Name, k.Repeat.Name, k.PcDestinationUrl.Name };
            store.Rows.Add(new DataReaderValue[] { 611L, 311L, 411L, 0, "", 0, 0, "http://a.com/p" });
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9341);   // the account's store is set up first
            store.Written.Clear();
            var chosen = new GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { 9341L, new List<long> { 611L } } } };
            var url = new Prilarix.ExControl.URLEditModel { URLOpt = Prilarix.ExControl.EURLEditOpt.Append, Str = "?src=sem", Columns = new List<SqlColumn> { k.PcDestinationUrl } };

            BKeyword.UrlEdit(null, 9341, chosen, url, out List<long> plans);

            Assert.Equal(new[] { 311L }, plans);
            // The keyword's row: the new URL, tagged as edited (it was not a local add), by its id.
            int upd = (int)Prilarix.Editor.BaiduSEM.ETagType.Update;
            Assert.True(store.Written.Exists(s => s.Contains("KeywordEditor") && s.Contains("PcDestinationUrl='http://a.com/p?src=sem'") && s.Contains("Tag=" + upd) && s.Contains("611")),
                string.Join(Environment.NewLine, store.Written));
        }
    }
}
