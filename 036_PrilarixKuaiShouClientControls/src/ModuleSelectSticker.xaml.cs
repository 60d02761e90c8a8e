/*
 * Shows a popup for choosing sticker styles. LoadStyles fetches the styles for an account, builds
 * a tile with a checkbox for each one, and pre-checks the choice given earlier through SetValue.
 * Clicks on a tile and clicks on its checkbox both end up in selected; the clickProcess flag stops
 * programmatic IsChecked changes from running it a second time. In normal mode one style or the
 * empty option can be checked, and a combo box offers its overlay position. In ad mode several
 * styles can be checked up to MaxNum, and GetValue turns the checked set back into KeyValueItem
 * entries.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using CreativeWordStylesInfo = QuaveNor.Kuaishou.Model.CreativeWordStylesInfo;
using Image = System.Windows.Controls.Image;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleSelectSticker.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSelectSticker : UserControlPopup, IResultFilter<List<KeyValueItem>>
    {
        //当前是否广告
        private bool CurrentIsAdvProgram = false;

        //过滤用的新结果集
        private Result<List<KeyValueItem>> result = new Result<List<KeyValueItem>>();

        //所有Sytle
        private List<CreativeWordStylesInfo> wordStyles = null;

        //Key: stickerStyleId value:checkBox
        private Dictionary<int, JwCheckBox> checkBoxDic = new Dictionary<int, JwCheckBox>();

        //当前选择的 key:stickerStyleId value:checkBox
        private Dictionary<string, JwCheckBox> checkedStyleDic = new Dictionary<string, JwCheckBox>();

        //Key: 粘贴样式ID Value:样式位置选择
        private List<KeyValueItem> ReciveArry { get { return _reciveArry; } set { _reciveArry = value; } }
        /// <summary>
        /// Holds the list from SetValue until LoadStyles reads it, and is the same list that
        /// GetValue clears and fills.
        /// </summary>
        private List<KeyValueItem> _reciveArry = new List<KeyValueItem>();

        //Key: 粘贴样式ID Value:样式位置选择
        private KeyValueItem ReciveOne { get { return _reciveOne; } set { _reciveOne = value; } }
        /// <summary>
        /// In normal mode this is the single choice; LoadStyles may replace it with the first item
        /// of ReciveArry, so GetValue then changes that shared item.
        /// </summary>
        private KeyValueItem _reciveOne = new KeyValueItem();

        /// <summary>
        /// Only read in ad mode, as the number of checked styles at which the remaining tiles are
        /// disabled.
        /// </summary>
        public int MaxNum { get => _maxNum; set => _maxNum = value; }
        private int _maxNum = 0;

        public ModuleSelectSticker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载模块
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="isAdvProgram"></param>
        /// <returns></returns>
        public bool LoadStyles(long accId, bool isAdvProgram = false)
        {
            try
            {
                CurrentIsAdvProgram = isAdvProgram;
                if (isAdvProgram)
                {
                    StackPanel_Pos.Visibility = Visibility.Collapsed;
                    Border_None.Visibility = Visibility.Collapsed;
                }
                else
                {
                    //只有单选,默认选中-都不选中二选一
                    if (ReciveArry != null && ReciveArry.Count == 1)
                    {
                        ReciveOne = ReciveArry[0];
                    }

                    // An empty key means no style was chosen before, so the explicit empty option
                    // starts checked.
                    if (string.IsNullOrEmpty(ReciveOne.Key))
                    {
                        // The flag is cleared so the Checked handler does not call selected; the
                        // empty checkbox is instead registered in checkedStyleDic by hand under
                        // string.Empty.
                        clickProcess = false;
                        JwCheckBox_Empty.IsChecked = true;
                        clickProcess = true;
                        checkedStyleDic.Add(string.Empty, JwCheckBox_Empty);
                    }
                }

                //查询样式
                var result = QuaveNor.Feed.Kuaishou.Tool.ListCreativeWordStyle(accId);
                // A failed query leaves the panel without tiles and reports false, the same as an
                // exception.
                if (result.Status != QuaveNor.EStatus.Success)
                    return false;
                wordStyles = result.Datas.ToList();
                foreach (var item in wordStyles)
                {
                    Border border = new Border();
                    border.Width = 100;
                    border.Height = 100;
                    border.CornerRadius = new System.Windows.CornerRadius(3);
                    border.Margin = new System.Windows.Thickness(10, 10, 10, 0);
                    border.BorderThickness = new System.Windows.Thickness(1);
                    border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#20FFFFFF"));

                    Grid grid = new Grid();
                    // The grid and the checkbox carry the same style id, which lets Grid_MouseDown
                    // find the checkbox through checkBoxDic.
                    grid.Tag = item.StickerStyleId;
                    grid.MouseDown += Grid_MouseDown;
                    grid.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#20FFFFFF"));

                    Image image = new Image();
                    image.Width = 75;
                    image.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                    image.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                    image.Source = new BitmapImage(new Uri("http://assets.example/idpic/" + item.StickerStyleId + ".png"));

                    var jwCheckBox = new JwCheckBox()
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                        VerticalAlignment = System.Windows.VerticalAlignment.Top,
                        Tag = item.StickerStyleId,
                    };
                    // Both Checked and Unchecked go to one handler, and selected tells them apart
                    // by reading IsChecked.
                    jwCheckBox.Checked += JwCheckBox_Checked;
                    jwCheckBox.Unchecked += JwCheckBox_Checked;

                    // A repeated StickerStyleId throws here, and the catch below makes LoadStyles
                    // return false.
                    checkBoxDic.Add(item.StickerStyleId, jwCheckBox);

                    grid.Children.Add(image);
                    grid.Children.Add(jwCheckBox);
                    border.Child = grid;
                    WrapPanel_Styles.Children.Add(border);

                    if (!isAdvProgram)
                    {
                        if (ReciveOne.Key == item.StickerStyleId.ToString())
                        {
                            // clickProcess is true at this point, so the Checked handler runs
                            // selected; it unchecks the empty option and fills the position combo,
                            // using ReciveOne.Value if one was given.
                            jwCheckBox.IsChecked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XLogSys.Print.Error("加载贴纸样式失败", ex);
                return false;
            }
            return true;
        }

        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // With the flag cleared, flipping IsChecked inside selected does not also trigger the
            // checkbox handler.
            clickProcess = false;
            var grid = sender as Grid;
            if (grid.Tag == null)
            {
                // A grid without a Tag is treated as the empty option.
                selected(JwCheckBox_Empty, true);
            }
            else
            {
                // The grid Tag holds the int style id, which is the key of checkBoxDic.
                selected(checkBoxDic[Convert.ToInt32(grid.Tag)], true);
            }
            clickProcess = true;
        }

        /// <summary>
        /// When false, changes to IsChecked come from code and JwCheckBox_Checked ignores them.
        /// </summary>
        private bool clickProcess = true;
        private void JwCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (clickProcess)
            {
                var check = sender as JwCheckBox;
                // turn is false here because the checkbox has already changed its own state.
                selected(check, false);
            }
        }

        private void selected(JwCheckBox check, bool turn)
        {
            try
            {
                // The empty option has no Tag, so its key stays string.Empty, matching the entry
                // LoadStyles adds.
                string key = string.Empty;
                var stickerId = check.Tag;
                if (stickerId != null)
                {
                    key = stickerId.ToString();
                }

                // Only clicks on a tile ask for a flip; clicks on the checkbox arrive already
                // flipped.
                if (turn)
                    check.IsChecked = !check.IsChecked.Value;

                if (check.IsChecked == true)
                {
                    // Normal mode allows one choice, so earlier checkboxes are unchecked with the
                    // handler suppressed and the dictionary is cleared before the new key is
                    // added.
                    if ((!CurrentIsAdvProgram) && checkedStyleDic.Count > 0)
                    {
                        foreach (var item in checkedStyleDic.Values)
                        {
                            clickProcess = false;
                            item.IsChecked = false;
                            clickProcess = true;
                        }
                        checkedStyleDic.Clear();
                    }
                    checkedStyleDic.Add(key, check);

                    // In ad mode, reaching the limit disables the Border around each unchecked
                    // tile; for example, with MaxNum 2 the second check locks all other tiles.
                    if (CurrentIsAdvProgram && checkedStyleDic.Count >= MaxNum)
                    {
                        foreach (var item in checkBoxDic)
                        {
                            if (!checkedStyleDic.ContainsKey(item.Key.ToString()))
                                ((Border)item.Value.Parent.GetParent()).IsEnabled = false;
                        }
                    }

                    if (stickerId != null)
                    {
                        // The empty option was handled above, so only real style ids get here and
                        // look up their model by the string key.
                        var model = wordStyles.Find(p => p.StickerStyleId.ToString() == key);
                        List<JwComboBoxItem> jwComboBoxItems = new List<JwComboBoxItem>();
                        foreach (var item in model.StickerStyles)
                        {
                            // The style id prefix is removed to get the position name; for style
                            // 5, "5_prologue" becomes "prologue" and shows as 片头, and any name
                            // other than prologue or epilogue shows as 全程.
                            string value = item.OverlayType.Replace(key + "_", "");
                            string argument = string.Empty;
                            if ("prologue".Equals(value))
                            {
                                argument = "片头";

                            }
                            else if ("epilogue".Equals(value))
                            {
                                argument = "片尾";
                            }
                            else
                            {
                                argument = "全程";
                            }
                            jwComboBoxItems.Add(new JwComboBoxItem()
                            {
                                Key = item.OverlayType,
                                Value = argument
                            });
                        }
                        ComboBox_StylePos.ItemsSource = jwComboBoxItems;
                        // A stored position is used once to restore the earlier selection and then
                        // set to null, so later choices default to the first entry.
                        if (string.IsNullOrEmpty(ReciveOne.Value))
                        {
                            ComboBox_StylePos.SelectedIndex = 0;
                        }
                        else
                        {
                            ComboBox_StylePos.SetSelectedByKey(ReciveOne.Value);
                            ReciveOne.Value = null;
                        }
                    }
                    else
                    {
                        ComboBox_StylePos.ItemsSource = null;
                    }
                }
                else
                {
                    // Unchecking removes the key and empties the position list, so GetValue will
                    // find no position.
                    checkedStyleDic.Remove(key);
                    ComboBox_StylePos.ItemsSource = null;

                    // Falling to one below the limit means the tiles were disabled just before, so
                    // every tile in the panel is enabled again.
                    if (CurrentIsAdvProgram && checkedStyleDic.Count == MaxNum - 1)
                    {
                        foreach (Border item in WrapPanel_Styles.Children)
                        {
                            item.IsEnabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XLogSys.Print.Error("选择贴纸样式失败", ex);
            }
        }

        public Result<List<KeyValueItem>> Result { get => result; private set => result = value; }
        public Result<List<KeyValueItem>> GetValue()
        {
            // The list is cleared in place, so a list passed to SetValue is cleared and refilled
            // too.
            ReciveArry.Clear();
            if (CurrentIsAdvProgram)
            {
                // Ad mode returns one entry per checked key, with no position value.
                foreach (var item in checkedStyleDic)
                {
                    ReciveArry.Add(new KeyValueItem() { Key = item.Key });
                }
            }
            else
            {
                // Reset first, so that without exactly one checked entry the result is a single
                // item with an empty key.
                ReciveOne.Key = string.Empty;
                ReciveOne.Value = null;
                if (checkedStyleDic.Count == 1)
                {
                    ReciveOne.Key = checkedStyleDic.Keys.ElementAt(0);
                    // The position is read only when the combo has a selection; the empty option
                    // leaves the combo without items.
                    if (ComboBox_StylePos.SelectedIndex >= 0)
                    {
                        ReciveOne.Value = ComboBox_StylePos.GetSelectedKey();
                    }
                }

                // Normal mode always returns exactly one item, and an empty Key means no style.
                ReciveArry.Add(ReciveOne);
            }
            return Result.Success(ReciveArry);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(List<KeyValueItem> data)
        {
            // A null list keeps the current selection; call this before LoadStyles so the choice
            // can be pre-checked.
            if (data != null)
                _reciveArry = data;
        }
    }
}
