/*
 * Manages the fast-add import grid: it counts imported rows by type, confirms the chosen subject
 * and token state before rows are re-verified, and copies values picked in editing popups back
 * onto rows. Rows are always read from DataGrid_Import's items source. The create button runs a
 * chain of confirmation dialogs and token checks, then hands a copy of the rows to UpdateRadio.
 * UpdateRadio rebuilds idea text and re-verifies selected rows inside a progress window, then
 * writes the list back to the grid. Each Update…Result method takes a popup's Result, copies its
 * data onto one or more MFastAdd rows, looks up IDs again by name where a name or account changes,
 * and most of them call Verify; bad input makes them return result.Fail early. Importing reads an
 * .xlsx file on a background task and passes the parsed rows to LoadImportData.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Prilarix.ExControl;
using CsvHelper;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// FastAdd.xaml 的交互逻辑
    /// </summary>
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        private void App_Loaded(object sender, RoutedEventArgs e)
        {
            // The summary text is rebuilt each time a subject item is checked, so the counts shown
            // always sit next to the current selection.
            JwGroupBox_Subject.ItemChecked += (j, ei) =>
            {
                EShowImportText();
            };

            // Runs once at load so the summary is filled before the user checks anything.
            EShowImportText();
        }

        /// <summary>
        /// Counts grid rows by their ftype and writes a summary into the subject group box; a row
        /// whose ftype matches none of the four types adds to the total but to no category.
        /// </summary>
        private void EShowImportText()
        {
            var data = DataGrid_Import.Items.GetItemsSource<IEnumerable<IJwDataGridItem>>();

            var web = data.Where(j => EImportType.Websitelinks.Equals((j as MFastAddInfo).ftype)).Count();
            var adnroid = data.Where(j => EImportType.AndroidApp.Equals((j as MFastAddInfo).ftype)).Count();
            var ios = data.Where(j => EImportType.IosApp.Equals((j as MFastAddInfo).ftype)).Count();
            var shop = data.Where(j => EImportType.Ecommercestore.Equals((j as MFastAddInfo).ftype)).Count();

            // The counts are taken first and only the text assignment is marshalled through
            // InvokeHelper, since ItemsText belongs to a UI control.
            InvokeHelper.Invoke(delegate
            {
                // The arguments fill the labels in order: website, Android, iOS, e-commerce, so
                // with 10 rows of which 4 are web and 6 are Android, the text reads total 10,
                // website 4, Android 4 becomes 6, iOS 0, e-commerce 0.
                JwGroupBox_Subject.ItemsText = string.Format("订单共{0}个\r\n其中: \r\n" +
                    "网站推广{1}个\r\n" +
                    "安卓应用{2}个\r\n" +
                    "IOS应用{3}个\r\n" +
                    "电商推广{4}个", data.Count(), web, adnroid, ios, shop);
            });
        }
        /// <summary>
        /// Runs the checks in a fixed order: subject match, form check for promotion type 9, then
        /// token state, then a final confirmation. Any refusal returns before UpdateRadio is
        /// reached.
        /// </summary>
        private void JwButton_Create_Click(object sender, RoutedEventArgs e)
        {
            var _data = DataGrid_Import.Items.GetItemsSource<List<MFastAdd>>();

            int key = 0;
            ESubject subject = default(ESubject);

            InvokeHelper.Invoke(delegate
            {
                // Maps the selected key to a subject: 1 is Websitelinks, 2 is IOSAPP, 3 is
                // AndroidAPP, 7 is Ecommercestore. Any other key leaves subject at
                // default(ESubject).
                key = JwGroupBox_Subject.GetSelectedKey<int>();

                if (key == 1)
                {
                    subject = ESubject.Websitelinks;
                }
                else if (key == 2)
                {
                    subject = ESubject.IOSAPP;
                }
                else if (key == 3)
                {
                    subject = ESubject.AndroidAPP;
                }
                else if (key == 7)
                {
                    subject = ESubject.Ecommercestore;
                }
            });

            // Asks only when some row's Subject differs from the chosen one; any answer other than
            // Yes cancels.
            if (!_data.All(j => j.Subject == subject) &&
                        JwMessageBox.Show("已选订单类型与账户复投类型不一致,是否继续",
                                        "提示",
                                        JwMessageBoxButton.YesNo,
                                        JwMessageBoxImage.Warning) != MessageBoxResult.Yes)
            {
                return;
            }

            // Here only an explicit No cancels, so closing the dialog any other way continues the
            // submission.
            if (_data.Any(j => j.PromotionType == 9 &&
                (j.InfoTableInfo == null || j.InfoTableInfo.Form.Count == 0)) &&
                JwMessageBox.Show("存在档头悬浮信息表单推广订单未选择 [资料表单], 是否确认提交?",
                        Lang.M1Tip,
                        JwMessageBoxButton.YesNo,
                        JwMessageBoxImage.Information)
                == MessageBoxResult.No)
            {
                return;
            }

            // Because && binds tighter than ||, Automatic token mode alone enters this branch with
            // no prompt. Otherwise the branch needs at least one row with ExpTarget 0 and a Yes
            // answer; in every other case the else branch runs.
            if (JwTokenPage.JwTokenButton_ApiCalltantum.TokenMode == TokenMode.Automatic ||
                _data.Any(j => j.Extend.ExpTarget == 0) &&
                JwMessageBox.Show(Lang.M47557,
                                   Lang.M1Tip,
                                   JwMessageBoxButton.YesNo,
                                   JwMessageBoxImage.Information)
                              == MessageBoxResult.Yes)
            {
                // A ParseData result of -1 for the current token with argument 2 stops the
                // submission with the token-not-accessible message.
                if (JwTokenPage.ParseData(JwTokenPage.Token, 2) == -1)
                {
                    _ = JwMessageBox.Show(Lang.TokenIsNotAccess,
                        Lang.M1Tip,
                        JwMessageBoxButton.OK,
                        JwMessageBoxImage.Information);
                    return;
                }
            }
            else
            {
                // In the else path the user is told about the token and the token popup is opened
                // at the top left; nothing is submitted.
                _ = JwMessageBox.Show(Lang.M56845,
                                       Lang.M1Tip,
                                       JwMessageBoxButton.OK,
                                       JwMessageBoxImage.Information);
                Argument.TokenPagePopup.Show(PopupDock.LeftTop);
                return;
            }

            // The new list holds the same row objects as the grid, so edits made to these rows
            // later also change the grid's rows.
            var newData = new List<MFastAdd>(_data);

            bool isContinue = false;

            // The final confirmation runs through InvokeHelper, and its answer comes back through
            // the captured isContinue flag.
            InvokeHelper.Invoke(delegate
            {
                if (JwMessageBox.Show(Lang.M8378, Lang.M10558,
                    JwMessageBoxButton.YesNo, JwMessageBoxImage.Information) == MessageBoxResult.Yes)
                {
                    isContinue = true;
                }
            });

            if (!isContinue)
            {
                return;
            }

            UpdateRadio(newData);
        }

        /// <summary>
        /// The rows are processed inside a ProgressWindow that is shown modally. The first delegate
        /// builds one SelectedIndex whose string list has one null slot per grid row. The second
        /// delegate returns a single Progress whose StartRunFunction does all the work.
        /// </summary>
        private void UpdateRadio(List<MFastAdd> data)
        {
            var _data = DataGrid_Import.Items.GetItemsSource<List<MFastAdd>>();
            var newData = new List<MFastAdd>();

            var progressWindow = new ProgressWindow(
                () => new List<SelectedIndex<string>>
                {
                    new SelectedIndex<string>(0, 0L, new List<string>(new string[_data.Count]))
                },
                selectedIndex =>
                {
                    var progresses = new List<IProgress>();
                    var progress = new Prilarix.Common.Progress();
                    progress.StartRunFunction = (p, parent) =>
                    {
                        foreach (var info in _data)
                        {
                            // A custom idea type with at least one idea gets its ideacontent set
                            // to the formatted tip with the idea count; for example 3 ideas give
                            // CreatedRateTips formatted with 3.
                            if (EIdeatype.Custom == info.ideatype && info.Idea.Count > 0)
                            {
                                info.ideacontent = string.Format(Lang.CreatedRateTips, info.Idea.Count);
                            }
                            SetIdeaGridItems(info);
                        }

                        // Every row is kept in place, and only the selected rows are re-verified.
                        foreach (var row in data)
                        {
                            if (row.ProSelected)
                            {
                                newData.Add(row);
                                // Selected rows are checked against the form-level Model_Subject
                                // and Model_BidType, not against each row's own plan subject.
                                row.Verify(Model_Subject, Model_BidType);
                            }
                            else
                            {
                                newData.Add(row);
                            }
                        }

                        InvokeHelper.Invoke(delegate
                        {
                            // The rebuilt list replaces the grid source in one call, keeping the
                            // order of the rows passed in.
                            DataGrid_Import.SetDataSource(newData, JwDataGridConditionType.Replace);
                        }, null, true);

                        return ProgressState.Success;
                    };
                    progresses.Add(progress);
                    return progresses;
                });

            progressWindow.ShowDialog();
        }

        /// <summary>
        /// Uses only the first selected account. Nothing changes unless its Aid, as a string,
        /// differs from the row's AccountId.
        /// </summary>
        private IResult UpdateAccountResult(ModuleSelectAccount updateControl, MFastAdd item)
        {
            var result = updateControl.Result;
            if (!result.Data[0].Aid.ToString().Equals(item.AccountId))
            {
                item.AccountId = result.Data[0].Aid;
                item.accountname = result.Data[0].AName;
                // Plan, group and idea IDs are looked up again by their names under the new
                // account, because IDs from the old account do not carry over.
                item.Plan.PlanId = BPlan.SelectIdByName(result.Data[0].Aid, item.planname);
                if (item.Group != null)
                {
                    item.Group.GroupId = BGroup.SelectIdByName(result.Data[0].Aid, item.Plan.PlanId, item.groupname);
                }
                if (item.Idea.Count > 0)
                {
                    foreach (IdeaEdit idea in item.Idea)
                    {
                        // With no group, the lookup gets group ID 0 through GetValueOrDefault.
                        idea.IdeaId = BIdea.SelectIdByName(result.Data[0].Aid, (item.Group?.GroupId).GetValueOrDefault(), idea.IdeaName);
                    }
                }
                RefreshItem(item);
                // Re-verification reads the plan subject through `.Value`, so it must be set at
                // this point; a row with no group passes a null bid type.
                item.Verify(item.Plan.Subject.Value, item.Group?.Bidtype);
            }
            return result;
        }

        /// <summary>
        /// Normalizes the entered name to lower case with no outer spaces, stores it in both
        /// planname and Plan.PlanName, then looks up the plan ID. If AccountId does not parse,
        /// MyConvert.ToLong falls back to account 0.
        /// </summary>
        private IResult UpdatePlanNameResult(ModuleName updateControl, MFastAdd item)
        {
            var result = updateControl.Result;
            var name = result.Data.ToLower().Trim();
            item.planname = name;
            item.Plan.PlanName = name;
            item.Plan.PlanId = BPlan.SelectIdByName(MyConvert.ToLong(item.AccountId, 0L), item.planname);
            return result;
        }

        private IResult UpdateGroupNameResult(ModuleName updateControl, MFastAdd item)
        {
            var result = updateControl.Result;
            var name = result.Data.ToLower().Trim();
            item.groupname = name;
            // A row that had no group gets a new GroupEdit here, so the name and ID have somewhere
            // to go.
            if (item.Group == null)
            {
                item.Group = new GroupEdit();
            }
            item.Group.GroupName = name;
            item.Group.GroupId = BGroup.SelectIdByName(MyConvert.ToLong(item.AccountId, 0L), item.Plan.PlanId, item.groupname);
            item.Verify(item.Plan.Subject.Value, item.Group.Bidtype.Value);
            return result;
        }

        /// <summary>
        /// Applies every returned plan's Appinfo to every selected row, so when several plans come
        /// back the last one's Appinfo stays on each row.
        /// </summary>
        private IResult UpdateAppResult(ModuleAndriodIOSApps win, List<MFastAdd> selectedItems, int sub)
        {
            var result = win.Result;
            foreach (var item in selectedItems)
            {
                foreach (PlanEdit plan in result.Data)
                {
                    // For sub 3 only the app name is required. Other subjects need both the app
                    // URL and the name.
                    if (sub == 3)
                    {
                        if (string.IsNullOrEmpty(plan.Appinfo.AppName))
                        {
                            // Returning Fail here leaves rows handled in earlier passes already
                            // changed.
                            return result.Fail("");
                        }
                        item.appname = string.Format("", plan.Appinfo.AppName, plan.Appinfo.ChannelId);
                        // openurl becomes the Open binder data when Appinfo.Openurl equals
                        // MyConvert.ToString(1), and the Close binder data otherwise.
                        item.openurl = MyConvert.ToString(1).Equals(plan.Appinfo.Openurl)
                            ? EnumExtensions.GetAttachBinderData(EOpenurl.Open)
                            : EnumExtensions.GetAttachBinderData(EOpenurl.Close);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(plan.Appinfo.AppUrl))
                        {
                            return result.Fail("");
                        }
                        if (string.IsNullOrEmpty(plan.Appinfo.AppName))
                        {
                            return result.Fail("");
                        }
                        item.appname = plan.Appinfo.AppName;
                        item.appurl = plan.Appinfo.AppUrl;
                    }
                    item.Plan.Appinfo = plan.Appinfo;
                }
                item.Verify(item.Plan.Subject.Value, item.Group.Bidtype.Value);
            }
            return result;
        }

        /// <summary>
        /// Only a Custom price type sets a budget; any other type writes 0 to every selected row.
        /// </summary>
        private IResult UpdateBudgetResult(ModuleBid win, List<MFastAdd> aSelectedItems)
        {
            var result = win.Result;
            double budget = 0d;
            if (result.Data.Type == EEditPriceType.Custom)
            {
                // The range is checked before any row is touched. For example 30 fails with no
                // change, while 200 sets every selected row's budget to 200.
                if (result.Data.Value < 50d || result.Data.Value > 9999999.99d)
                {
                    return result.Fail("");
                }
                budget = result.Data.Value;
            }
            foreach (var item in aSelectedItems)
            {
                item.Plan.Budget = budget;
                item.budget = budget == 0d ? 0d : budget;
                item.Verify(item.Plan.Subject.Value, item.Group.Bidtype.Value);
            }
            return result;
        }

        /// <summary>
        /// Collects URLs, page IDs and page names from the selector first, then writes them to the
        /// rows. The data comes either as custom links (LinkType 0, with SelectType 1 for one URL
        /// or 2 for a list) or as site pages (SitePageType 1 for one page, otherwise a list).
        /// </summary>
        private IResult UpdateLinkResult(ModuleObjectLinkSelectorItem updateControl, List<MFastAdd> selectedItems)
        {
            var result = updateControl.Result;
            var pageIds = new List<long>();
            var pageNames = new List<string>();
            var urls = new List<string>();

            if (result.Data == null || result.Data.Value == null)
            {
                return result.Fail("");
            }

            if (result.Data.LinkType == 0)
            {
                if (result.Data.SelectType == 1)
                {
                    // Each custom URL must pass StringHelper.IsHttpHeader; in list mode the first
                    // failing URL stops the method and its text goes into the failure message.
                    if (!StringHelper.IsHttpHeader(result.Data.Value.Value))
                    {
                        return result.Fail("");
                    }
                    urls.Add(result.Data.Value.Value);
                }
                else if (result.Data.SelectType == 2)
                {
                    foreach (string url in (List<string>)result.Data.Value.Tag)
                    {
                        if (!StringHelper.IsHttpHeader(url))
                        {
                            return result.Fail(url + "");
                        }
                        urls.Add(url);
                    }
                }
            }
            else if (result.Data.SitePageType == 1)
            {
                var page = result.Data.Value.Tag as ModuleSitePageItem;
                if (page == null)
                {
                    return result.Fail("");
                }
                pageIds.Add(page.PageId.Value);
                pageNames.Add(page.PageName);
                urls.Add(page.OnlineUrl);
            }
            else
            {
                var pages = result.Data.Value.Tag as List<ModuleSitePageItem>;
                if (pages == null)
                {
                    return result.Fail("");
                }
                foreach (var page in pages)
                {
                    pageIds.Add(page.PageId.Value);
                    pageNames.Add(page.PageName);
                    urls.Add(page.OnlineUrl);
                }
            }

            // In the two list modes each row needs its own entry. For example 3 selected rows with
            // 2 URLs fail, while extra URLs beyond the row count are ignored.
            if (((result.Data.LinkType == 0 && result.Data.SelectType == 2) ||
                 (result.Data.LinkType == 1 && result.Data.SitePageType == 2)) &&
                urls.Count < selectedItems.Count)
            {
                return result.Fail("");
            }
            for (int i = 0; i < selectedItems.Count; i++)
            {
                // Group and its Ocpc are created on demand because the landing URL is stored in
                // Group.Ocpc.LpUrl.
                if (selectedItems[i].Group == null)
                {
                    selectedItems[i].Group = new GroupEdit();
                }
                if (selectedItems[i].Group.Ocpc == null)
                {
                    selectedItems[i].Group.Ocpc = new OCPCType();
                }

                if (result.Data.LinkType == 0)
                {
                    selectedItems[i].Linktype = ELinkType.Custom;
                    if (result.Data.SelectType == 2)
                    {
                        selectedItems[i].lplink = urls[i];
                        selectedItems[i].Group.Ocpc.LpUrl = urls[i];
                    }
                    else if (result.Data.SelectType == 1)
                    {
                        // Single-value modes give every row the first URL; list modes pair row i
                        // with entry i.
                        selectedItems[i].lplink = urls[0];
                        selectedItems[i].Group.Ocpc.LpUrl = urls[0];
                    }
                }
                else if (result.Data.LinkType == 1)
                {
                    selectedItems[i].Linktype = ELinkType.Bribevik;
                    if (result.Data.SitePageType == 1)
                    {
                        selectedItems[i].lplink = string.Format("", pageNames[0], pageIds[0]);
                        selectedItems[i].Group.Ocpc.LpUrl = urls[0];
                    }
                    else if (result.Data.SitePageType == 2)
                    {
                        selectedItems[i].lplink = string.Format("", pageNames[i], pageIds[i]);
                        selectedItems[i].Group.Ocpc.LpUrl = urls[i];
                    }
                }

                selectedItems[i].Verify(selectedItems[i].Plan.Subject.Value, selectedItems[i].Group.Bidtype.Value);
            }
            return result;
        }

        /// <summary>
        /// Shows a file dialog limited to .xlsx. Parsing runs on a background task, and errors are
        /// shown back on the UI thread.
        /// </summary>
        private async void JwToggleButton_Import_Checked(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "选择Excel文件";
            openFileDialog.Filter = "Excel文件(.xlsx)|*.xlsx";

            if (openFileDialog.ShowDialog() == true)
            {
                var _FilePath = openFileDialog.FileName;
                var task = Task.Factory.StartNew(delegate
                {
                    // FastAddImport's return value goes to LoadImportData before the error output
                    // is checked, so LoadImportData runs even when aErrorInfo is set.
                    LoadImportData(Prilarix.Baidu.Feed.Client.Common.ExportHelper.FastAddImport(_FilePath, out var aErrorInfo));
                    if (aErrorInfo != null)
                    {
                        SetImportError(true);
                        InvokeHelper.Invoke(this, delegate
                        {
                            // The second element of the error info is shown as the message and the
                            // first as the caption.
                            _ = JwMessageBox.Show(aErrorInfo[1], aErrorInfo[0],
                                JwMessageBoxButton.OK, JwMessageBoxImage.Error);
                        });
                        return;
                    }
                });
                await task;
            }
            // The toggle is reset whether the dialog was cancelled or the import finished, so it
            // works like a push button.
            JwToggleButton_Import.IsChecked = false;
        }
    }
}
