using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// The upload popup that the grids open with their selected materials (account id → material ids)
    /// and material type; no part held this client's view: written from those callers and MainControl,
    /// in the form of the Baidu SEM editor's UploadWindow. It lists the accounts to upload; the upload
    /// itself (Manager/UploadManager.UploadContent) is not started from here yet.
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
            return null;
        }
    }
}
