/*
 * Handles the toolbar buttons and cell clicks of the idea grid: bulk enable, bulk pause, a
 * pause-choice dialog, two kinds of export with a per-column value formatter, opening a board
 * link, and editing a single idea. Each write action logs a click through TrackingManager, checks
 * write permission and the grid selection, then hands GetSelectedAccountIndex and a lambda calling
 * _controller.OpenAndCloseIdea or UpdateIdea to UserControllerService.RunWork. Dialog actions
 * attach a ClickSubmit handler to the popup content before ShellWindow.PopupShowDialog; that
 * handler does the work and returns an IResult, and RefreshData runs only when the dialog returns
 * true. Every handler except JwButton_Export_Click catches and logs exceptions instead of
 * rethrowing.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Idea;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class IdeaControl : MainControlContent
    {

        /// <summary>
        /// The clicked row comes from the button's Tag cast to IdeaItem; a link opens only when
        /// ideatype is "1" and materialstyle matches one of the six listed strings, otherwise the
        /// click does nothing.
        /// </summary>
        void JwImageView_MaterialBoard_MouseDown(object sender, MouseButtonEventArgs e) {
            try {
                var button = sender as Prilarix.Control.JwButtonImage;
                IdeaItem r = button.Tag as IdeaItem;

                if (r.ideatype == "1") {
                    if (r.materialstyle == "42|1" || r.materialstyle == "402" || r.materialstyle == "41|2" || r.materialstyle == "402|2" || r.materialstyle == "403|1" || r.materialstyle == "403") {
                        // The URL is the Value of the first entry returned by GetBoardShareUrl; a
                        // videoid that does not convert to a number is passed as 0.
                        FileHelper.ProcessStart(Controllers.QueryManagerController.GetBoardShareUrl(r.accountid, MyConvert.ToLong(r.videoid, 0)).FirstOrDefault().Value);
                    }
                }

            } catch (Exception ex) {
                LogHelper.Error("打开百家看板出错", ex);
            }
        }
        /// <summary>
        /// 批量启用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButton_Enabled_Click(object sender, RoutedEventArgs e) {

            try {

                // The click is tracked before the permission check, so attempts without write
                // permission are still recorded.
                TrackingManager.ClickAsync(ETrackCode.OnClick, 1001000, "", this.ToString());
                if (!UserControllerService.CheckPermisson(EPermissionOper.写入)) {
                    return;
                }
                // A null or empty selection stops here with a warning before any confirmation is
                // shown.
                var plans = GetSelectedAccountIndex();
                if (plans == null || plans.Count == 0) {
                    ShowMessage.Warning(Res.Tip_NotDataSelect, Res.MessageBox_Caption);
                    return;
                }
                // The confirmation text is built from the grid's SelectedCount between two
                // resource strings; any answer other than OK leaves the data untouched.
                if (JwMessageBox.Show(Res.Label_Msg_ConfirmOpenByCount + JwDataGrid_Idea.SelectedCount.ToString() + Res.Label_Msg_ToOpreation, Res.MessageBox_Caption_Hint, JwMessageBoxButton.OKCancel) == MessageBoxResult.OK) {
                    // RunWork receives the selector method itself rather than the list read above,
                    // so the selection is read again when the work runs; this handler passes false
                    // as OpenAndCloseIdea's second argument, the pause handler passes true.
                    if (UserControllerService.RunWork<long>(GetSelectedAccountIndex, p => _controller.OpenAndCloseIdea(p, false), Res.Label_Operation_ProcessIng).State == EResultCode.成功) {
                        TrackingManager.ClickAsync(ETrackCode.OnClick, 1008001, "", this.ToString());
                    }
                    // The grid is refreshed after any confirmed run, whether or not RunWork
                    // reported success.
                    this.RefreshData();
                }
            } catch (Exception ex) {
                LogHelper.Error(Res.Tip_ErrorHelp_WhenOpenOperation, ex);
            }
        }
        /// <summary>
        /// 批量暂停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButton_Pause_Click(object sender, RoutedEventArgs e) {

            try {

                TrackingManager.ClickAsync(ETrackCode.OnClick, 1008000, "", this.ToString());
                if (!UserControllerService.CheckPermisson(EPermissionOper.写入)) {
                    return;
                }
                // Emptiness is checked through the grid's selected keys here, while the work below
                // still takes its items from GetSelectedAccountIndex.
                if (JwDataGrid_Idea.GetSelectedKeys() == null || JwDataGrid_Idea.GetSelectedKeys().Count <=0) {
                    ShowMessage.Warning(Res.Tip_NotDataSelect, Res.MessageBox_Caption);
                    return;
                }
                if (JwMessageBox.Show(Res.Label_Msg_ConfirmStopByCount + JwDataGrid_Idea.SelectedCount.ToString() + Res.Label_Msg_ToOpreation, Res.MessageBox_Caption_Hint, JwMessageBoxButton.OKCancel) == MessageBoxResult.OK) {
                    // Same flow as bulk enable except the second argument is true; success is
                    // tracked with the same code as bulk enable.
                    if (UserControllerService.RunWork<long>(GetSelectedAccountIndex, p => _controller.OpenAndCloseIdea(p, true), Res.Label_Operation_ProcessIng).State == EResultCode.成功) {
                        TrackingManager.ClickAsync(ETrackCode.OnClick, 1008001, "", this.ToString());
                    }
                    this.RefreshData();
                }
            } catch (Exception ex) {
                LogHelper.Error(Res.Tip_ErrorHelp_WhenCloseOperation, ex);
            }
        }

        void JwButton_Modify_Click(object sender, RoutedEventArgs e) {

            try {
                TrackingManager.ClickAsync(ETrackCode.OnClick, 1003000, "", this.ToString());
                if (!UserControllerService.CheckPermisson(EPermissionOper.写入)) {
                    return;
                }
                if (JwDataGrid_Idea.GetSelectedKeys() == null || JwDataGrid_Idea.GetSelectedKeys().Count <= 0) {
                    ShowMessage.Warning(Res.Tip_NotDataSelect, Res.MessageBox_Caption);
                    return;
                }
                string title = Res.Label_Msg_SelfModifyStatusByCount;
              var idea=  GetCurIdeaItem();
              // The pause option in the dialog is shown only for a current item whose pause text
              // differs from Res.Tip_Culture_Pause; with no current item, or one whose pause
              // equals that text, showPause ends up false.
              bool useSecondStopBy5Pause = true;
              if (idea != null){
                  if (idea.pause.Equals(Res.Tip_Culture_Pause)){
                      useSecondStopBy5Pause = false;
                  }
              }
              bool showPause =idea==null? false:useSecondStopBy5Pause;
              var modifyChoice = new ModulePause();
              // The submit handler performs the update; the dialog itself only gathers the choice.
              modifyChoice.ClickSubmit += JwButtonSelfSingle_PlanEdit_ClickSubmit;
              modifyChoice.SetShow (showPause, this.JwDataGrid_Idea.SelectedCount );
              // RefreshData runs only when the dialog reports true.
              if (ShellWindow.PopupShowDialog(title, modifyChoice, Window.GetWindow(this)))
              {
                     RefreshData();
              }
            } catch (Exception ex) {
                LogHelper.Error(Res.Tip_ErrorHelp_WhenModifyPause, ex);
            }

        }
        /// <summary>
        /// Reads the chosen pause value from the dialog's Result.Data and applies it to the current
        /// selection; on success it returns the dialog's own Result, on failure the RunWork result,
        /// and null if anything throws, including an item that is not a ModulePause.
        /// </summary>
        IResult JwButtonSelfSingle_PlanEdit_ClickSubmit(UserControlPopup.ButtonType arg, object item) {
            try {
                ModulePause model = (ModulePause)item;
                var pause = model.Result.Data;
                IResult iresult = UserControllerService.RunWork<long>(GetSelectedAccountIndex, p => _controller.OpenAndCloseIdea(p, pause), Res.Label_Operation_ProcessIng);
                if (iresult.State == EResultCode.成功) {
                    TrackingManager.ClickAsync(ETrackCode.OnClick, 1003001, "", this.ToString());
                    return model.Result;
                }
                return iresult;
            } catch (Exception ex) {
                LogHelper.Error(Res.Tip_ErrorHelp_WhenModifyPause, ex);
                return null;
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButton_Export_Click(object sender, RoutedEventArgs e) {
            TrackingManager.ClickAsync(ETrackCode.OnClick, 1017000, "", this.ToString());
            // Export is handed entirely to SmartExport with the grid; this handler has no
            // exception handling of its own.
            ExportHelper.SmartExport(Res.Label_Idea_Export_FileName, JwDataGrid_Idea);

        }

        void JwButton_ExportFile_Click(object sender, RoutedEventArgs e) {
            try {
                // Each cell is passed through JwDataGrid_Idea_GetEntValue, so the file holds
                // display text instead of raw codes.
                ExportHelper.Export(JwDataGrid_Idea, Res.Label_ExportExcel, this.JwDataGrid_Idea_GetEntValue);
            } catch (Exception ex) {
                LogHelper.Error("JwButton_Export_Click", ex);
            }
        }
        /// <summary>
        /// Turns a raw cell value into export text: a null or empty value becomes "--", code
        /// columns become enum descriptions, and money values get two decimals; any failure is
        /// logged and yields null.
        /// </summary>
        object JwDataGrid_Idea_GetEntValue(DataReaderItem dataItem, SqlColumn column) {
            try {

                // A direct cast, so a cell holding a non-string value throws and reaches the catch
                // below.
                var value = (string)dataItem[column];
                if (value == null || string.IsNullOrEmpty(value)) {
                    return "--";
                }
                // The switch key is the lower-cased column Name; AsName is used only when Name is
                // null or empty and is not lower-cased, so an alias matches a case only if it is
                // already lower case.
                string name = column.Name?.ToLower();
                if (string.IsNullOrEmpty(name)) {
                    name = column.AsName;
                }
                switch (name) {
                    case "ideaid":
                        return value;
                    case "ideatype":
                        // Values that do not parse as integers are looked up as code 0, as in the
                        // status and order cases below.
                        int? code = MyConvert.ToInt(value, 0);
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.创意形式, code);
                    case "pause":
                        return CommonTypeManager.GetPauseDesc(value);
                    case "substatus":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.推广状态, MyConvert.ToInt(value, 0));
                    case "logicstatus":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.推广状态, (MyConvert.ToInt(value, 0)));
                    case "floworder":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.投放顺序, (MyConvert.ToInt(value, 0)));
                    case "ispkg"://是否国补
                        // A value that does not parse as a boolean counts as false and exports as
                        // the "no" label.
                        if (MyConvert.ToBool(value, false)) {
                            return Res.Label_Msg_IsYes;//"是";
                        } else {
                            return Res.Label_Msg_IsNo;// "否";
                        }
                    case "price":
                        // For example "12.5" exports as "12.50" followed by the cash unit, while
                        // "0" or a non-numeric value exports as an empty string.
                        var price = MyConvert.ToDouble(value, 0);
                        if (price == 0)
                            return "";
                        return price.ToString("0.00") + Res.CommonTips_CashUnit;
                    case "kbpkg":
                        // Same rule as price without the unit: "3" becomes "3.00", and zero or
                        // unparsable becomes empty.
                        var f = MyConvert.ToDouble(value, 0);
                        if (f == 0)
                            return "";
                        return f.ToString("0.00");
                    default:
                        return value;
                }

            } catch (Exception ex) {
                LogHelper.Error("获取值出错", ex);
                return null;
            }

        }

        void JwButtonSelfSingle_IdeaEdit_Click(object sender, RoutedEventArgs e) {

            try {
                #region 监控功能
                TrackingManager.ClickAsync(ETrackCode.OnClick, 1014000, "", this.ToString());
                #endregion
                if (!UserControllerService.CheckPermisson(EPermissionOper.写入)) {
                    return;
                }
                var ideaIt = GetCurIdeaItem();
                // Both a non-empty selection and a current item are required; either missing shows
                // a prompt and stops.
                if (this.JwDataGrid_Idea .SelectedCount <= 0 || ideaIt==null) {

                    JwMessageBox.Show(Res.Label_Tip_PleaseSelectItemForOperation);//请选中一个创意项目修改
                    return;
                }
                List<AccItem> selectAccList = new List<AccItem>();
                // Find returns null when the account is not in AppConfig.AccountList, and the list
                // then stays empty.
                AccItem accitem = AppConfig.AccountList.Find(p => p.AccountId == ideaIt.accountid);
                if (accitem != null) {
                    selectAccList.Add(accitem);
                }
                IdeaEdit editplan;
                // The idea is reloaded by its ID rather than taken from the grid row; if loading
                // fails the dialog is never built.
                if (!GetIdeInfo(ideaIt.accountid, ideaIt.ideaid, out editplan)) {
                    JwMessageBox.Show(Res.Tip_ReadIdeaInfoError);//"获取创意数据出错，请刷新重试");
                    return;
                }
                var incomingData = new SelectedIndex<IdeaEdit>(9, ideaIt.accountid, new List<IdeaEdit>() { editplan });

                string caption = Res.Label_Title_Idea_ModifyStatus;
                var uc = new Prilarix.Baidu.Feed.Client.Controls.Idea.IdeaEditControl() {
                    Width = 900,
                    MaxHeight = 700,
                    HorizontalAlignment = HorizontalAlignment.Center
                };
                // Each Tag always receives the id, while the display name is written only when
                // that box is a TextBox.
                uc.JwTextBox_Account.Tag = ideaIt.accountid;
                if (uc.JwTextBox_Account is TextBox)
                    (uc.JwTextBox_Account as TextBox).Text = ideaIt.accountname;
                uc.JwTextBox_Group.Tag = ideaIt.groupid;
                if (uc.JwTextBox_Group is TextBox)
                    (uc.JwTextBox_Group as TextBox).Text = ideaIt.groupname;
                uc.JwTextBox_Plan.Tag = ideaIt.planid;
                if (uc.JwTextBox_Plan is TextBox)
                    (uc.JwTextBox_Plan as TextBox).Text = ideaIt.planname;
                List<long> selection = new List<long>();
                // The group id is converted with a fallback of 0, and ftypes are queried for that
                // single group.
                selection.Add(MyConvert.ToLong(ideaIt.groupid, 0));
                var ftypes= Controllers.QueryManagerController.GetFtypes(ideaIt.accountid, selection);
                var planinfo = QuaveNor.Feed.Baidu.Plan.List(ideaIt.accountid, new long[] { ideaIt.planid });
                uc.Setftypes(ftypes);
                // The naUrl box is shown only when ftypes is not null, the plan's Subject is 3,
                // the materialstyle is neither 405 nor 406 and ftypes contains the literal "浅层链接";
                // when the outer condition holds but that literal is absent, visibility is left as
                // it was, and when it fails the box is collapsed.
                if (ftypes != null && planinfo.Datas[0].Subject == 3 &&
                    incomingData.keys[0].Materialstyle != 406 && incomingData.keys[0].Materialstyle != 405) {
                    if (ftypes.Contains("浅层链接")) {
                        uc.JwGroupBox_naUrl.Visibility = Visibility.Visible;
                        uc.JwTextBox_naUrl.Text = incomingData.keys[0].Material.NaUrl;
                    }
                }
                else
                    uc.JwGroupBox_naUrl.Visibility = Visibility.Collapsed;

                // The handler is attached before SetValue and before the dialog opens, so the
                // first submit already reaches it.
                uc.ClickSubmit += JwButtonSelfSingle_WordModify_ClickSubmit;

                uc.SetValue(new List<SelectedIndex<IdeaEdit>>() { incomingData });

                if (ShellWindow.PopupShowDialog(caption, uc, Window.GetWindow(this))) {
                    RefreshData();
                }
            } catch (Exception ex) {
                LogHelper.Error(Res.Tip_ReadIdeaInfoError, ex);
            }

        }

        /// <summary>
        /// Queries one idea by its ID and copies selected fields of the first returned record into
        /// a new IdeaEdit, casting IdeaType to int; a failed status or empty data logs the
        /// serialized response and returns false. ideaItem is assigned only after the whole
        /// initializer succeeds, so it is null whenever false is returned.
        /// </summary>
        bool GetIdeInfo(long accountId, long ideaId, out IdeaEdit ideaItem) {

            ideaItem = null;
            try {
                var findItem = QuaveNor.Feed.Baidu.Idea.List(accountId, EIdType.IdeaID, new long[] { ideaId });
                if (findItem.Status != EStatus.Success || findItem.Datas == null || findItem.Datas.Length == 0) {
                    LogHelper.Error("获取creative出错,id:" + ideaId.ToString() + ",ret:" + MyJson.SerializeObject(findItem));
                    return false;
                }
                var ideaInfo = findItem.Datas[0];
                ideaItem = new IdeaEdit() {
                    GroupId = ideaInfo.GroupId,
                    IdeaId = ideaInfo.IdeaId,
                    IdeaName = ideaInfo.IdeaName,
                    Materialstyle = ideaInfo.Materialstyle,
                    Pause = ideaInfo.Pause,
                    Material = ideaInfo.Material,
                    IdeaType = (int)ideaInfo.IdeaType,
                    ShowMt = ideaInfo.ShowMt,
                    Pageid = ideaInfo.Pageid
                };
                return true;

            } catch (Exception ex) {
                LogHelper.Error("获取计划实体数据出错", ex);
                return false;
            }
        }

        /// <summary>
        /// Only an IdeaEditControl is accepted, anything else returns null; its Result.Data is sent
        /// to UpdateIdea together with a lambda that reads the current selection, and SaveIdea is
        /// handed to RunWork as well. On success the view's own Result is returned so the popup
        /// receives it, on failure the RunWork result, and on an exception null.
        /// </summary>
        IResult JwButtonSelfSingle_WordModify_ClickSubmit(UserControlPopup.ButtonType arg, UserControlPopup data) {
            try {
                var view = data as Prilarix.Baidu.Feed.Client.Controls.Idea.IdeaEditControl;
                if (view == null) {
                    return null;
                }
                var item = view.Result.Data;
                var re = UserControllerService.RunWork<IdeaEdit>(() => _controller.UpdateIdea(() => { return GetSelectedAccountIndex(); }, item), SaveIdea, Res.Label_Operation_ProcessIng);//"正在批量处理中");

                if (re.State == EResultCode.成功) {
                    return view.Result;
                }
                return re;
            } catch (Exception ex) {
                LogHelper.Error("JwButtonSelfSingle_WordModify_ClickSubmit", ex);
                return null;
            }
        }
    }
}
