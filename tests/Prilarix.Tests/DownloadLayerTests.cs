using Prilarix.Common;
using QuaveNor;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The shared download layer as the clients' download screens call it: the account's progress key
    /// (SDKTools.GetProgressKey) and the hand-off of the download (DownloadManager.DownloadAccount), which
    /// announces the progress to the task lists.
    /// </summary>
    public class DownloadLayerTests
    {
        [Fact]
        public void AccountDownload_KeyedByPlatformFlagAndAccount_AnnouncedToTheTaskLists()
        {
            // The screens' own names for the account download give one key, in both platform enums; the
            // key without an account is the prefix the screens match with, and HistoryTask reads the
            // three parts back.
            var key = SDKTools.GetProgressKey(Prilarix.Common.EPlatform.Baidu, EProgressKeyFlag.DownloadAccount, 42L);
            Assert.Equal(key, SDKTools.GetProgressKey(QuaveNor.EPlatform.Baidu, EProgressKeyFlag.DownAccount, 42L));
            Assert.StartsWith(SDKTools.GetProgressKey(Prilarix.Common.EPlatform.Baidu, EProgressKeyFlag.Account), key);
            Assert.Equal(new[] { "0", "1", "42" }, key.Split('_'));
            Assert.NotEqual(key, SDKTools.GetProgressKey(Prilarix.Common.EPlatform.Baidu, EProgressKeyFlag.DownImage, 42L));

            IProgress announced = null;
            System.Action<IProgress> handler = p => announced = p;
            DownloadManager.GenDownAccountEvent += handler;
            try
            {
                var group = new ProgressGroup("account 42") { Key = key };
                DownloadManager.DownloadAccount(Auth.GetAuth(Prilarix.Common.EPlatform.Baidu, 42L), new AccountDown(), group);
                Assert.Same(group, announced);
            }
            finally
            {
                DownloadManager.GenDownAccountEvent -= handler;
            }
        }
    }
}
