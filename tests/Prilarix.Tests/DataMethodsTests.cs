using Prilarix.Data.V3;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The older data API that QuaveNor.DataMethods writes through (008): the platform databases under
    /// their older names with their underscore table names, and the index-first call shape of the
    /// Data.V3 tables (Table.Insert(dbIndex, rows).ExecuteNonQuery()).
    /// </summary>
    public class DataMethodsTests
    {
        [Fact]
        public void OldCallShape_BindsTheIndexAndOneParameterSetPerRow_AndRunsNothingWithoutCommands()
        {
            Assert.Same(Prilarix.Data.V3.TouTiao.MaterialTargeting, Prilarix.Data.FeedToutiao.Material_Targeting);
            Assert.Same(Prilarix.Data.V3.HuiChuan.PlanTargeting, Prilarix.Data.FeedHuiChuan.Plan_Targeting);

            var plan = Prilarix.Data.FeedToutiao.Plan;
            var index = new DBIndex { SQLType = SqlType.Sqlite, Name = Prilarix.Data.V3.TouTiao.DataBase.Name, Plat = 6 };
            Command insert = plan.Insert(index, new Parameter[] { plan.PlanId == 1L, plan.Budget == 300.0 }, new Parameter[] { plan.PlanId == 2L, plan.Budget == 50.0 });
            Assert.Same(index, insert.BoundIndex);
            Assert.Equal(2, insert.Parameters.Length);

            var where = new QuaveNor.ParameterBuilder();
            where.And(plan.PlanId == 2L);
            Command update = plan.Update(index, new Parameter[] { plan.Pause == 1 }, where);
            Assert.Same(index, update.BoundIndex);
            Assert.Same(where, update.WhereBuilder);

            // No command given: nothing runs (-1), as with an index given.
            Assert.Equal(-1, Operation.ExecuteNonQuery(new Command[0]));
        }
    }
}
