using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Client.Manager;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// The upload popup that the grids open with their selected materials (account id → material ids)
    /// and material type; no part held this client's view: written from those callers and MainControl,
    /// in the form of the Baidu SEM editor's UploadWindow. It lists the accounts to upload; its submit
    /// starts each account's upload (Manager/UploadManager.UploadContent) with the account's local
    /// changes of that material type, by the tag each carries, and queues it in AppConfig.UploadPool.
    /// </summary>
    public partial class UploadWindow : UserControlPopup
    {
        public static Action RefreshGrid;
        public static Action<int, long> RefrshTree;
        public static Action ShowUploadQueue;

        private readonly Func<Dictionary<long, List<long>>> mGetDicFunc;
        private readonly ELocalMateriayType mType;
        private readonly bool mIsChilren;

        public UploadWindow(Func<Dictionary<long, List<long>>> aGetDic, ELocalMateriayType aType, bool aIsChilren = false)
        {
            InitializeComponent();
            mGetDicFunc = aGetDic;
            mType = aType;
            mIsChilren = aIsChilren;
            this.Loaded += UploadWindow_Loaded;
        }

        private void UploadWindow_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var dic = mGetDicFunc?.Invoke() ?? new Dictionary<long, List<long>>();
                ListBox_Details.ItemsSource = dic.Keys
                    .Select(k => AppConfig.AccountList.Find(r => MyConvert.ToLong(r.Aid) == k))
                    .Where(a => a != null).Select(a => a.AName).ToList();
            }
            catch (Exception ex) { LogHelper.Log.Error("[UploadWindow.Loaded]", ex); }
        }

        public override IResult ResultFilter()
        {
            try
            {
                var dic = mGetDicFunc?.Invoke() ?? new Dictionary<long, List<long>>();
                foreach (var item in dic)
                {
                    var acc = AppConfig.AccountList.Find(r => MyConvert.ToLong(r.Aid) == item.Key);
                    string taskName = (acc?.AName ?? item.Key.ToString()) + "_" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                    AppConfig.UploadPool.Add(StartUpload(item.Key, taskName, mType, item.Value));
                }
                ShowUploadQueue?.Invoke();
                return new Result<string>() { State = ResultState.Success };
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("[UploadWindow.ResultFilter]", ex);
                return null;
            }
        }

        /// <summary>
        /// The account's upload task, started: UploadContent with the given materials' changes.
        /// </summary>
        public static ProgressGroup StartUpload(long aAccId, string aTaskName, ELocalMateriayType aType, List<long> aIds)
        {
            ProgressGroup progress = new ProgressGroup(aTaskName);
            progress.Tag = aAccId;
            new UploadManager().UploadContent(progress, aAccId, GetUploadTags(aAccId, aType, aIds));
            return progress;
        }

        /// <summary>
        /// The given local materials by the tag each carries (added, changed, deleted); untagged ones are left out.
        /// </summary>
        public static Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>> GetUploadTags(long aAccId, ELocalMateriayType aType, List<long> aIds)
        {
            var tags = new Dictionary<ETagType, List<long>>();
            var cmd = Sem.Tag.Select(Sem.Tag.Id, Sem.Tag.Tags);
            cmd.WhereBuilder = Sem.Tag.DataTypes == (int)aType & Sem.Tag.Id == (aIds ?? new List<long>()).ToArray();
            foreach (var row in cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(aAccId)).Read())
            {
                var tag = (ETagType)(int)row[Sem.Tag.Tags];
                if (tag == ETagType.Default) continue;
                if (!tags.TryGetValue(tag, out var ids)) tags[tag] = ids = new List<long>();
                ids.Add((long)row[Sem.Tag.Id]);
            }
            return new Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>> { [aType] = tags };
        }
    }
}
