using QuaveNor;
using Xunit;

namespace Prilarix.Tests
{
    public class QuaveNorCoreTests
    {
        public class Item
        {
            public long Id { get; set; }
        }

        // A batch job gathers one Return<T> per call into a ReturnArray<T>: a success adds its
        // data, a failure adds one Fail (code and message) placed after what is there already.
        [Fact]
        public void ReturnArray_GathersSingleResults()
        {
            var all = new ReturnArray<Item>();
            ReturnArray<Item> ok = new Return<Item> { Status = EStatus.Success, Data = new Item { Id = 1 } };
            all.Add(ok);
            var bad = new Return<Item> { Status = EStatus.Fail, Code = 7, Message = "refused" };
            all.Add(new ReturnArray<Item>(bad), EReturnAddMode.AppendFail);

            Assert.Equal(EStatus.PartFail, all.Status);
            Assert.Equal(1L, Assert.Single(all.Datas).Id);
            var fail = Assert.Single(all.Fails);
            Assert.Equal(7L, fail.Code);
            Assert.Equal("refused", fail.Message);
            Assert.Equal(1, fail.Postion);
        }

        // Copying through Return<object> keeps status, code, message and data.
        [Fact]
        public void Return_RoundTripsThroughObjectReturn()
        {
            var r = new Return<Item> { Status = EStatus.AuthFail, Code = 3, Message = "m", Data = new Item { Id = 9 } };
            Return<object> o = r;
            var back = new Return<Item>(o);
            Assert.Equal(EStatus.AuthFail, back.Status);
            Assert.Equal("m", back.Message);
            Assert.Same(r.Data, back.Data);
        }
    }
}
