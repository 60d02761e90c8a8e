using StateEnum = Prilarix.HuiChuan.Client.Controls.ResultState;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Data;
using System.Security.Cryptography;
using Prilarix.Data.V3;
using QuaveNor.Ellanix;
using System.Windows.Documents;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Windows.Input;
using Microsoft.Win32;
using System.Windows.Interop;
using System.Windows.Shell;
using System.Runtime.ConstrainedExecution;
using Prilarix.HuiChuan.Client.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.TextFormatting;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using static Prilarix.Login.V3.Config;
using System.Windows.Automation.Peers;
using System.Windows.Media.Effects;
using Prilarix.Data;
using log4net;
using System.Windows.Threading;
using System.Security.RightsManagement;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleIdeaTagInterest.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaTagInterest : UserControlPopup, IResultFilter<IdeaTagItem>
    {
        /// <summary>
        /// 账户 ID
        /// </summary>
        private long AccId = 0;

        public ModuleIdeaTagInterest()
        {
            InitializeComponent();

            // Both events share one handler, so the category and tag controls follow the switch in
            // either direction. They are disabled while it is on and enabled while it is off.
            this.JwButtonSwitch_DisOpen.Unchecked += ToOpen;
            this.JwButtonSwitch_DisOpen.Checked += ToOpen;
        }

        private void ToOpen(object sender, RoutedEventArgs e)
        {
            if (JwButtonSwitch_DisOpen.IsChecked == true)
            {
                JwComboBox_Interest.IsEnabled = false;
                JwComboBox_Tag.IsEnabled = false;
            }
            else
            {
                JwComboBox_Interest.IsEnabled = true;
                JwComboBox_Tag.IsEnabled = true;
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void LoadInitData(long accId)
        {
            try
            {
                // The account id is stored before the child controls load, so it is in place even
                // if loading throws.
                this.AccId = accId;

                // Tags are loaded before categories. An exception from either is only logged and
                // not rethrown, so the panel can be left partly loaded.
                this.JwComboBox_Tag.DisplayTag();

                this.JwComboBox_Interest.InitIdeaDataList(accId);
            }
            catch (Exception error)
            {
                // Failures during loading are logged with the exception and swallowed, leaving it
                // to the caller to cope with empty lists.
                Glo._Logger.Error(Lan.xEncode(@"F9l/OD4YZxhDLvqLeFSRtZzqWG0mbn7+FUF08IuLIOU="), error);
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void LoadInitData()
        {
            try
            {
                // This overload does not set the account id, so any id from an earlier
                // account-specific load is kept.
                this.JwComboBox_Tag.DisplayTag();

                this.JwComboBox_Interest.InitIdeaDataList();
            }
            catch (Exception error)
            {
                Glo._Logger.Error(Lan.xEncode(@"F9l/OD4YZxhDLvqLeFSRtZzqWG0mbn7+FUF08IuLIOU="), error);
            }
        }

        /// <summary>
        ///  结果
        /// </summary>
        public Result<IdeaTagItem> Result { get; private set; } = new Result<IdeaTagItem>();

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Result<IdeaTagItem> GetValue()
        {
            // When the switch is on, validation is skipped entirely. The result is a success
            // holding only a fixed summary text, with no categories, tags or source, even if the
            // controls still hold selections.
            if (JwButtonSwitch_DisOpen.IsChecked == true)
            {
                // Every call returns the same Result instance after updating it, so a caller
                // holding an earlier result sees it change on the next call.
                return this.Result.Success(new IdeaTagItem()
                {
                    Descript = Lan.xEncode(@"Pw==")
                });
            }

            var interest = this.JwComboBox_Interest.GetValue();
            if (interest.State != StateEnum.Success)
            {
                // Category errors are reported first. The tag control is not queried at all when
                // categories fail.
                return this.Result.Fail(interest.Fails);
            }

            List<int> interestIds = new List<int>();
            List<string> interestNames = new List<string>();

            if (interest.Data != null)
                foreach (var item in interest.Data)
                {
                    // A category key that cannot be parsed is recorded as 0 rather than rejected.
                    // Its name is still added, so ids and names stay aligned by position.
                    interestIds.Add(MyConvert.ToInt(item.Key, 0));
                    interestNames.Add(item.Value);
                }

            var tag = this.JwComboBox_Tag.GetValue();
            if (tag.State != StateEnum.Success)
            {
                return this.Result.Fail(tag.Fails);
            }
            // The summary is built before the pairing and source checks run, so it only reaches
            // the caller when those checks pass.
            string Descript = Lan.xEncode(@"54+35L2u77yaIg==") + string.Join(Lan.xEncode(@"5Lul44CC"), interestNames);
            if (tag.Data != null) Descript += Lan.xEncode(@"5LiU77yaIg==") + string.Join(Lan.xEncode(@"5Lul44CC"), tag.Data);
            // The summary falls back to the fixed placeholder only when there are no category
            // names and tags are null. A non-null but empty tag array keeps the built text
            // instead.
            if (interestNames.Count <= 0 && tag.Data == null) Descript = Lan.xEncode(@"Pw==");

            // Categories and tags must be set together or left empty together. Categories without
            // tags, or tags without categories, both fail with the same message. Both empty is
            // allowed.
            if (interest.Data.Count == 0)
            {
                if (tag.Data != null && tag.Data.Length != 0)
                {
                    return this.Result.Fail(Lan.xEncode(@"54m55a6a6KGo6K6+572u5YiG57G75qCH562+4oCc5peg5YiG57G75qCH4oCd44CB4oCc5peg6aKY5p2l5rqQ4oCd77yM5LiN6IO95rmb5Zue5YiG57G75qCH"));
                }
            }
            else if (interest.Data.Count > 0)
            {
                if (tag.Data == null || tag.Data.Length == 0)
                {
                    return this.Result.Fail(Lan.xEncode(@"54m55a6a6KGo6K6+572u5YiG57G75qCH562+4oCc5peg5YiG57G75qCH4oCd44CB4oCc5peg6aKY5p2l5rqQ4oCd77yM5LiN6IO95rmb5Zue5YiG57G75qCH"));
                }
            }

            string CommonSource = JwTextBox_Source.Text;
            // The source is required only while its group box is visible. A hidden source box lets
            // an empty source through. Whitespace counts as filled, because only null and empty
            // are tested.
            if (aSource.Visibility == Visibility.Visible && string.IsNullOrEmpty(CommonSource))
            {
                return this.Result.Fail(Lan.xEncode(@"6K+35aGr5YaZ5p2l5rqQ"));
            }

            // The source is passed on exactly as typed, without trimming.
            return this.Result.Success(new IdeaTagItem()
            {
                Label = tag.Data,
                IndustryNames = interestNames.ToArray(),
                Industry = interestIds.Count > 0 ? interestIds.ToArray() : null,
                Descript = Descript,
                CommonSource = CommonSource,
            });
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(IdeaTagItem data)
        {
            // Only the key of each saved category id is filled in. Names are left for the category
            // control to resolve, so loading needs no category names to be stored.
            List<KeyValueUnionItem> interestData = new List<KeyValueUnionItem>();
            // A null category list loads as an empty selection rather than failing.
            if (data.Industry != null)
            {
                foreach (var item in data.Industry)
                {
                    interestData.Add(new KeyValueUnionItem()
                    {
                        Key = item.ToString()
                    });
                }
            }

            this.JwComboBox_Interest.SetValue(interestData);
            // Tags and source are applied as stored. A null source clears the text box.
            this.JwComboBox_Tag.SetValue(data.Label);
            JwTextBox_Source.Text = data.CommonSource;
        }

        /// <summary>
        /// 结果过滤
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter() => this.GetValue();

        /// <summary>
        /// 展示是否全部设置字段
        /// </summary>
        /// <param name="isShow">是否显示</param>
        public void ShowAllSet(bool isShow = false)
        {
            // The "all set" checkbox is hidden by default. It is collapsed rather than hidden, so
            // it takes up no space in the layout.
            if (isShow)
            {
                JwCheckBox_AllSet.Visibility = Visibility.Visible;
            }
            else
            {
                JwCheckBox_AllSet.Visibility = Visibility.Collapsed;
            }
        }
    }
}
