using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Feed Bll parts (012 Baidu feed, 035 KuaiShou, 038 QianChuan, 064 TouTiao): the pieces
    /// of their jobs that build now, through the parts' own classes. The Bll classes themselves wait
    /// on the data layer core (Prilarix.Data.V3) and the feed SDKs.
    /// </summary>
    public class FeedBllTests
    {
        [Fact]
        public void MaterialDownload_SavedFileNames_NeverOverwriteAnExistingFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "h11-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // A free name is kept as it is.
                Assert.Equal("a.mp4", Prilarix.KuaiShou.MyFileHelper.FullfileNameAttachNum(dir, "a", ".mp4"));
                Assert.Equal("a.jpg", Prilarix.Baidu.Feed.FileHelper.FullfileNameAttachNum(dir, "a", ".jpg"));

                // Taken names get the first free number, in the KuaiShou and the Baidu feed part alike.
                File.WriteAllText(Path.Combine(dir, "a.mp4"), "");
                File.WriteAllText(Path.Combine(dir, "a_1.mp4"), "");
                File.WriteAllText(Path.Combine(dir, "a.jpg"), "");
                Assert.Equal("a_2.mp4", Prilarix.KuaiShou.MyFileHelper.FullfileNameAttachNum(dir, "a", ".mp4"));
                Assert.Equal("a_1.jpg", Prilarix.Baidu.Feed.FileHelper.FullfileNameAttachNum(dir, "a", ".jpg"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void BackgroundTasks_RunOneAtATimeInOrder_AndAFailingTaskDoesNotStopTheQueue()
        {
            var queue = new Prilarix.KuaiShou.FIFOTaskQueueManager();
            var done = new List<object>();
            var last = new ManualResetEventSlim();
            Action<object> record = p => { lock (done) done.Add(((object[])p)[0]); };

            queue.AddTask(new Prilarix.KuaiShou.FIFOTaskItem(record, 1));
            queue.AddTask(new Prilarix.KuaiShou.FIFOTaskItem(p => throw new InvalidOperationException("task fails"), 2));
            queue.AddTask(new Prilarix.KuaiShou.FIFOTaskItem(record, 3));
            queue.AddTask(new Prilarix.KuaiShou.FIFOTaskItem(p => last.Set()));

            Assert.True(last.Wait(TimeSpan.FromSeconds(10)));
            Assert.Equal(new object[] { 1, 3 }, done.ToArray());
        }
    }
}
