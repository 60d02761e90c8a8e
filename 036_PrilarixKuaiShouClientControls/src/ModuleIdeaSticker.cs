/*
 * Provides a popup control for choosing a sticker style and entering its title, and returns both
 * as an MStickerStyle. Clicking the button or the preview image opens a ModuleSelectSticker dialog
 * loaded for the account set through SetAccount. The chosen key and value are kept in one shared
 * KeyValueItem, which drives the preview image, which grid is visible and whether the title box is
 * enabled. GetValue, also reached through ResultFilter, checks the title only while the box is
 * enabled, and SetValue puts a saved style back into the same state.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Kuaishou;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleIdeaSticker.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaSticker : UserControlPopup,IResultFilter<MStickerStyle>
    {
        /// <summary>
        /// Set by SetAccount, which should run before the sticker button is clicked, because
        /// LoadStyles receives this ID.
        /// </summary>
        long TaskAccountID { get; set; }
        public ModuleIdeaSticker()
        {
            InitializeComponent();
            this.Button_Sticker.Click += Button_Sticker_Click;
            Image_StickerStyle.MouseDown += Image_StickerStyle_MouseDown;
        }

        private void Image_StickerStyle_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the preview image reopens the same selection dialog; the handler does not
            // use its arguments, so nulls are passed.
            Button_Sticker_Click(null, null);
        }

        public void SetAccount(long accId)
        {
            this.TaskAccountID = accId;
        }
        /// <summary>
        /// Holds the current selection: Key names the preview image file and Value becomes
        /// OverlayType. The same instance is passed into the dialog as its preselected value.
        /// </summary>
        KeyValueItem keyValueItem = new KeyValueItem();
        private void Button_Sticker_Click(object sender, RoutedEventArgs e)
        {
            var view = new ModuleSelectSticker();
            view.SetValue(new List<KeyValueItem>() { this.keyValueItem });
            // If no styles load for the account, a message box is shown and no dialog opens.
            if (!view.LoadStyles(this.TaskAccountID, false))
            {
                JwMessageBox.Show("该账号未获取到贴纸样式数据");
                return;
            }
            if (ShellWindow.PopupShowDialog("选择贴纸", view,Window.GetWindow(this)))
            {
                this.keyValueItem.Key = view.Result.Data[0].Key;
                this.keyValueItem.Value = view.Result.Data[0].Value;
                // An empty Value means no sticker was chosen, so the preview is hidden and the
                // title box is cleared and disabled.
                if (!string.IsNullOrEmpty(this.keyValueItem.Value))
                {
                    Image_StickerStyle.Source = new BitmapImage(new Uri("pack://application:,,,/Image/Sticker/" + this.keyValueItem.Key + ".png"));
                    Grid_SelectStickerStyle.Visibility = Visibility.Collapsed;
                    Grid_StickerStyle.Visibility = Visibility.Visible;
                    TextBox_StickerTitle.IsEnabled = true;
                }
                else
                {
                    Grid_StickerStyle.Visibility = Visibility.Collapsed;
                    Grid_SelectStickerStyle.Visibility = Visibility.Visible;
                    TextBox_StickerTitle.Clear();
                    TextBox_StickerTitle.IsEnabled = false;
                }
            }
        }

        Result<MStickerStyle> _Result = new Result<MStickerStyle>();
        public Result<MStickerStyle> Result { get => _Result; private set => _Result = value; }
        public Result<MStickerStyle> GetValue()
        {
            // A disabled title box means no sticker is selected, which counts as success with null
            // data.
            if(this.TextBox_StickerTitle.IsEnabled)
            {
                MStickerStyle mStickerStyle = new MStickerStyle();
                mStickerStyle.StickerTitle = this.TextBox_StickerTitle.Text.Trim();
                if (string.Empty.Equals(mStickerStyle.StickerTitle))
                {
                    return this.Result.Fail("请输入贴纸标题");
                }
                // Length is checked after trimming, so "  abc  " counts as 3.
                if (mStickerStyle.StickerTitle.Length > 14)
                {
                    return this.Result.Fail("贴纸标题只能输入14个字符");
                }
                mStickerStyle.OverlayType = keyValueItem.Value;
                return this.Result.Success(mStickerStyle);
            }
            return this.Result.Success(null);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(MStickerStyle data)
        {
            if(data != null)
            {
                // Key is the text before the first hyphen of OverlayType, so "star-2" gives
                // "star", which then builds the same image path used at selection.
                this.keyValueItem.Key = data.OverlayType.Substring(0, data.OverlayType.IndexOf("-"));
                this.keyValueItem.Value = data.OverlayType;
                Image_StickerStyle.Source = new BitmapImage(new Uri("pack://application:,,,/Image/Sticker/" + this.keyValueItem.Key + ".png"));
                Grid_SelectStickerStyle.Visibility = Visibility.Collapsed;
                Grid_StickerStyle.Visibility = Visibility.Visible;
                TextBox_StickerTitle.IsEnabled = true;
                TextBox_StickerTitle.Text = data.StickerTitle;
            }
        }
    }
}
