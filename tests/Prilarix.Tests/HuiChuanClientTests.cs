using System.Collections.Generic;
using System.Linq;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Controls.Template;
using Xunit;
using HcIResult = Prilarix.HuiChuan.Client.Controls.IResult;
using HcResult = Prilarix.LanmeNia.Client.Controls.Result;
using HcResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.Tests
{
    public class HuiChuanClientTests
    {
        // The template lists drop repeated rows by key: the first row of each key stays, in order.
        [Fact]
        public void DistinctBy_KeepsTheFirstRowOfEachKeyInOrder()
        {
            var rows = new[] { "a1", "b1", "a2", "c1", "b2" };

            var kept = DistinctHelper.DistinctBy(rows, r => r[0]).ToArray();

            Assert.Equal(new[] { "a1", "b1", "c1" }, kept);
        }

        // A popup that fails hands its message to the popup base through IResult (State and Fails),
        // which shows it and keeps the popup open; code 0 when none is given.
        [Fact]
        public void PopupResultFail_ReachesThePopupBaseAsAFailedIResult()
        {
            HcIResult result = HcResult.Fail("操作失败");

            Assert.Equal(HcResultState.Fail, result.State);
            var fail = Assert.Single(result.Fails);
            Assert.Equal("操作失败", fail.Message);
            Assert.Equal(0, fail.Code);
        }

        // A copy-grid row edited with no edit callback is left without a target; it still keys
        // (field, source id, an empty target id) and goes into the dialog's row set.
        [Fact]
        public void CopyRowLeftWithoutTarget_KeepsItsKeyInTheRowSet()
        {
            var row = new NewCopyDataItem
            {
                Filed = ENewCopyField.Plan,
                SourceValue = new NewCopyTextValue { Value = "计划", MaterialId = 11 },
                TargetValue = new NewCopyTextValue { Value = "计划", MaterialId = 22 },
            };

            row.Edit();
            var rows = new HashSet<NewCopyDataItem> { row };

            Assert.Null(row.TargetValue);
            Assert.Equal("200001-11-", row.Key);
            Assert.Contains(row, rows);
        }

        // The link boxes (objective editor, plan create and edit, batch add) take a link only when
        // StringHelper.IsHttpHeader knows its scheme; the conversion list matches a link without it.
        [Fact]
        public void LinkCheck_TakesOrdinaryWebLinks_AndTheConversionMatchDropsOnlyTheScheme()
        {
            Assert.True(Prilarix.HuiChuan.Client.StringHelper.IsHttpHeader("https://www.example.com/a"));
            Assert.True(Prilarix.HuiChuan.Client.StringHelper.IsHttpHeader("http://www.example.com/a"));
            Assert.False(Prilarix.HuiChuan.Client.StringHelper.IsHttpHeader("www.example.com/a"));
            Assert.Equal("www.example.com/a", Prilarix.HuiChuan.Client.StringHelper.RemoveHttpHeader("https://www.example.com/a"));
        }

        // The shell asks whether a HuiChuan account is busy before it switches it: one with no
        // running download or upload in the client's pools is answered not busy.
        [Fact]
        public void AccIsBusy_AnAccountWithNoRunningDownloadOrUpload_IsAnsweredNotBusy()
        {
            var answer = Prilarix.HuiChuan.Client.Common.ClientShell.ShellActiveMessage.OnArccIsBusy(
                new Prilarix.IPC.IpcReqHead(), new Prilarix.IPC.ReqAccIsBusy { Platform = (int)Prilarix.Common.EPlatform.Xiaolu, AccID = 81 });

            Assert.False(answer.Body.Busy);
        }

        // A batch-add strategy row whose bid type skips the first stage shows its optimised bid;
        // one with only a first-stage bid set shows just the unit instead of failing.
        [Fact]
        public void BatchAddStrategyRow_SkippingTheFirstStageWithNoOptimisedBid_ShowsOnlyTheUnit()
        {
            var row = new BatchAddRuleStrategyGridItem
            {
                ChargeType = QuaveNor.Feed.Lanmenia.EChargeType.CHARGETYPE_CPC,
                BidType = new QuaveNor.Feed.Lanmenia.Model.BidType { SkipFirstStage = 1, Bid = 1.5 },
            };

            Assert.Equal("元/点击", row.VPrice);
        }
    }
}
