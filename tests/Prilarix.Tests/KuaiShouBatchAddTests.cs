using Prilarix.Common;
using Prilarix.KuaiShou.Client.Controls;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using Xunit;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Tests
{
    /// <summary>
    /// The KuaiShou client's (036) batch add: BatchAddPreviewItem.Publish turns each preview row into the
    /// group it sends with Group.Add (BatchAddPreviewItemGridData.PreGetGroupData).
    /// </summary>
    public class KuaiShouBatchAddTests
    {
        [Fact]
        public void PreviewRowGivesTheGroupWithTheLinkedAppsGoalAndDeepConversionOnlyForAKeyOtherThanZero()
        {
            var row = new BatchAddPreviewItemGridData
            {
                AccData = new AccItem { Aid = "11" },
                GroupName = "g1",
                StrategyData = new BatchAddStrategyPopupData { Bid = 1.5, BidType = 2, DayBudget = 100 },
                GroupLinkApp = new GroupLinkAppData
                {
                    AppId = 7,
                    OcpxActionTypeData = new MOcpxActionType
                    {
                        OcpxActionType = EOcpxActionType.Active,
                        CpaBid = 30,
                        DeepConversionType = new KeyValueItem("0", "无"),
                        DeepConversionBid = 9,
                    },
                },
                IdeaData = new BatchAddIdeaData { Scene = new[] { 1 }, UnitType = EUnitType.Custom },
                TargetData = new BatchAddTargetPopupData { Target = new QuaveNor.Feed.Kuaishou.Model.Target(), IsAutoTarget = true },
            };

            GroupEdit group = row.PreGetGroupData(5);

            Assert.Equal(11L, group.AccountId);
            Assert.Equal(5L, group.PlanId);
            Assert.Equal("g1", group.GroupName);
            Assert.Equal(1.5, group.Bid);
            Assert.Equal(30, group.CpaBid);
            Assert.Equal((int)EOcpxActionType.Active, group.OcpxActionType);
            Assert.Equal(7L, group.AppId);
            Assert.Equal(100, group.DayBudget);
            Assert.Null(group.DeepConversionType);
            Assert.Null(group.DeepConversionBid);

            row.GroupLinkApp.OcpxActionTypeData.DeepConversionType = new KeyValueItem("3", "付费");
            group = row.PreGetGroupData(5);

            Assert.Equal(3, group.DeepConversionType);
            Assert.Equal(9, group.DeepConversionBid);
        }

        // The batch add's targeting rows are copies (BatchAddTargetPopupData.GetCopy, through
        // Target.GetCopy): an edit of a copy's behaviour keyword, label or scene leaves the source alone.
        [Fact]
        public void TargetCopy_BehaviourEditsLeaveTheSourceTargetAlone()
        {
            var behavior = new QuaveNor.Feed.Kuaishou.Model.Behavior
            {
                Keyword = new[] { new QuaveNor.Feed.Kuaishou.Model.Keyword { Id = 1, Name = "game" } },
                Label = new[] { "a" },
                SceneType = new[] { 1 },
            };
            var target = new QuaveNor.Feed.Kuaishou.Model.Target { BehaviorInterest = new QuaveNor.Feed.Kuaishou.Model.BehaviorInterest { Behavior = behavior } };
            var source = new BatchAddTargetPopupData { Target = target };

            var copy = source.GetCopy().Target.BehaviorInterest.Behavior;
            copy.Keyword[0] = new QuaveNor.Feed.Kuaishou.Model.Keyword { Id = 2, Name = "other" };
            copy.Label[0] = "b";
            copy.SceneType[0] = 2;

            Assert.Equal(1L, behavior.Keyword[0].Id);
            Assert.Equal("a", behavior.Label[0]);
            Assert.Equal(1, behavior.SceneType[0]);
        }

        [Fact]
        public void CreativeListEdit_ShowsCopies_WhoseDescriptionChangesLeaveTheSourceCreativeAlone()
        {
            // BatchAddPreviewItem.BatchUpdateIdeas hands the creative dialog copies (IdeaGridItem.Copy) of the
            // preview's creatives, a video creative among them.
            var source = new IdeaGridItem
            {
                IdeaContent = new MIdeaContentValue { VideoUri = new QuaveNor.MyUriEx("http://v.example/1.mp4"), VideoId = "9" },
                VDescription = "old",
            };

            IdeaGridItem copy = source.Copy();
            copy.VDescription = "new";

            Assert.Equal("old", source.VDescription);
            Assert.Equal("new", copy.VDescription);
            Assert.Equal("9", copy.IdeaContent.VideoId);
            Assert.Equal(source.GetKey(), copy.GetKey());
        }
    }
}
