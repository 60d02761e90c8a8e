using System;
using QuaveNor.Kuaishou;
using QuaveNor.Model;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 008 Kuaishou report download: a row of a programmatic-creative report file becomes an
    /// AdvIdeaKsReport through AdapterAdvIdeaReportFile, as the download builds it (row, header index).
    /// </summary>
    public class KuaishouDownloadTests
    {
        [Fact]
        public void AdvIdeaReportFileRow_BecomesTheModel_ThroughTheHeaderIndex()
        {
            var index = new AdvIdeaKsReportIndex();
            index.FieldCreativeId = 0;
            index.FieldCreativeName = 1;
            index.FieldGroupId = 2;
            index.FieldDate = 3;
            index.show = 4;
            index.click = 5;
            index.cost = 6;
            index.FieldConv = 7;
            var row = new[] { "9001", "idea a", "77", "2026-12-01", "120", "--", "3.5", "2" };

            var model = new AdapterAdvIdeaReportFile(row, index) { Plat = 1, AccountId = 5, Device = 0 }.ToModel();

            Assert.Equal(9001L, model.IdeaId);
            Assert.Equal("idea a", model.IdeaName);
            Assert.Equal(77L, model.GroupId);
            Assert.Equal(new DateTime(2026, 12, 1), model.Date.Date);
            Assert.Equal(120, model.Display);
            Assert.Equal(120, model.Show);
            Assert.Equal(0, model.Click);          // "--" reads as blank
            Assert.Equal(3.5, model.Cost);
            Assert.Equal(2, model.Conv);
            Assert.Equal(0, model.Like);           // a column the file lacks (-1) reads as 0
        }
    }
}
