/*
 * Builds a popup that uploads chosen MP4 videos to one or more selected accounts. Initl wires the
 * account picker, the file-picking control's callbacks and the upload control's per-item upload
 * routine. On submit, ClickSubmitAsynV2 pairs every selected account with every selected video,
 * swaps the selection grid for the upload grid and hands the pairs to the upload control. Each
 * pair is uploaded by the ToUploadMaterial callback, which first removes a video with the same MD5
 * from that account. Progress is reported to ControlManager as numeric status codes: after the
 * upload is started, when the finish button is pressed, and when the window closes with items
 * still waiting.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using static QuaveNor.Ellanix.Account;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
// The open-path store is the main database's (as UploadImageToLibrary names it); the video calls are 008's (as ShareHelper names them).
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using Video = QuaveNor.Baidu.Feed.Video;

namespace Prilarix.Baidu.Feed.Client.Controls
{

    /// <summary>
    /// UploadVideoToAcc.xaml 的交互逻辑
    /// </summary>
    public partial class UploadVideoToAcc : UserControlPopup, IResultFilter<Boolean>
    {
        #region Init

        /// <summary>
        /// Orientation of the most recently checked video: true for portrait, false for landscape.
        /// A square video leaves the previous value unchanged.
        /// </summary>
        private Boolean isH = true;
        /// <summary>
        /// Set to true by the upload callback after any single upload succeeds, and never reset
        /// here.
        /// </summary>
        public Boolean HasSuccess { get; set; } = false;

        public Boolean IsStata = true;
        public UploadVideoToAcc()
        {
            InitializeComponent();

            Initl();
        }

        /// <summary>
        /// All wiring happens inside one try block, so an exception is only logged and leaves the
        /// control partly set up.
        /// </summary>
        private void Initl()
        {
            try
            {
                SetButton(ButtonType.Submit, text: "开始");
                SetButton(ButtonType.Cancel, Visibility.Collapsed);
                this.ClickSubmitAsyn += new ButtonClickEventHandler(ClickSubmitAsynV2);
                // Wraps each account item in a combo item, and preselects the accounts already
                // selected in the main control by matching their accId as a string key.
                JwComboBox_AccList.ItemsSource = FeedHelpers.FeedDataHelper.GetAccountItems(true)?.Select(c => new Prilarix.Control.JwComboBoxItem(c, null));
                if (ControlManager.MainControl.SelectedLoginInfo != null && ControlManager.MainControl.SelectedLoginInfo.Count > 0)
                {
                    JwComboBox_AccList.SetSelectedByKey(ControlManager.MainControl.SelectedLoginInfo.Select(c => c.accId.ToString()).ToArray());
                }

                MySelectMaterial.AddButtonText = "添加视频";
                MySelectMaterial.AddButtonToolTip = "添加视频到列表";
                // Accepts a file only when its lowercased extension equals "mp4", so "MP4" and
                // "Mp4" also pass.
                MySelectMaterial.CheckMaterialFile = (a) =>
                {
                    //mp4格式视频
                    if (!a.Extension.ToLower().Equals("mp4"))
                    {
                        return false;
                    }
                    return true;
                };
                // Only records orientation and always returns true, so no file is rejected at this
                // step.
                MySelectMaterial.ReCheckMaterialFile = (a) =>
                {
                    if (a.PixelHeight > a.PixelWidth)
                    {
                        isH = true;
                    }
                    else if (a.PixelHeight < a.PixelWidth)
                    {
                        isH = false;
                    }
                    return true;
                };
                // The thumbnail is named after the file's MD5, so identical content always maps to
                // the same PNG path in the user's material folder. The using declaration disposes
                // the bitmap once the method returns, after it has been saved.
                MySelectMaterial.GetImagePath = (a) =>
                {
                    using var img = MaterialHelper.GetThumbnail(a.FilePath);
                    var thunmbnailpath = System.IO.Path.Combine(QuaveNor.Config.GetUserMaterialPath(Prilarix.Common.EPlatform.BaiduFeed), $"{a.MD5}.png");
                    MaterialHelper.SaveBitmap(img, thunmbnailpath, System.Drawing.Imaging.ImageFormat.Png);
                    return thunmbnailpath;
                };

                MySelectMaterial.SelectMaterialFile = () =>
                {
                    try
                    {
                        // Key 0 is the slot used both to read and to store the last folder videos
                        // were picked from.
                        var InitialDirectory = DataManager.Methods.GetOpenPathEvent(0);

                        OpenFileDialog openFileDialog = new OpenFileDialog
                        {
                            InitialDirectory = Directory.Exists(InitialDirectory) ? InitialDirectory : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                            Multiselect = true,
                            Filter = "媒体文件(*.mp4)|*.mp4"
                        };
                        if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // Only the first file's folder is stored; with multiselect every
                            // chosen file shares that folder anyway.
                            if (openFileDialog.FileNames.Length > 0)
                                DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(openFileDialog.FileNames[0]), 0);

                            return openFileDialog.FileNames.ToList();
                        }
                        // A cancelled dialog and a failure inside it both return null rather than
                        // an empty list.
                        return null;
                    }
                    catch (Exception ex)
                    {
                        Core.Logger.Error("选择视频文件失败", ex);
                        return null;
                    }
                };

                //全量上传
                MyUploadMaterial.Whole_Button.Click += new RoutedEventHandler((a, b) =>
                {
                    try
                    {
                        var datas = MyUploadMaterial.ExGridMem_Material.ItemsSource;

                        var datass = new List<MUploadMaterialToAccItem>();
                        foreach (var item in datas)
                        {
                            var _item = (MUploadMaterialToAccItem)item;
                            if (_item.Status == (Int32)EUploadMaterialToAccStatus.Faile)
                            {
                                datass.Add(_item);
                            }
                        }
                        MyUploadMaterial.WholeUpdate(datass);
                    }
                    catch (Exception ex)
                    {
                        Core.Logger.Error("全量上传失败", ex);
                    }
                });

                this.Loaded += new RoutedEventHandler((a, b) =>
                {
                    // The closing hook is attached on Loaded because the hosting window is only
                    // reachable through GetWindow once the control is in the visual tree.
                    Window.GetWindow(this).Closing +=
                       new System.ComponentModel.CancelEventHandler((a, b) =>
                       {

                           // Only asks for confirmation while the upload grid is showing. While
                           // videos are still being selected, the window closes freely.
                           if (Grid_Upload.Visibility == Visibility.Visible && Grid_Select.Visibility == Visibility.Collapsed)
                           {
                               var datas = MyUploadMaterial.ExGridMem_Material.ItemsSource;
                               Boolean AllSucess = true;
                               foreach (var item in datas)
                               {
                                   var _item = (MUploadMaterialToAccItem)item;
                                   // A single row still in Wait status is enough to treat the
                                   // upload as unfinished.
                                   if (_item.Status == (Int32)EUploadMaterialToAccStatus.Wait)
                                   {
                                       AllSucess = false;
                                       break;
                                   }
                               }
                               if (!AllSucess)
                               {
                                   if (JwMessageBox.Show("上传未完成，如您关闭窗口则会强制移除未完成的数据，请问您是否要停止？", "询问", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK)
                                   {
                                       // If the user confirms, the upload status is switched off
                                       // with code 0. Otherwise setting Cancel keeps the window
                                       // open.
                                       ControlManager.SwitchUploadVideoStatus(false, 0, Window.GetWindow(this));
                                   }
                                   else
                                   {
                                       b.Cancel = true;
                                   }
                               }
                           }
                       });
                });

                // The tag list is limited to video tags and loaded before any selection can
                // happen. Its selected tags are read again at submit time.
                ModuleTagList_TagList.eGroup = EGroupType.Video;
                ModuleTagList_TagList.Refresh();

                MyUploadMaterial.ToUploadMaterial = (a) =>
                {
                    try
                    {

                        //删除已经上传的文件
                        //查询数据
                        var VideoListResult = Video.VideoList(a.AccItem.Aid, EGetMaterialColumnType.MaterialMd5, new List<Object>() { a.MaterialItem.MaterialMd5 });

                        // Only the first match is deleted. With no match, the upload goes ahead
                        // directly.
                        if (VideoListResult.Datas.Count() > 0)
                        {
                            //删除文件
                            Video.Delete(a.AccItem.Aid, new List<Int64>() { VideoListResult.Datas.FirstOrDefault().VideoId }.ToArray());
                        }

                        //上传文
                        var UploadResult = Video.UploadVideo(a.AccItem.Aid, a.MaterialItem.MaterialFile, a.MaterialName);
                        // A failed upload passes its own message back to the row. Only a
                        // successful one reaches the HasSuccess flag.
                        if (UploadResult.Status != EStatus.Success)
                        {
                            return new Result<Object>().Fail(UploadResult.Message);
                        }

                        HasSuccess = true;

                        return new Result<Object>().Success();
                    }
                    catch (Exception ex)
                    {
                        Core.Logger.Error("计划生成失败", ex);
                        return new Result<Object>().Fail("上传失败");
                    }
                };
            }
            catch (Exception ex)
            {
                Core.Logger.Error("单文件上传-初始化构件失败", ex);
            }
        }
        #endregion

        #region ButtonClick

        /// <summary>
        /// Builds the full cross product of selected accounts and videos. For example, 2 accounts
        /// and 3 videos give 6 upload rows, each handled separately by ToUploadMaterial.
        /// </summary>
        private IResult ClickSubmitAsynV2(ButtonType a, UserControlPopup b)
        {
            try
            {
                var Accs = JwComboBox_AccList.GetSelectedItems();

                var Materials = MySelectMaterial.GetValue();

                var MaterialToAccs = new List<MUploadMaterialToAccItem>();

                foreach (var Acc in Accs)
                {
                    foreach (var Material in Materials)
                    {
                        MaterialToAccs.Add(new MUploadMaterialToAccItem((AccItem)Acc.Tag, Material));
                    }
                }

                #region Start

                // The finish handler hides the window and reports a status code. It reports 1
                // while any row is still waiting, 2 when every row succeeded, and 3 otherwise.
                ClickExtend3 += new UserControlPopup.ButtonClickEventHandler((a, b) =>
                {
                    Window.GetWindow(this).Visibility = Visibility.Collapsed;

                    var datas = MyUploadMaterial.ExGridMem_Material.ItemsSource;

                    var isW = true;

                    Int32 successCount = 0;

                    // The loop stops at the first row in Wait status, so successCount only counts
                    // rows before it. An empty grid leaves isW true and reports code 1.
                    foreach (MUploadMaterialToAccItem item in datas)
                    {
                        if (item.Status == (Int32)EUploadMaterialToAccStatus.Wait)
                        {
                            isW = true; break;
                        }

                        isW = false;

                        if (item.Status == (Int32)EUploadMaterialToAccStatus.Success)
                        {
                            successCount++;
                        }
                    }

                    if (isW)
                    {
                        ControlManager.SwitchUploadVideoStatus(true, 1, Window.GetWindow(this));
                    }
                    else
                    {
                        if (successCount == datas.Count())
                        {
                            ControlManager.SwitchUploadVideoStatus(true, 2, Window.GetWindow(this));
                        }
                        else
                        {
                            ControlManager.SwitchUploadVideoStatus(true, 3, Window.GetWindow(this));
                        }
                    }

                    return Result.Success();

                });

                #endregion

                // Show and Hide are local functions run through InvokeHelper so that button and
                // grid changes are made against this control's dispatcher.
                void Show()
                {

                    SetButton(ButtonType.Cancel, Visibility.Collapsed);
                    SetButton(ButtonType.Extend3, Visibility.Visible, text: "完成", IsEnabled: true);

                    Grid_Select.Visibility = Visibility.Collapsed;
                    Grid_Upload.Visibility = Visibility.Visible;
                }

                InvokeHelper.Invoke(Show, this, true, System.Windows.Threading.DispatcherPriority.Normal);

                // Type and Tags are set before ToUpload so the upload control already has them
                // when it receives the rows.
                MyUploadMaterial.Type = 1;

                var Tags = ModuleTagList_TagList.JwComboFakeTree_Tags.GetSelectedDatas().Select(a => (TagData)a.Tag).ToList();

                MyUploadMaterial.Tags = Tags;

                MyUploadMaterial.ToUpload(MaterialToAccs);

                // Unsubscribing ClickSubmitAsynV2 keeps a further submit from starting a second
                // batch, and the Extend3 button is relabelled to close.
                void Hide()
                {
                    ClickSubmitAsyn -= ClickSubmitAsynV2;

                    SetButton(ButtonType.Cancel, Visibility.Collapsed);
                    SetButton(ButtonType.Submit, Visibility.Collapsed);

                    SetButton(ButtonType.Extend3, Visibility.Visible, "关闭", IsEnabled: true);

                    var isShow = ControlManager.UploadVideoIsShow();

                    var successCount = 0;

                    // The first row with Status 2 reports code 3 and ends the scan. If no such row
                    // is found, successCount equals the row count and code 2 is reported instead.
                    foreach (MUploadMaterialToAccItem item in MyUploadMaterial.ExGridMem_Material.ItemsSource)
                    {
                        if (item.Status == 2)
                        {
                            ControlManager.SwitchUploadVideoStatus(isShow, 3, Window.GetWindow(this));
                            break;
                        }
                        successCount++;
                    }

                    if (successCount == MyUploadMaterial.ExGridMem_Material.ItemsSource.Count())
                    {
                        ControlManager.SwitchUploadVideoStatus(isShow, 2, Window.GetWindow(this));
                    }

                }

                InvokeHelper.Invoke(Hide, this, true, System.Windows.Threading.DispatcherPriority.Normal);

                return Result.Success(true);
            }
            catch (Exception ex)
            {
                Core.Logger.Error("全量上传失败", ex);
                return Result.Fail("上传失败");
            }
        }

        #endregion

        #region Method

        public Result<Boolean> Result { get; private set; } = new Result<bool>();
        /// <summary>
        /// Fails when no account or no video is selected, and returns the matching prompt text.
        /// Otherwise it returns success.
        /// </summary>
        public override IResult ResultFilter()
        {
            var a = JwComboBox_AccList.GetSelectedItems();
            if (a == null || a.Count == 0)
            {
                return Result.Fail("请选择账户");
            }

            var b = MySelectMaterial.GetValue();
            if (b == null || b.Count == 0)
            {
                return Result.Fail("请选择要上传的视频");
            }

            return Result.Success();
        }
        /// <summary>
        /// Always reports success with true, whatever was uploaded.
        /// </summary>
        public Result<Boolean> GetValue()
        {
            return Result.Success(true);
        }
        /// <summary>
        /// Stores the given value as a successful result in the Result property.
        /// </summary>
        public void SetValue(Boolean data)
        {
            Result.Success(data);
        }

        #endregion
    }
}
