using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Baidu SEM editor's screens (issue 31, 028 with 027), through the project's own classes as
    /// the screens call them.
    /// </summary>
    public class BaiduSemScreensTests
    {
        [Fact]
        public void OcpcAdd_NewPackage_ValidatedAsTheAddPopupSubmitsIt()
        {
            // OcpcAdd.GetValue fills an MOcpc from the popup and hands it to OCPCValid.ValidAddModel:
            // a named package with a bid in range passes; an empty name stops the add.
            var good = new MOcpc { AccountId = 7, TargetPackageName = "oCPC包1", OcpcBidType = 1, OcpcBid = 12.5 };
            Assert.Null(OCPCValid.ValidAddModel(good));

            var unnamed = new MOcpc { AccountId = 7, TargetPackageName = "", OcpcBidType = 1, OcpcBid = 12.5 };
            var error = OCPCValid.ValidAddModel(unnamed);
            Assert.NotNull(error);
            Assert.Equal(99910, error.ErrorCode);
            Assert.Equal(Sem.OcpcEditor.TargetPackageName.Name, error.ColumnName);
        }

        [Fact]
        public void PlanAdd_NewPlan_ValidatedAsTheAddPopupSubmitsIt()
        {
            // PlanAdd.GetValue fills an MPlan (its schedule starts as the whole week, the schedule
            // dialog's "[]") and checks it per account with PlanValid.ValidModel: a named plan with a
            // budget and a region passes; an unnamed one stops the add.
            var plan = new MPlan { PlanName = "春季推广", PlanBudget = 100, Region = "[1000]", Schedule = Prilarix.Editor.BaiduSEM.Common.DafaultValueConfig.ScheduleAll };
            Assert.Null(PlanValid.ValidModel(plan, 7));

            plan.PlanName = "  ";
            var error = PlanValid.ValidModel(plan, 7);
            Assert.NotNull(error);
            Assert.Equal(901201, error.ErrorCode);
            Assert.Equal(Sem.PlanEditor.PlanName.Name, error.ColumnName);
        }
    }
}
