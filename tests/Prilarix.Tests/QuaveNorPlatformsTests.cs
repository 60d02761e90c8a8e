using System.IO;
using System.Linq;
using System.Text;
using QuaveNor.Lanmenia;
using QuaveNor.Model;
using Xunit;
using ApiAdConvertType = QuaveNor.Lanmenia.Api.AdConvertService.AdConvertType;

namespace Prilarix.Tests
{
    /// <summary>
    /// Jobs of part 008's platform folders (Toutiao, Kuaishou, Lanmenia, ...) that run without WPF:
    /// adapters between a platform's answer or request and the local models, and the readers they rest on.
    /// </summary>
    public class QuaveNorPlatformsTests
    {
        // Download side: the conversion goals the platform lists become local AdConvertInfo models;
        // the platform's "MOBILE"/"IOS" become 0/1 and any other name 2.
        [Fact]
        public void AdConvert_PlatformAnswerBecomesLocalModels()
        {
            var answer = new[]
            {
                new ApiAdConvertType { index = 1, id = 11, name = "android", platform = "MOBILE", appId = 7, packageName = "a.b", trackMode = 4, deepConvertType = 3 },
                new ApiAdConvertType { index = 2, id = 12, name = "ios", platform = "IOS" },
                new ApiAdConvertType { index = 3, id = 13, platform = "ios" },
                new ApiAdConvertType { index = 4, id = 14 },
            };

            var infos = AdapterAdConvert.ToAdConvertType(answer);

            Assert.Equal(new int?[] { 0, 1, 2, null }, infos.Select(a => a.Platform).ToArray());
            Assert.Equal(11, infos[0].Id);
            Assert.Equal("android", infos[0].Name);
            Assert.Equal("a.b", infos[0].PackageName);
            Assert.Equal(ETrackMode.ActiveApi, infos[0].TrackMode);
            Assert.Equal(3, infos[0].DeepConvertType);
            Assert.Null(AdapterAdConvert.ToAdConvertType(null));
        }

        // Upload side: an edited goal becomes the request item, the platform code written back as its name.
        [Fact]
        public void AdConvert_EditBuildsThePlatformRequest()
        {
            var edits = new[]
            {
                new AdConvertEdit { Index = 1, Id = 21, Name = "n", Platform = 0, TrackMode = ETrackMode.CodeMonitoring },
                new AdConvertEdit { Index = 2, Platform = 1 },
                new AdConvertEdit { Index = 3, Platform = 9 },
                new AdConvertEdit { Index = 4 },
            };

            var request = AdapterAdConvert.GetAdConvertType(edits);

            Assert.Equal(new[] { "MOBILE", "IOS", "OTHER", null }, request.Select(a => a.platform).ToArray());
            Assert.Equal(21, request[0].id);
            Assert.Equal(1, request[0].trackMode);
            Assert.Null(request[3].trackMode);
            Assert.Null(AdapterAdConvert.GetSdkType(null));
        }

        // Toutiao's schedule_time: 48 half-hour flags a day, one day after another, both ways.
        [Fact]
        public void ToutiaoSchedule_StringAndDaysRoundTrip()
        {
            string monday = new string('1', 10) + new string('0', 38);
            string tuesday = new string('0', 47) + "1";
            var days = QuaveNor.Toutiao.Adapter.ConvertScheduleTimeStrings.ConvertScheduleTime(monday + tuesday);

            Assert.Equal(2, days.Length);
            Assert.Equal(new[] { 1, 2 }, days.Select(d => d.Week).ToArray());
            Assert.Equal(10, days[0].Hour.Sum());
            Assert.Equal(1, days[1].Hour[47]);
            Assert.Equal(monday + tuesday, QuaveNor.Toutiao.Adapter.ConvertScheduleTimeStrings.ToScheduleTimeString(days));
        }

        // A day left short of its 48 flags is not kept; null stays null both ways.
        [Fact]
        public void ToutiaoSchedule_DropsAPartialDayAndKeepsNull()
        {
            var days = QuaveNor.Toutiao.Adapter.ConvertScheduleTimeStrings.ConvertScheduleTime(new string('1', 48) + "11");
            Assert.Single(days);
            Assert.Null(QuaveNor.Toutiao.Adapter.ConvertScheduleTimeStrings.ConvertScheduleTime(null));
            Assert.Null(QuaveNor.Toutiao.Adapter.ConvertScheduleTimeStrings.ToScheduleTimeString(null));
        }

        private class ColumnIndex
        {
            public int Id = -1;
            public int Cost = -1;
        }

        // Kuaishou batch creative add: an item with a creative id sends that id (an update), an
        // item without one sends none (a new creative); the name goes out as the name.
        [Fact]
        public void KuaishouBatchCreatives_SendTheCreativeIdAsTheId()
        {
            var sent = QuaveNor.Kuaishou.AdapterIdea.ToRequest(new[]
            {
                new IdeaKsBatchEditItem { IdeaName = "idea a", IdeaId = 501 },
                new IdeaKsBatchEditItem { IdeaName = "idea b" },
            });

            Assert.Equal("idea a", sent[0].creative_name);
            Assert.Equal("501", sent[0].creative_id);
            Assert.Null(sent[1].creative_id);
        }

        // Kuaishou report files: the header row sets the column index, each row becomes one model,
        // and rows the converter turns down (null) are skipped.
        [Fact]
        public void KuaishouReportFile_RowsBecomeModelsThroughTheHeaderIndex()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "cost\tid\n1.5\t7\n0\t0\n2\t9\n", Encoding.UTF8);
                var rows = QuaveNor.Kuaishou.IO.CsvFileReader.ReadCsv<string, ColumnIndex>(file,
                    (header, i, index) => { if (header == "id") index.Id = i; else if (header == "cost") index.Cost = i; },
                    (row, values, index) => values[index.Id] == "0" ? null : values[index.Id] + ":" + values[index.Cost],
                    '\t', "utf-8").ToArray();

                Assert.Equal(new[] { "7:1.5", "9:2" }, rows);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // HuiChuan report totals: Add sums the counters, and the average play time stays an average
        // over the plays of the records added.
        [Fact]
        public void HcReportTotal_KeepsTheAveragePlayTimeAnAverage()
        {
            var total = new QuaveNor.Models.HcReportBase();
            total.Add(new QuaveNor.Models.HcReportBase { totalplay = 10, avgplaytime = 30 });
            total.Add(new QuaveNor.Models.HcReportBase { totalplay = 10, avgplaytime = 50 });

            Assert.Equal(20, total.totalplay);
            Assert.Equal(40, total.avgplaytime);
        }
    }
}
