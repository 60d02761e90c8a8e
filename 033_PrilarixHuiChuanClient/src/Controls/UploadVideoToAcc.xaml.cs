// UploadVideoToAcc: the upload-to-accounts popup VideoControl's upload menu opens, which no part of the HuiChuan
// client holds; written from its caller in the plainest form, as the TouTiao client's (065): the picked video files
// are uploaded to each chosen account through the built Lanmenia Material.UploadVideo (009), and the popup answers
// success only when every upload succeeded.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Prilarix.Control;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class UploadVideoToAcc : UserControlPopup, IResultFilter<bool>
    {
        private readonly ObservableCollection<string> _files = new ObservableCollection<string>();

        public new Result<bool> Result { get; private set; } = new Result<bool>();

        public UploadVideoToAcc()
        {
            InitializeComponent();
            SetButton(ButtonType.Submit, "上传");
            ListBox_Files.ItemsSource = _files;
            Button_Add.Click += (s, e) => UploadVideoToLibrary.PickFiles(_files);
            List<JwComboBoxItem> list = new List<JwComboBoxItem>();
            foreach (AccItem item in AppConfig.AccountList)
            {
                list.Add(new JwComboBoxItem { Key = item.Aid.ToString(), Value = item.AName + "(" + item.Aid + ")", Tag = item });
            }
            JwComboBox_AccList.ItemsSource = list;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public new Result<bool> GetValue()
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
                        var ret = QuaveNor.Feed.Lanmenia.Material.UploadVideo(accountId, file, Path.GetFileNameWithoutExtension(file));
                        allOk &= ret != null && ret.Status == QuaveNor.EStatus.Success;
                    }
                    catch (Exception ex)
                    {
                        allOk = false;
                        Log.Logger.Error("UploadVideoToAcc", ex);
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
