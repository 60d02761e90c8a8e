/*
 * Batch-edit handlers for audience targeting on the group grid: interest, gender, Android version,
 * phone launch price, article type and age. Each button handler first sends a tracking click. It
 * then requires the save permission and at least one selected grid key, and prefills a popup
 * module from the selected row when GetSelectedGroupItem returns one. It wires the module's
 * ClickSubmit to the matching result handler and reloads the grid when the dialog returns true.
 * Each result handler passes ShellWindow.WindowQueueRun a function that fetches the selected keys
 * and a factory that builds save jobs for them, then returns the module's Result on success or the
 * run result otherwise.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Baidu.Feed.Client.Controls.Target;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.v3;
using QuaveNor.Ellanix;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Login.V3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GroupEdit = QuaveNor.Model.GroupBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Interaction logic for GroupControl.xaml
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// Opens the interest popup. Its prefill comes from GetGroupEdit for the selected row's
        /// account and group, not from the grid row itself.
        /// </summary>
        private void OnButton_Click_3(object sender, RoutedEventArgs e)
        {
            try
            {
                // Code 1011000 is sent on every batch-edit click, before the permission and
                // selection checks, so refused clicks are still tracked. The result handlers send
                // 1011001 only after a successful save. The last two arguments label the action
                // and the targeting kind.
                TrackingManager.ClickAsync(ETrackCode.PageClick, 1011000L, "批量编辑", "兴趣定向");

                // When the save permission check fails, this handler returns without showing a
                // message of its own.
                if (!ShellWindow.CheckOemOper(EPermissionOper.Save)) return;
                // GetSelectedKeys is called twice, and the null test must come first so that Count
                // is never read on a null list.
                if (JwDataGrid_Group.GetSelectedKeys() == null || JwDataGrid_Group.GetSelectedKeys().Count == 0)
                {
                    JwMessageBox.ShowError("未选中任何记录");
                    return;
                }

                string title = "兴趣";
                string[] value=null;
                string[] valuekw = null;
                // This is the keyword-extend value the popup receives when no row is selected.
                int valueNumber = 1;

                // When srow is null, the popup opens without prefilled values. The edit still
                // applies to every selected key, because the result handler fetches the keys
                // again.
                var srow = GetSelectedGroupItem();
                if (srow != null)
                {
                    GroupEdit ledit;
                    // If the group's stored edit cannot be read, the popup is not opened at all
                    // and the user only sees the message.
                    if(!GetGroupEdit(srow.accountid, srow.groupid, out ledit))
                    {
                        JwMessageBox.Show("读取客户兴趣定向失败，请检查到期时间！");
                        return;
                    }

                    new SelectedIndex<GroupEdit>(9,srow.accountid,new List<GroupEdit>() { ledit});
                    // NewInterests holds interest ids as strings, and they are parsed to long
                    // further down.
                    value = ledit.Audience.NewInterests;
                    valuekw = ledit.Audience.Keywords;
                    // KeywordsExtend is nullable; a group with no stored value keeps the default
                    // of 1, as when no row is selected.
                    valueNumber = ledit.Audience.KeywordsExtend ?? valueNumber;
                }

                ModuleInterest module = new ModuleInterest()
                {
                    Height = 400,
                    Width = 710,
                };
                // The account is only set when GetSelectedGroupItem returned a row.
                if (srow != null)
                    module.SetAccid(srow.accountid);
                module.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(Interest_Result);
                module.SetShow(JwDataGrid_Group.SelectedCount);
                // Null arrays stay null rather than becoming empty lists. A string id such as "12"
                // becomes 12L. A non-numeric id makes long.Parse throw, which lands in the catch
                // below, so no popup is shown.
                TargetKeyInter targetKeyInter = new TargetKeyInter()
                {
                    Keys = valuekw != null ? valuekw.ToList() : null,
                    InIds = value != null ? value.Select(m => long.Parse(m)).ToList() : null
                };
                module.SetKeywordsExtend(valueNumber);
                module.SetValue(targetKeyInter);

                // Only a true result from the dialog triggers ReloadAsync, so the grid is
                // refreshed only after a save was confirmed.
                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    ReloadAsync();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed here, so this path shows the user no message
                // box.
                baidumaterial.Error("兴趣定向失败", ex);
            }
        }

        /// <summary>
        /// Submit handler for the interest popup. It saves the interests and the keyword-extend
        /// number as two jobs over the same selected keys.
        /// </summary>
        private IResult Interest_Result(UserControlPopup.ButtonType button, UserControlPopup module)
        {
            try
            {
                ModuleInterest module_interest = (ModuleInterest)module;
                // Result.Data and the extend value are read before WindowQueueRun is called, so
                // the job lambdas capture these locals instead of reading the module later.
                var value = module_interest.Result.Data;
                int valend = module_interest.GetKeywordsExtend();
                // The first lambda supplies the selected keys, and the second receives them as m
                // and builds the jobs from them. This way every job works on the same key list
                // that was fetched for this run.
                var r = ShellWindow.WindowQueueRun(() =>
                {
                    return this.JwDataGrid_Group.GetSelectedKeys();
                }, (m) =>
                {
                    var pb_interest = new PB_Interest(value, m);
                    var pb_keyword = new PB_KeywordEx(valend, m);

                    // The jobs are listed with the interest save first and the keyword-extend save
                    // second.
                    return new List<IProgress>() { pb_interest, pb_keyword };
                }, "兴趣");
                // Only on success is the save tracked and the module's own Result returned. Any
                // other state returns r, so the caller receives the run's outcome instead.
                if (r.State == ESState.Success)
                {
                    TrackingManager.ClickAsync(ETrackCode.PageClick, 1011001L, "保存客户兴趣定向设置", "兴趣定向");
                    return module_interest.Result;
                }
                return r;
            }
            catch (Exception ex)
            {
                baidumaterial.Error("目标兴趣失败", ex);
                // After an exception the error is logged and null is returned instead of a result.
                return null;
            }
        }

        /// <summary>
        /// Gender batch edit. The prefill is the selected row's sex string, or an empty string when
        /// no row is selected.
        /// </summary>
        private void OnButton_Click_4(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.PageClick, 1011000L, "批量编辑", "性别");

                if (!ShellWindow.CheckOemOper(EPermissionOper.Save)) return;
                if (JwDataGrid_Group.GetSelectedKeys() == null || JwDataGrid_Group.GetSelectedKeys().Count == 0)
                {
                    JwMessageBox.ShowError("未选中任何记录");
                    return;
                }
                string title = "设置性别";

                string value = "";
                var srow = GetSelectedGroupItem();
                if (srow != null)
                {
                    value = srow.sex;
                }

                ModuleSexSet module = new ModuleSexSet();
                module.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(Sex_Result);
                // Here SelectedCount is passed, whereas the Android, price and article-type
                // handlers pass GetSelectedKeys().Count.
                module.SetShow(JwDataGrid_Group.SelectedCount);
                module.SetValue(value);
                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    ReloadAsync();
                }
            }
            catch (Exception ex)
            {
                baidumaterial.Error("性别失败", ex);
            }
        }

        /// <summary>
        /// Submit handler for the gender popup. It saves one value through a single job.
        /// </summary>
        private IResult Sex_Result(UserControlPopup.ButtonType button, UserControlPopup module)
        {
            try
            {
                ModuleSexSet module_sex = (ModuleSexSet)module;
                var value = module_sex.Result.Data;
                // The popup returns the gender as a value that MyConvert.ToInt turns into the
                // integer the save job takes.
                int _value = MyConvert.ToInt(value);
                var r = ShellWindow.WindowQueueRun(() =>
                {
                    return this.JwDataGrid_Group.GetSelectedKeys();
                }, (m) =>
                {
                    // One save job is built per run, covering all keys in m.
                    _PB_SaveSex _PB_Save = new _PB_SaveSex(_value, m);
                    return new List<IProgress>() { _PB_Save };
                }, "设置性别");
                if (r.State == ESState.Success)
                {
                    TrackingManager.ClickAsync(ETrackCode.PageClick, 1011001L, "保存受众定向性别", "性别");
                    return module_sex.Result;
                }
                return r;
            }
            catch (Exception ex)
            {
                baidumaterial.Error("保存受众定向性别", ex);
                return null;
            }
        }

        /// <summary>
        /// Android version batch edit. The row stores its versions as a JSON string array in
        /// androidbrands, which is deserialized for the prefill.
        /// </summary>
        private void OnButton_Click_6(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.PageClick, 1011000L, "批量编辑", "Android系统版本");

                if (!ShellWindow.CheckOemOper(EPermissionOper.Save)) return;
                if (JwDataGrid_Group.GetSelectedKeys() == null || JwDataGrid_Group.GetSelectedKeys().Count == 0)
                {
                    JwMessageBox.ShowError("未选中任何记录");
                    return;
                }
                string title = "选择Android系统版本";

                string[] value = null;
                var srow = GetSelectedGroupItem();
                if (srow != null)
                {
                    // A stored JSON array with two strings becomes a two-element array. With no
                    // row selected, value stays null and the popup gets null.
                    value = MyJson.Deserialize<string[]>(srow.androidbrands);
                }

                ModuleAndroidBrand module = new ModuleAndroidBrand() { Height = 70 };
                module.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(AndroidBrand_Result);
                module.SetValue(value);
                // The count shown comes from the key list, so it matches the keys the result
                // handler will save to.
                module.SetShow(JwDataGrid_Group.GetSelectedKeys().Count);
                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    ReloadAsync();
                }
            }
            catch (Exception ex)
            {
                baidumaterial.Error("Android系统版本失败", ex);
            }
        }

        /// <summary>
        /// Submit handler for the Android version popup. Unlike the gender and age handlers, it
        /// does no conversion.
        /// </summary>
        private IResult AndroidBrand_Result(UserControlPopup.ButtonType button, UserControlPopup module)
        {
            try
            {
                ModuleAndroidBrand module_andriodbrand = (ModuleAndroidBrand)module;
                var value = module_andriodbrand.Result.Data;
                var r = ShellWindow.WindowQueueRun(() =>
                {
                    return this.JwDataGrid_Group.GetSelectedKeys();
                }, (m) =>
                {
                    // The popup's Data is handed to the single save job unchanged, together with
                    // the selected keys.
                    _PB_SaveAndroidBrand _PB_Save = new _PB_SaveAndroidBrand(value, m);
                    return new List<IProgress>() { _PB_Save };
                }, "选择Android系统版本");
                if (r.State == ESState.Success)
                {
                    TrackingManager.ClickAsync(ETrackCode.PageClick, 1011001L, "保存Android系统版本", "Android系统版本");
                    return module_andriodbrand.Result;
                }
                return r;
            }
            catch (Exception ex)
            {
                baidumaterial.Error("保存Android系统版本", ex);
                return null;
            }
        }

        /// <summary>
        /// Phone launch price batch edit, prefilled from the JSON string array in mobilephoneprice.
        /// It follows the same flow as the Android version edit.
        /// </summary>
        private void OnButton_Click_7(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.PageClick, 1011000L, "批量编辑", "手机上市价格");

                if (!ShellWindow.CheckOemOper(EPermissionOper.Save)) return;
                if (JwDataGrid_Group.GetSelectedKeys() == null || JwDataGrid_Group.GetSelectedKeys().Count == 0)
                {
                    JwMessageBox.ShowError("未选中任何记录");
                    return;
                }
                string title = "上市价格";

                string[] value = null;
                var srow = GetSelectedGroupItem();
                if (srow != null)
                {
                    value = MyJson.Deserialize<string[]>(srow.mobilephoneprice);
                }

                ModuleLaunchPrice module = new ModuleLaunchPrice() { Height = 70 };
                module.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(LaunchPrice_Result);
                module.SetValue(value);
                module.SetShow(JwDataGrid_Group.GetSelectedKeys().Count);
                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    ReloadAsync();
                }
            }
            catch (Exception ex)
            {
                baidumaterial.Error("手机上市价格失败", ex);
            }
        }

        /// <summary>
        /// Submit handler for the launch price popup. Its Data goes unchanged to one save job over
        /// the selected keys.
        /// </summary>
        private IResult LaunchPrice_Result(UserControlPopup.ButtonType button, UserControlPopup module)
        {
            try
            {
                ModuleLaunchPrice module_launch = (ModuleLaunchPrice)module;
                var value = module_launch.Result.Data;
                var r = ShellWindow.WindowQueueRun(() =>
                {
                    return this.JwDataGrid_Group.GetSelectedKeys();
                }, (m) =>
                {
                    _PB_SaveLaunchPrice _PB_Save = new _PB_SaveLaunchPrice(value, m);
                    return new List<IProgress>() { _PB_Save };
                }, "上市价格");
                if (r.State == ESState.Success)
                {
                    TrackingManager.ClickAsync(ETrackCode.PageClick, 1011001L, "设置手机上市价格", "手机上市价格");
                    return module_launch.Result;
                }
                return r;
            }
            catch (Exception ex)
            {
                baidumaterial.Error("设置手机上市价格", ex);
                return null;
            }
        }

        /// <summary>
        /// Article type batch edit, prefilled from the JSON string array in articletype.
        /// </summary>
        private void OnButton_Click_12(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.PageClick, 1011000L, "批量编辑", "文章类型");

                if (!ShellWindow.CheckOemOper(EPermissionOper.Save)) return;
                if (JwDataGrid_Group.GetSelectedKeys() == null || JwDataGrid_Group.GetSelectedKeys().Count == 0)
                {
                    JwMessageBox.ShowError("未选中任何记录");
                    return;
                }

                string title = "文章类型";

                string[] value = null;
                var srow = GetSelectedGroupItem();
                if (srow != null)
                {
                    value = MyJson.Deserialize<string[]>(srow.articletype);
                }

                ModuleArticleType module = new ModuleArticleType() { Height = 235 };
                module.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(ArticleType_Result);
                module.SetValue(value);
                module.SetShow(JwDataGrid_Group.GetSelectedKeys().Count);
                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    ReloadAsync();
                }
            }
            catch (Exception ex)
            {
                baidumaterial.Error("文章类型失败", ex);
            }
        }

        /// <summary>
        /// Submit handler for the article type popup. Its Data goes unchanged to one save job over
        /// the selected keys.
        /// </summary>
        private IResult ArticleType_Result(UserControlPopup.ButtonType button, UserControlPopup module)
        {
            try
            {
                ModuleArticleType module_articletype = (ModuleArticleType)module;
                var value = module_articletype.Result.Data; 
                var r = ShellWindow.WindowQueueRun(() =>
                {
                    return this.JwDataGrid_Group.GetSelectedKeys();
                }, (m) =>
                {
                    _PB_SaveArticleType _PB_Save = new _PB_SaveArticleType(value, m);
                    return new List<IProgress>() { _PB_Save };
                }, "文章类型");
                if (r.State == ESState.Success)
                {
                    TrackingManager.ClickAsync(ETrackCode.PageClick, 1011001L, "保存文章类型", "文章类型");
                    return module_articletype.Result;
                }
                return r;
            }
            catch (Exception ex)
            {
                baidumaterial.Error("保存文章类型", ex);
                return null;
            }
        }

        #region 年龄
        /// <summary>
        /// Age batch edit. The prefill is an mAgePara carrying a preset age and a custom age, or
        /// null when no row is selected.
        /// </summary>
        private void OnButton_Click_Age(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.PageClick, 1011000L, "批量编辑", "年龄");

                if (!ShellWindow.CheckOemOper(EPermissionOper.Save)) return;
                if (JwDataGrid_Group.GetSelectedKeys() == null || JwDataGrid_Group.GetSelectedKeys().Count == 0)
                {
                    JwMessageBox.ShowError("未选中任何记录");
                    return;
                }
                string title = "设置年龄";

                var srow = GetSelectedGroupItem();

                mAgePara mage = null;

                if (srow != null)
                {
                    mage = new mAgePara();
                    // The preset age is copied from oriage only when the displayed age is neither
                    // the placeholder "--" nor the custom label; otherwise mage.Age keeps its
                    // default. age is not null-checked, so a null age throws and is logged by the
                    // catch.
                    if (!srow.age.Equals("--") && !srow.age.Equals("自定义"))
                        mage.Age = srow.oriage;

                    // When the grid shows no custom age (null or "--"), DataAudience.Fixed loads
                    // it from stored audience data using the account, the group and the CustomAge
                    // column. Otherwise the grid's value is used as it is.
                    if (srow.customage == null || srow.customage.Equals("--"))
                    {
                        string customage = DataAudience.Fixed(srow.accountid, srow.groupid, (SqlColumn)Prilarix.Data.V3.BaiduFeed.MaterialAudience.CustomAge);
                        mage.CustomAge = customage;
                    }
                    else
                    {
                        mage.CustomAge = srow.customage;
                    }
                }

                ModuleAgeSet module = new ModuleAgeSet() { Height = 80 };
                module.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(Age_Result);
                module.SetShow(JwDataGrid_Group.SelectedCount);
                module.SetValue(mage);
                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    ReloadAsync();
                }
            }
            catch (Exception ex)
            {
                baidumaterial.Error("年龄定向失败", ex);
            }
        }

        /// <summary>
        /// Submit handler for the age popup. It saves the preset ages and the custom age as two
        /// jobs.
        /// </summary>
        private IResult Age_Result(UserControlPopup.ButtonType button, UserControlPopup module)
        {
            try
            {
                ModuleAgeSet module_age = (ModuleAgeSet)module;
                var value = module_age.Result.Data;
  
                // Age is a comma-separated list split into the values the age job saves, so "1,3"
                // gives ["1","3"]. Empty entries are kept because no split option removes them,
                // which means "" gives [""]. A null Age throws into the catch, which returns null.
                string[] _value = value.Age.Split( new char[] { ',' } );

                var r = ShellWindow.WindowQueueRun(() =>
                {
                    return this.JwDataGrid_Group.GetSelectedKeys();
                }, (m) =>
                {
                    // Preset ages and custom age are saved as two separate jobs over the same
                    // keys, in that order.
                    var pb_age = new PB_SaveAge(_value, m);
                    var pb_customage = new PB_SaveCustomAge(value.CustomAge, m);

                    return new List<IProgress>() { pb_age, pb_customage };
                }, "设置年龄");
                if (r.State == ESState.Success)
                {
                    TrackingManager.ClickAsync(ETrackCode.PageClick, 1011001L, "保存受众年龄", "年龄");
                    return module_age.Result;
                }
                return r;
            }
            catch (Exception ex)
            {
                baidumaterial.Error("保存受众定向年龄", ex);
                return null;
            }
        }
        #endregion

    }
}
