// UploadVideoToAcc: the upload-to-accounts popup VideoControl's upload menu opens, which no part of the TouTiao
// client holds; written from its caller in the plainest form: the picked video files are uploaded to each chosen
// account through the built Toutiao File.UploadVideo (008 Material), and the popup answers success only when
// every upload succeeded.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.TouTiao.Client.Controls.Material.Video
{
    public partial class UploadVideoToAcc : UserControlPopup, IResultFilter<bool>
    {
        private readonly ObservableCollection<string> _files = new ObservableCollection<string>();

        public Result<bool> Result { get; private set; } = new Result<bool>();

        public UploadVideoToAcc()
        {
            InitializeComponent();
            SetButton(ButtonType.Submit, "上传");
            ListBox_Files.ItemsSource = _files;
            Button_Add.Click += (s, e) => UploadVideoToLibrary.PickFiles(_files);
            List<JwComboBoxItem> list = new List<JwComboBoxItem>();
            foreach (AccItem item in Prilarix.TouTiao.AppConfig.AccountList)
            {
                if (Prilarix.TouTiao.AppConfig.IsFilterAcc((int)item.Plat, Prilarix.Common.MyConvert.ToLong(item.Aid, 0)))
                {
                    list.Add(new JwComboBoxItem { Key = item.Aid, Value = item.AName + "(" + item.Aid + ")", Tag = item });
                }
            }
            JwComboBox_AccList.ItemsSource = list;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<bool> GetValue()
        {
            List<JwComboBoxItem> accounts = JwComboBox_AccList.GetSelectedItems();
            if (accounts == null || accounts.Count == 0)
            {
                return Result.Fail("请选择账户");
            }
            if (_files.Count == 0)
            {
                return Result.Fail("请先添加素材");
            }
            bool allOk = true;
            foreach (JwComboBoxItem account in accounts)
            {
                long accountId = Prilarix.Common.MyConvert.ToLong(account.Key, 0);
                foreach (string file in _files)
                {
                    try
                    {
                        var ret = QuaveNor.Toutiao.File.UploadVideo(accountId, file, Path.GetFileNameWithoutExtension(file));
                        allOk &= ret != null && ret.IsOk();
                    }
                    catch (Exception ex)
                    {
                        allOk = false;
                        Prilarix.TouTiao.Log.Error("UploadVideoToAcc", ex);
                    }
                }
            }
            return allOk ? Result.Success(true) : Result.Fail("上传失败");
        }

        public void SetValue(bool data)
        {
            Result.Success(data);
        }
    }
}
