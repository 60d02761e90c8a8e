/*
 * Popup control for choosing an OS version for an app download type and returning it as a
 * ModelVersion through GetValue and ResultFilter. MyData holds the current download type. Each
 * change to it through SetValue or SetAppType rebuilds the combo box with Android or iOS version
 * entries and resets the selection to the first entry.
 */
using Prilarix.Control;
using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleVersion.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleVersion : UserControlPopup,IResultFilter<ModelVersion>
    {
        private static log4net.ILog log => Prilarix.TouTiao.Log.Logger;

        /// <summary>
        /// SetValue replaces this object and SetAppType changes it; its DownLoadType decides both
        /// the combo list and whether GetValue returns a version.
        /// </summary>
        private ModelVersion MyData { get;  set; } = new ModelVersion();

        public Result<ModelVersion> Result { get; private set; } = new Result<ModelVersion>();

        public ModuleVersion()
        {
            InitializeComponent();

            this.InitData();
        }

        private void InitData()
        {
            this.SetDataSource();

            // Runs after the list is built so that key "0" can be matched against the new items.
            this.SetSelectedByKey(0);
        }

        public Result<ModelVersion> GetValue()
        {
            try
            {
                // A new object is built, so callers never receive MyData itself.
                ModelVersion data = new ModelVersion();
                data.DownLoadType = MyData.DownLoadType;

                // Without a download type no version is returned, whatever the combo box shows.
                if (MyData.DownLoadType == null)
                    data.Version = null;
                else
                    data.Version = JwComboBox_Version.GetSelectedKey<int>();

                return Result.Success(data);
            }
            catch (Exception ex)
            {
                // Errors from reading the selected key are logged and turned into a failed result
                // instead of propagating.
                log.Error("系统版本数据获取异常:",ex);

                return Result.Fail("系统版本数据获取异常~");
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(ModelVersion data)
        {
            // Null input is ignored, leaving the previous data and list untouched.
            if (data == null)
                return;

            this.MyData = data;

            // The list is rebuilt for the new download type before a key is selected; with no type
            // the first entry stays selected.
            this.SetDataSource();

            if (data.DownLoadType == null)
            {
                return;
            }

            if (data.Version != null)
                JwComboBox_Version.SetSelectedByKey(data.Version.ToString());
            else
                JwComboBox_Version.SetSelectedByKey(Convert.ToString("无"));
        }

        private void SetDataSource()
        {
            List<JwComboBoxItem> list = new List<JwComboBoxItem>();

            var downLoadType = MyData.DownLoadType;
            // Only the enum's default value yields Android versions; any other value, null
            // included, yields iOS versions. Each item's key is the enum's int value as text, and
            // its label is the enum's description.
            if (downLoadType == default(EGroupAppDownloadType))
            {
                foreach (var item in Enum.GetValues(typeof(EAndroidVersion)))
                {
                    list.Add(new JwComboBoxItem { Key = ((int)item).ToString(), Value = ToutiaoEnumnExtensions.ToDesc((EAndroidVersion)item) });
                }
            }
            else
            {
                foreach (var item in Enum.GetValues(typeof(EIosVersion)))
                {
                    list.Add(new JwComboBoxItem { Key = ((int)item).ToString(), Value = ToutiaoEnumnExtensions.ToDesc((EIosVersion)item) });
                }
            }

            this.JwComboBox_Version.SetDataSource(list);
            JwComboBox_Version.SelectedIndex = 0;
        }

        public void SetSelectedByKey(int key)
        {
            this.JwComboBox_Version.SetSelectedByKey(Convert.ToString(key));
        }

        public void SetAppType(EGroupAppDownloadType? eGroupAppDownloadType)
        {
            // Changing the type drops the current version choice, since the rebuilt list selects
            // its first entry.
            MyData.DownLoadType = eGroupAppDownloadType;

            this.SetDataSource();
        }
    }
}
