/*
 * A popup control that lets the user pick one or more accounts and paste delimited text rows, then
 * turns each row into an AdConvertEdit for those accounts. The constructor fills the account list
 * and wires three selection handlers. Those handlers read the operating-system key, the postback
 * key and the split style, and update the row template label and the postback caption to match.
 * When the popup is submitted, ResultFilter first checks that an account is chosen and then calls
 * GetValue. GetValue splits each row, looks up the type names through BAdConvert to get their
 * numeric ids, and wraps the finished list once per selected account. The context-menu handlers
 * copy, cut and paste text between the clipboard and the row text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using log4net;

namespace Prilarix.HuiChuan.Client.Controls
{
	public partial class CreateConvs : UserControlPopup, IResultFilter<List<SelectedIndex<AdConvertEdit>>>
	{
        /// <summary>
        /// Backing field for Result, created up front so that ResultFilter and GetValue can call
        /// Fail or Success on it without a null check.
        /// </summary>
        private Result<List<SelectedIndex<AdConvertEdit>>> result = new Result<List<SelectedIndex<AdConvertEdit>>>();

		/// <summary>
		/// The whole setup after InitializeComponent sits in one try block, so any exception while
		/// loading accounts is logged and the popup still opens, possibly with an empty or
		/// unselected account list.
		/// </summary>
		public CreateConvs()
		{
			InitializeComponent();
			#region 初始化样式设置

		    try
		    {
		        // The submit and cancel buttons are labelled "Save" and "Cancel".
		        SetButton(ButtonType.Submit, "保存");
		        SetButton(ButtonType.Cancel, "取消");
                // These handlers are attached before ItemsSource is set on the account box, but
                // each one reads only the operating-system, postback and split-style controls, so
                // filling the account list does not run them.
                JwGroupBox_OperateSystem.SelectionChanged+=JwGroupBox_OperateSystem_SelectionChanged;
                JwGroupBox_PostbackType.SelectionChanged+=JwGroupBox_PostbackType_SelectionChanged;
                CombSplit_Style.SelectionChanged+=CombSplit_StyleOnSelectionChanged;

                // Each account becomes a combo item whose Key is the Aid as a string and whose
                // display text is "name(aid)". The Tag keeps the account object, and GetValue
                // later parses the Key back with long.Parse.
                var accItemCtrl = new List<JwComboBoxItem>();
                foreach (var item in AppConfig.AccountList)
                {
                    var accItem = new JwComboBoxItem()
                    {
                        Key = item.Aid.ToString(),
                        Value = string.Format("{0}({1})", item.AName, item.Aid),
                        Tag = item
                    };
                    accItemCtrl.Add(accItem);
                }
                JwComboBox_Account.ItemsSource = accItemCtrl;
                // Accounts already selected in the main window's left filter are selected here
                // too, matched by accId converted to a string against the item Keys built above.
                // When that filter is null or empty, nothing is preselected.
                if (ControlManager.MainControl.LeftFilterItem != null && ControlManager.MainControl.LeftFilterItem.Count > 0)
                {
                    JwComboBox_Account.SetSelectedByKey(ControlManager.MainControl.LeftFilterItem
                        .Select(c => c.accId.ToString()).ToArray());
                }
            }
		    catch (Exception e)
		    {
		        // The exception is logged and not rethrown, so the caller never learns that setup
		        // failed.
		        LogHelper.HCLog.Error("CreateConvs", e);
            }
		    #endregion
		}

        /// <summary>
        /// Runs when the split style changes. It re-renders the row template for the current
        /// operating-system and postback keys, using commas when the style key is 1 and tabs for
        /// any other key.
        /// </summary>
        private void CombSplit_StyleOnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var type = this.CombSplit_Style.GetSelectedKvItem();
            int styletype = 0;
            // Convert.ToInt32 throws on a key that is not numeric, and this handler has no try
            // block, so such an exception escapes the event.
            int platform = Convert.ToInt32(JwGroupBox_OperateSystem.GetSelectedKey());
            int convtype = Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());

            // With no style item selected, nothing is updated. This is the only one of the three
            // handlers that checks for that case.
            if (type != null)
            {
                styletype = Convert.ToInt32(type.Key);
                // The first two tests are an if/else-if pair, and the 10/4 test below is a
                // separate if. The three key pairs differ, so at most one branch runs.
                if (platform == 10 && convtype == 5)
                {
                    // The postback group caption becomes the "postback url" text. The 1/4 case
                    // below uses the "move to account" text instead.
                    JwGroupBox_PostbackType.ItemsText = "回传url";
                    if (styletype == 1)
                    {
                        this.JwLabel_BatchItem.Content = "<转化名称>,<转化类型Key>,<深度转化类型Key>,<APP包名>,<回传url>,<下载url>";
                    }
                    else
                    {
                        this.JwLabel_BatchItem.Content = "<转化名称>\t<转化类型Key>\t<深度转化类型Key>\t<APP包名>\t<回传url>\t<下载url>";
                    }
                }
                else if (platform == 1 && convtype == 4)
                {
                    JwGroupBox_PostbackType.ItemsText = "是否移动到账户下";
                    if (styletype == 1)
                    {
                        this.JwLabel_BatchItem.Content = "<转化名称>,<转化类型Key>,<深度转化类型Key>,<jsadid>,<是否移动到账户下>";
                    }
                    else
                    {
                        this.JwLabel_BatchItem.Content = "<转化名称>\t<转化类型Key>\t<深度转化类型Key>\t<jsadid>\t<是否移动到账户下>";
                    }
                }
                // This pair has five template columns and no download URL, while the 10/5 case
                // above has six.
                if (platform == 10 && convtype == 4)
                {
                    JwGroupBox_PostbackType.ItemsText = "回传url";
                    if (styletype == 1)
                    {
                        this.JwLabel_BatchItem.Content = "<转化名称>,<转化类型Key>,<深度转化类型Key>,<APP包名>,<回传url>";
                    }
                    else
                    {
                        this.JwLabel_BatchItem.Content = "<转化名称>\t<转化类型Key>\t<深度转化类型Key>\t<APP包名>\t,<回传url>";
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the postback type changes and applies the same three key-pair branches as the
        /// split-style handler. Here the style item's Key is read without first checking that a
        /// style item is selected.
        /// </summary>
        private void JwGroupBox_PostbackType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int styletype = Convert.ToInt32(this.CombSplit_Style.GetSelectedKvItem().Key);
            int platform = Convert.ToInt32(JwGroupBox_OperateSystem.GetSelectedKey());
            int convtype = Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());
            if (platform == 10 && convtype == 5)
            {
                JwGroupBox_PostbackType.ItemsText = "回传url";
                if (styletype == 1)
                {
                    this.JwLabel_BatchItem.Content = "<转化名称>,<转化类型Key>,<深度转化类型Key>,<APP包名>,<回传url>,<下载url>";
                }
                else
                {
                    this.JwLabel_BatchItem.Content = "<转化名称>\t<转化类型Key>\t<深度转化类型Key>\t<APP包名>\t<回传url>\t<下载url>";
                }
            }
            else if (platform == 1 && convtype == 4)
            {
                JwGroupBox_PostbackType.ItemsText = "是否移动到账户下";
                if (styletype == 1)
                {
                    this.JwLabel_BatchItem.Content = "<转化名称>,<转化类型Key>,<深度转化类型Key>,<jsadid>,<是否移动到账户下>";
                }
                else
                {
                    this.JwLabel_BatchItem.Content = "<转化名称>\t<转化类型Key>\t<深度转化类型Key>\t<jsadid>\t<是否移动到账户下>";
                }
            }
            if (platform == 10 && convtype == 4)
            {
                JwGroupBox_PostbackType.ItemsText = "回传url";
                if (styletype == 1)
                {
                    this.JwLabel_BatchItem.Content = "<转化名称>,<转化类型Key>,<深度转化类型Key>,<APP包名>,<回传url>";
                }
                else
                {
                    this.JwLabel_BatchItem.Content = "<转化名称>\t<转化类型Key>\t<深度转化类型Key>\t<APP包名>\t,<回传url>";
                }
            }
        }

        /// <summary>
        /// Runs when the operating system changes. It is the only handler that also handles key
        /// pair 1/5, where it sets the caption and leaves the template label as it was.
        /// </summary>
        private void JwGroupBox_OperateSystem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int styletype = Convert.ToInt32(this.CombSplit_Style.GetSelectedKvItem().Key);
            int platform = Convert.ToInt32(JwGroupBox_OperateSystem.GetSelectedKey());
            int convtype = Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());
            // The four cases form a single else-if chain, so exactly one runs or none does. Pairs
            // that match no case leave both the caption and the label unchanged.
            if (platform == 10 && convtype == 4)
            {
                JwGroupBox_PostbackType.ItemsText = "回传url";
                if (styletype == 1)
                {
                    this.JwLabel_BatchItem.Content = "<转化名称>,<转化类型Key>,<深度转化类型Key>,<APP包名>,<回传url>";
                }
                else
                {
                    this.JwLabel_BatchItem.Content = "<转化名称>\t<转化类型Key>\t<深度转化类型Key>\t<APP包名>\t,<回传url>";
                }
            }
            else if (platform == 10 && convtype == 5)
            {
                JwGroupBox_PostbackType.ItemsText = "回传url";
                if (styletype == 1)
                {
                    this.JwLabel_BatchItem.Content = "<转化名称>,<转化类型Key>,<深度转化类型Key>,<APP包名>,<回传url>,<下载url>";
                }
                else
                {
                    this.JwLabel_BatchItem.Content = "<转化名称>\t<转化类型Key>\t<深度转化类型Key>\t<APP包名>\t<回传url>\t<下载url>";
                }
            }
            else if (platform == 1 && convtype == 4)
            {
                JwGroupBox_PostbackType.ItemsText = "是否移动到账户下";
                if (styletype == 1)
                {
                    this.JwLabel_BatchItem.Content = "<转化名称>,<转化类型Key>,<深度转化类型Key>,<jsadid>,<是否移动到账户下>";
                }
                else
                {
                    this.JwLabel_BatchItem.Content = "<转化名称>\t<转化类型Key>\t<深度转化类型Key>\t<jsadid>\t<是否移动到账户下>";
                }
            }
            else if (platform == 1 && convtype == 5)
            {
                // GetValue has no branch for this pair, so submitting it ends in the generic
                // creation failure.
                JwGroupBox_PostbackType.ItemsText = "是否移动到账户下";
            }
        }

        /// <summary>
        /// Exposes the shared result holder that ResultFilter and GetValue return through. The
        /// setter is private, so only this control can replace it.
        /// </summary>
        public Result<List<SelectedIndex<AdConvertEdit>>> Result
        {
            get { return result; }
            private set { result = value; }
        }
        /// <summary>
        /// Validation entry point called on submit: with at least one account selected it returns
        /// GetValue's outcome, otherwise a failure asking the user to select an account.
        /// </summary>
        public override IResult ResultFilter()
        {
            var selectedItems = this.JwComboBox_Account.GetSelectedItems();
            if (selectedItems != null && selectedItems.Count != 0)
            {
                return this.GetValue();
            }
            return this.Result.Fail("请选择账户");
        }
        /// <summary>
        /// Builds the conversions from the text rows. Each supported key pair splits every row,
        /// swaps the type name in column 1 and the deep type name in column 2 for their numeric
        /// ids, builds an AdConvertEdit, and then returns on the first pass of the outer loop.
        /// Because of that early return, rows are checked against the type lists of the first
        /// selected account, and the same conversions are attached to every selected account.
        /// </summary>
        public Result<List<SelectedIndex<AdConvertEdit>>> GetValue()
        {
            try
            {
                var flag = false;
                var flag2 = false;
                // The app-type value is read here but not used further in this method.
                var apptype = this.JwButtonBox_appType.GetSelectedItem().Value;
                int? platform = Convert.ToInt32(JwGroupBox_OperateSystem.GetSelectedKey());
                // The track mode and convtype both come from the same postback key. The key is
                // cast straight to the ETrackMode enum, so the enum's numeric values line up with
                // the postback keys tested below.
                ETrackMode? trackMode = (ETrackMode?)Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());
                int convtype = Convert.ToInt32(JwGroupBox_PostbackType.GetSelectedKey());
                // Each entry of lines is one row of the pasted text. Every branch below indexes
                // fixed column positions in these rows.
                var lines = JwRichBox_Conv.GetLinesText(true);
                var selectedItems = this.JwComboBox_Account.GetSelectedItems();
                var myconvlist = new List<AdConvertEdit>();
                var NewParas = new List<SelectedIndex<AdConvertEdit>>();
                // The outer loop is entered only when an account is selected. Any branch that
                // matches returns during its first pass, so i is in practice always 0.
                for (int i = 0; i < selectedItems.Count; i++)
                {
                    //安卓应用下载
                    if (platform == 10 && convtype == 4)
                    {
                        for (int j = 0; j < lines.Count; j++)
                        {
                            char spliteChar = 'a';
                            // The separator comes from the Tab item in the style box and not from
                            // the numeric style key the handlers use. The result matches those
                            // handlers only when the Tab item's key is not 1.
                            if (this.ComboItem_Tab.IsSelected)
                            {
                                spliteChar = '\t';
                            }
                            else
                            {
                                spliteChar = ',';
                            }
                            // String.Split keeps empty fields. A row with too few separators makes
                            // a later onerow index throw IndexOutOfRangeException, which the catch
                            // turns into the generic failure message.
                            var onerow = lines[j].Split(spliteChar);
                            // The account key is parsed back to a long, and the type list is
                            // fetched again for each row.
                            var typelist = BAdConvert.getConvType(long.Parse(selectedItems[i].Key));


                            //检查转化类型
                            for (int k = 0; k < typelist.Count; k++)
                            {
                                // The match is an exact, case-sensitive string comparison against
                                // the type Name. On a match, the cell is overwritten with the
                                // type's Id so that int.Parse can read it below.
                                if (typelist[k].Name == onerow[1])
                                {
                                    onerow[1] = typelist[k].Id.ToString();
                                    flag = true;
                                    break;
                                }
                            }
                            // A single unmatched row rejects the whole batch, and nothing is
                            // returned for the rows before it.
                            if (!flag)
                            {
                                return this.Result.Fail("存在转化类型错误");
                            }

                            //检查转化深度类型
                            var deeplist = BAdConvert.getDeepConvType(long.Parse(selectedItems[i].Key));
                            if (onerow[2] == "不设置")
                            {
                                onerow[2] = "0";
                                flag2 = true;
                            }
                            else
                            {
                                for (int m = 0; m < deeplist.Count; m++)
                                {
                                    if (deeplist[m].Name == onerow[2])
                                    {
                                        onerow[2] = deeplist[m].Id.ToString();
                                        flag2 = true;
                                        break;
                                    }
                                }
                            }

                            if (!flag2)
                            {
                                return this.Result.Fail("存在深度转化类型错误");
                            }
                            // For this pair the columns map as name, type, deep type, package
                            // name, feedback URL and download URL, so indices 0 through 5 are
                            // read.
                            AdConvertEdit conv = new AdConvertEdit()
                            {
                                Name = onerow[0],
                                ConvertType = int.Parse(onerow[1]),
                                DeepConvertType = int.Parse(onerow[2]),
                                PackageName = onerow[3],
                                FeedbackUrl = onerow[4],
                                DownloadUrl = onerow[5],
                                Platform = platform,
                                TrackMode = trackMode
                            };
                            myconvlist.Add(conv);
                        }

                        // One SelectedIndex is made per selected account. Each gets the constant
                        // 8, the account id parsed from its Key, and its own copy of the
                        // conversion list made by ToList.
                        for (int i2 = 0; i2 < selectedItems.Count; i2++)
                        {
                            var convert = new SelectedIndex<AdConvertEdit>(8, long.Parse(selectedItems[i2].Key),
                                myconvlist.ToList());
                            NewParas.Add(convert);
                        }

                        // Returns after the first pass of the outer loop, with every row already
                        // parsed.
                        return this.Result.Success(NewParas);
                    }
                    //ISO应用下载
                    if (platform == 1 && convtype == 4)
                    {
                        // This branch follows the same steps as the one above but reads five
                        // columns. Column 3 is parsed as a numeric AppId instead of a package
                        // name, and there is no download URL.
                        for (int j = 0; j < lines.Count; j++)
                        {
                            char spliteChar = 'a';
                            if (this.ComboItem_Tab.IsSelected)
                            {
                                spliteChar = '\t';
                            }
                            else
                            {
                                spliteChar = ',';
                            }
                            var onerow = lines[j].Split(spliteChar);
                            var typelist = BAdConvert.getConvType(long.Parse(selectedItems[i].Key));


                            //检查转化类型
                            for (int k = 0; k < typelist.Count; k++)
                            {
                                if (typelist[k].Name == onerow[1])
                                {
                                    onerow[1] = typelist[k].Id.ToString();
                                    flag = true;
                                    break;
                                }
                            }
                            if (!flag)
                            {
                                return this.Result.Fail("存在转化类型错误");
                            }

                            //检查转化深度类型
                            var deeplist = BAdConvert.getDeepConvType(long.Parse(selectedItems[i].Key));
                            if (onerow[2] == "不设置")
                            {
                                onerow[2] = "0";
                                flag2 = true;
                            }
                            else
                            {
                                for (int m = 0; m < deeplist.Count; m++)
                                {
                                    if (deeplist[m].Name == onerow[2])
                                    {
                                        onerow[2] = deeplist[m].Id.ToString();
                                        flag2 = true;
                                        break;
                                    }
                                }
                            }

                            if (!flag2)
                            {
                                return this.Result.Fail("存在深度转化类型错误");
                            }
                            // If column 3 is not a valid long, long.Parse throws and the whole
                            // call ends with the generic failure from the catch block.
                            AdConvertEdit conv = new AdConvertEdit()
                            {
                                Name = onerow[0],
                                ConvertType = int.Parse(onerow[1]),
                                DeepConvertType = int.Parse(onerow[2]),
                                AppId = long.Parse(onerow[3]),
                                FeedbackUrl = onerow[4],
                                Platform = platform,
                                TrackMode = trackMode
                            };
                            myconvlist.Add(conv);
                        }

                        // The wrapping is the same as in the first branch: each account receives a
                        // separate copy of the same list.
                        for (int i2 = 0; i2 < selectedItems.Count; i2++)
                        {
                            var convert = new SelectedIndex<AdConvertEdit>(8, long.Parse(selectedItems[i2].Key),
                                myconvlist.ToList());
                            NewParas.Add(convert);
                        }

                        return this.Result.Success(NewParas);
                    }

                    //安卓普通Url
                    if (platform == 10 && convtype == 5)
                    {
                        // This branch uses the same six-column layout as the first one. The two
                        // differ only in the postback key, which ends up in TrackMode.
                        for (int j = 0; j < lines.Count; j++)
                        {
                            char spliteChar = 'a';
                            if (this.ComboItem_Tab.IsSelected)
                            {
                                spliteChar = '\t';
                            }
                            else
                            {
                                spliteChar = ',';
                            }
                            var onerow = lines[j].Split(spliteChar);
                            var typelist = BAdConvert.getConvType(long.Parse(selectedItems[i].Key));


                            //检查转化类型
                            for (int k = 0; k < typelist.Count; k++)
                            {
                                if (typelist[k].Name == onerow[1])
                                {
                                    onerow[1] = typelist[k].Id.ToString();
                                    flag = true;
                                    break;
                                }
                            }
                            if (!flag)
                            {
                                return this.Result.Fail("存在转化类型错误");
                            }

                            //检查深度转化类型
                            var deeplist = BAdConvert.getDeepConvType(long.Parse(selectedItems[i].Key));
                            if (onerow[2] == "不设置")
                            {
                                onerow[2] = "0";
                                flag2 = true;
                            }
                            else
                            {
                                for (int m = 0; m < deeplist.Count; m++)
                                {
                                    if (deeplist[m].Name == onerow[2])
                                    {
                                        onerow[2] = deeplist[m].Id.ToString();
                                        flag2 = true;
                                        break;
                                    }
                                }
                            }

                            if (!flag2)
                            {
                                return this.Result.Fail("存在深度转化类型错误");
                            }
                            // This mode reads the APP package name from column 3 and a download
                            // URL from column 5, so each row needs at least six columns.
                            AdConvertEdit conv = new AdConvertEdit()
                            {
                                Name = onerow[0],
                                ConvertType = int.Parse(onerow[1]),
                                DeepConvertType = int.Parse(onerow[2]),
                                PackageName = onerow[3],
                                FeedbackUrl = onerow[4],
                                DownloadUrl = onerow[5],
                                Platform = platform,
                                TrackMode = trackMode
                            };
                            myconvlist.Add(conv);
                        }

                        // Each selected account gets its own copy of the list, built the same way
                        // as in the other branches.
                        for (int i2 = 0; i2 < selectedItems.Count; i2++)
                        {
                            var convert = new SelectedIndex<AdConvertEdit>(8, long.Parse(selectedItems[i2].Key),
                                myconvlist.ToList());
                            NewParas.Add(convert);
                        }

                        return this.Result.Success(NewParas);
                    }

                }
                // This is reached when no account is selected or no mode branch matches the
                // platform and postback keys. It reports a failure.
                return this.Result.Fail("创建转化出错");
            }
            catch (Exception e)
            {
                // Any exception from parsing, indexing or the BAdConvert lookups is logged and
                // reported to the user as the same generic creation failure.
                LogHelper.HCLog.Error("创建转化出错", e);
                return this.Result.Fail("创建转化出错");
            }
        }

        /// <summary>
        /// The body is empty, so handing data to this control does not fill in the form.
        /// </summary>
        public void SetValue(List<SelectedIndex<AdConvertEdit>> data)
        {
        }

        /// <summary>
        /// Pastes clipboard text by rebuilding the whole Text with the clipboard string inserted at
        /// the caret. Any currently selected text stays in place rather than being replaced.
        /// </summary>
        private void CMIPaste_OnClick(object sender, RoutedEventArgs e)
        {
            //获取剪切板内容
            string clipboardText = "";
            System.Windows.IDataObject iData = System.Windows.Clipboard.GetDataObject();
            // When the clipboard holds no text, clipboardText stays empty and the Insert leaves
            // the content unchanged.
            if (iData.GetDataPresent(System.Windows.DataFormats.Text))
            {
                clipboardText = iData.GetData(System.Windows.DataFormats.Text).ToString();
            }
            //粘贴到富文本框
            int SelectionStart = JwRichBox_Conv.SelectionStart;
            JwRichBox_Conv.Text = JwRichBox_Conv.Text.Insert(SelectionStart, clipboardText);
        }

        /// <summary>
        /// Copies the current selection to the clipboard. When nothing is selected, the clipboard
        /// is left as it was.
        /// </summary>
        private void CMICopy_OnClick(object sender, RoutedEventArgs e)
        {
            //获取富文本框内选中的文本
            string SelectedText = JwRichBox_Conv.SelectedText;
            if (SelectedText != "")
            {
                System.Windows.Clipboard.SetDataObject(SelectedText);
            }
        }

        /// <summary>
        /// Copies the selection to the clipboard and then deletes it from the text.
        /// </summary>
        private void CMICut_OnClick(object sender, RoutedEventArgs e)
        {
            //获取富文本框内选中的文本
            string SelectedText = JwRichBox_Conv.SelectedText;
            if (SelectedText != "")
            {
                System.Windows.Clipboard.SetDataObject(SelectedText);
                int SelectionStart = JwRichBox_Conv.SelectionStart;
                // The text is removed from SelectionStart for the selection's length. For example,
                // with "abcdef" and "cd" selected, start 2 and length 2 leave "abef".
                JwRichBox_Conv.Text = JwRichBox_Conv.Text.Remove(SelectionStart, SelectedText.Length);
            }
        }
    }
}
