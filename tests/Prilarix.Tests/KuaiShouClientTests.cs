using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.IPC;
using Xunit;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Tests
{
    /// <summary>
    /// The KuaiShou client's (036) IPC account handlers, as ClientInit registers them: the shell tells the
    /// client that accounts were deleted or added, and the client's account list follows.
    /// </summary>
    public class KuaiShouClientTests
    {
        [Fact]
        public void DeleteAcc_DropsTheGivenAccountsOfThatPlatformOnly()
        {
            List<AccItem> list = Prilarix.KuaiShou.AppConfig.AccountList;
            lock (list)
            {
                list.Clear();
                list.Add(new AccItem { Plat = EPlatform.KuaiShou, Aid = "11", AName = "a" });
                list.Add(new AccItem { Plat = EPlatform.KuaiShou, Aid = "12", AName = "b" });
                list.Add(new AccItem { Plat = EPlatform.Baidu, Aid = "11", AName = "c" });

                KA9sX4Y51wV59lSpcI.IMNpb1v1DXi0oOXgKR.BwxthwDBqX(new IpcReqHead(),
                    new ReqDeleteAcc { Platform = (int)EPlatform.KuaiShou, AccIDs = new List<long> { 11 } });

                Assert.Equal(new[] { "12", "11" }, list.ConvertAll(a => a.Aid).ToArray());
                Assert.Equal(EPlatform.Baidu, list[1].Plat);

                // A request without a head or without ids changes nothing.
                KA9sX4Y51wV59lSpcI.IMNpb1v1DXi0oOXgKR.BwxthwDBqX(null,
                    new ReqDeleteAcc { Platform = (int)EPlatform.KuaiShou, AccIDs = new List<long> { 12 } });
                KA9sX4Y51wV59lSpcI.IMNpb1v1DXi0oOXgKR.BwxthwDBqX(new IpcReqHead(),
                    new ReqDeleteAcc { Platform = (int)EPlatform.KuaiShou, AccIDs = new List<long>() });
                Assert.Equal(2, list.Count);
                list.Clear();
            }
        }
    }
}
