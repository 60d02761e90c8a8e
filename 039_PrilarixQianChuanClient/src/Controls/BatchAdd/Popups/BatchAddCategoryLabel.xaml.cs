/*
 * Lets the user pick an industry category up to three levels deep plus idea tags, and turns that
 * choice into a BatchAddCategoryLable stored by name in the shared
 * BatchAddPreviewItemData.CategoryData. SetValue() must run first: it loads the account's category
 * tree into MyJwUnionBox and hides the idea-tag group for the short_video_new scene. For editing,
 * SetValue(string) then preselects the saved categories and tags. The submit handler collects the
 * selection, derives a name, optionally saves a template, and either adds, replaces or renames the
 * entry, or forwards the JSON to EditPreviewItemChanged. GetValue reports tempName.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.QianChuan;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using EResult = Prilarix.QianChuan.Client.Controls.Models.ResultState;
using Prilarix.QianChuan.Client.Controls.Target.Control.Custom;
using Prilarix.QianChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using Tools = QuaveNor.Feed.Qianchuan.Tools;
using ToolsAdIndustryGet = QuaveNor.Model.ToolsAdIndustryGet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Popups
{
    /// <summary>
    /// BatchAddCategoryLabel.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddCategoryLabel : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Holds the category list last loaded by SetAccount, which is also the union box's data
        /// source.
        /// </summary>
        private List<KeyValueUnionItem> industryItemsV4 = new List<KeyValueUnionItem>();
        /// <summary>
        /// One object is reused for every submit, and this same instance is what gets added to
        /// CategoryData, so a later submit from this popup changes the stored entry too.
        /// </summary>
        private BatchAddCategoryLable mBatchAddCategoryLable = new BatchAddCategoryLable();
        /// <summary>
        /// Returned by GetValue; it is replaced only when a submit saves a template.
        /// </summary>
        private string tempName = "定向包_模板_";
        /// <summary>
        /// Both submit and cancel close this drawer, so it must be assigned before either button is
        /// clicked.
        /// </summary>
        public JwDrawer mJwDrawer { get; set; }
        public long AccId { get; set; } = 0;

        /// <summary>
        /// When true, SetValue(string) reads its values from NewEditData and submit hands the
        /// result to EditPreviewItemChanged under oldName instead of touching CategoryData.
        /// </summary>
        public bool IsSubmitEdit = false;
        public string oldName = string.Empty;
        public string NewEditData;

        public ModuleBatchMarketing ModuleBatchMarketing { get; set; }

        public BatchAddCategoryLabel()
        {
            InitializeComponent();
            InitEvents();

        }

        private void InitEvents()
        {
            try
            {
                // Handlers are attached once, in the constructor.
                JwButton_Submit.Click += JwButton_OK_Click;
                JwButton_Cancle.Click += (a, b) => mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                LogHelper.LogError("BatchAddIndustry.xaml.cs:InitEvents", ex);
            }
        }

        public void SetAccount(long accountId)
        {

            industryItemsV4 = GetCategoryList(accountId);
            MyJwUnionBox.SetDataSource(industryItemsV4);
            return;
        }
        /// <summary>
        /// 提交按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_OK_Click(object sender, RoutedEventArgs e)
        {
            // Ids are gathered from the selected item upward through its parents.
            List<int> list = new List<int>();

            string industryName = "";
            var item = MyJwUnionBox.GetSelectedItem();
            if (item != null)
            {
                list.Add(MyConvert.ToInt(item.Key));
                industryName = item.Value;
                // Follows Parent keys until an item has no parent or the lookup finds nothing.
                // Example: a third-level "Shoes" under "Footwear" under "Apparel" yields the name
                // "Apparel-Footwear-Shoes".
                var parentItem = MyJwUnionBox.GetItemByKey(item.Parent);
                while (parentItem != null)
                {
                    list.Add(MyConvert.ToInt(parentItem.Key));
                    industryName = parentItem.Value + "-" + industryName;
                    if (parentItem.Parent == null) break;
                    parentItem = MyJwUnionBox.GetItemByKey(parentItem.Parent);
                }
            }
            else
            {
                // With nothing selected, the error is shown and no state changes.
                SetError("请完整选择行业类目");
                return;
            }
            mBatchAddCategoryLable.IdName = industryName;


            // The chain was collected leaf-first, so list[0] is the selected item and the last
            // entry is the top-level category. Example: picking a third-level item gives [third,
            // second, first], hence the reversed indices. Levels deeper than the selection are
            // cleared so that ids from an earlier submit on this instance do not remain.
            if (list.Count == 3)
            {
                mBatchAddCategoryLable.FirstIndustryId = list[2];
                mBatchAddCategoryLable.SecondIndustryId = list[1];
                mBatchAddCategoryLable.ThirdIndustryId = list[0];
            }
            else if (list.Count == 2)
            {
                mBatchAddCategoryLable.FirstIndustryId = list[1];
                mBatchAddCategoryLable.SecondIndustryId = list[0];
                mBatchAddCategoryLable.ThirdIndustryId = null;
            }
            else
            {
                // This branch handles a single top-level selection; the list has at least one id
                // here because a selected item was required.
                mBatchAddCategoryLable.FirstIndustryId = list[0];
                mBatchAddCategoryLable.SecondIndustryId = null;
                mBatchAddCategoryLable.ThirdIndustryId = null;
            }

            var ideaTag = CustomInput_IdeaTag.GetValue();

            // Submit is blocked only when there are failures, no data, a non-success state and a
            // non-empty first message together; failures that still come with some data let the
            // submit proceed.
            if (ideaTag.Fails != null && ideaTag.Fails.Length > 0)
            {
                if (ideaTag.Data == null || ideaTag.Data.Count == 0)
                {
                    if (ideaTag.State != EResult.Success && !string.IsNullOrEmpty(ideaTag.Fails[0].Message))
                    {
                        SetError(ideaTag.Fails[0].Message);
                        return;
                    }
                }
            }
            if (ideaTag != null)
            {
                mBatchAddCategoryLable.IdeaTag = ideaTag.Data;
            }

            try
            {
                // A blank name becomes the fixed prefix plus the current time, to the second when
                // saving as a template and to the millisecond otherwise. A name longer than 20
                // characters is cut to its first 10 plus "...", so a 25-character name becomes 13
                // characters. Shorter names are kept unchanged.
                if (JwTextBox_CategoryName.Text.Trim() == "")
                {
                    if (JwCheckBox_Temp.IsChecked == true)
                    {
                        mBatchAddCategoryLable.draftName = "定向包_模板_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        mBatchAddCategoryLable.draftName = "定向包_模板_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                    }
                }
                else if (JwTextBox_CategoryName.Text.Length > 20)
                {
                    mBatchAddCategoryLable.draftName = JwTextBox_CategoryName.Text.Substring(0, 10) + "...";
                }
                else
                {
                    mBatchAddCategoryLable.draftName = JwTextBox_CategoryName.Text;
                }

                // The template is saved before the duplicate-name checks below, so it is stored
                // even when one of those checks later rejects the submit.
                if (JwCheckBox_Temp.IsChecked == true)
                {
                    TrackingManager.ClickAsync(ETrackCode.DirectionalTemplate, (long)EPageId.批量添加直投计划_点击模板标签保存, "点击模板标签", "");
                    BatchAddManager.SaveBatchAddTemp(EDistributionLevel.TagList, MyJson.SerializeObject(mBatchAddCategoryLable),
                        mBatchAddCategoryLable.draftName, 0, "");
                    tempName = mBatchAddCategoryLable.draftName;
                }

                // IsEdit is set only by SetValue(string), so a popup that was never given a name
                // adds a new entry.
                if (!IsSubmitEdit)
                {
                    if (IsEdit)
                    {
                        // An unchanged name overwrites the entry in place. A new name must not
                        // already be taken; the old key is then removed and the entry is added
                        // under the new name.
                        if (mBatchAddCategoryLable.draftName == oldCategoryName)
                        {
                            BatchAddPreviewItemData.CategoryData[oldCategoryName] = mBatchAddCategoryLable;
                        }
                        else
                        {
                            //检查名字是否存在
                            if (BatchAddPreviewItemData.CategoryData.ContainsKey(mBatchAddCategoryLable.draftName))
                            {
                                SetError("定向包名已存在，请更换名字");
                                return;
                            }
                            BatchAddPreviewItemData.CategoryData.Remove(oldCategoryName);
                            BatchAddPreviewItemData.CategoryData.Add(mBatchAddCategoryLable.draftName, mBatchAddCategoryLable);
                        }
                        TrackingManager.ClickAsync(ETrackCode.DirectionalTemplate, (long)EPageId.编辑批量添加直投计划_编辑模板标签, "编辑模板标签", "");
                    }
                    else
                    {
                        // New entries require a unique name, since Dictionary.Add would throw on a
                        // duplicate key.
                        if (BatchAddPreviewItemData.CategoryData.ContainsKey(mBatchAddCategoryLable.draftName))
                        {
                            SetError("定向包名已存在，请更换名字");
                            return;
                        }
                        BatchAddPreviewItemData.CategoryData.Add(mBatchAddCategoryLable.draftName, mBatchAddCategoryLable);
                    }

                    // Tells the preview that the category set has changed after any add, replace
                    // or rename.
                    BatchAddPreviewItemData.BatchAddPreviewItem.CategoryChanged();

                }
                else
                {
                    // Passes the account id, the previous name and the serialized label, so the
                    // preview item can be updated in place.
                    BatchAddPreviewItemData.BatchAddPreviewItem.EditPreviewItemChanged(this.ModuleBatchMarketing.AccountId, oldName, MyJson.SerializeObject(mBatchAddCategoryLable), EDistributionLevel.TagList);
                }
                // The drawer closes only here; each early return leaves it open with the error
                // label shown.
                mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                // An exception is only logged: the drawer stays open and no error text is shown.
                LogHelper.LogError("BatchAddIndustry.xaml.cs:JwButton_OK_Click", ex);
            }

        }

        /// <summary>
        /// Reads the account's database first and calls the API only when that gives null or an
        /// empty list. The API path returns null when its call fails, so the result can be null.
        /// </summary>
        private List<KeyValueUnionItem> GetCategoryList(long accountId)
        {
            var tools = GetCategoryListFromDB(accountId);
            if (tools == null || tools.Count == 0)
            {
                tools = GetCategoryListByAPI(accountId);
            }
            return tools;
        }

        /// <summary>
        /// Reads every MaterialToolsIndustry row from the account's database index. Level 1 rows
        /// become roots, level 2 rows hang under FirstIndustryId and level 3 rows under
        /// SecondIndustryId. Rows with any other level are still added, with Key, Value and Parent
        /// left unset.
        /// </summary>
        private List<KeyValueUnionItem> GetCategoryListFromDB(long accountId)
        {
            var firstIndustryItems = new List<KeyValueUnionItem>();
            var list = MaterialToolsIndustry
                .Select(MaterialToolsIndustry.Level, MaterialToolsIndustry.FirstIndustryId, MaterialToolsIndustry.SecondIndustryId, MaterialToolsIndustry.IndustryId, MaterialToolsIndustry.IndustryName)
                .ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read();

            foreach (var item in list)
            {
                KeyValueUnionItem o = new KeyValueUnionItem();
                if (MyConvert.ToInt((string)item[MaterialToolsIndustry.Level], 0) == 1)
                {
                    o.Key = item[MaterialToolsIndustry.IndustryId].ToString();
                    o.Value = item[MaterialToolsIndustry.IndustryName].ToString();
                    o.Parent = null;
                }
                else if (MyConvert.ToInt((string)item[MaterialToolsIndustry.Level], 0) == 2)
                {
                    o.Key = item[MaterialToolsIndustry.IndustryId].ToString();
                    o.Value = item[MaterialToolsIndustry.IndustryName].ToString();
                    o.Parent = item[MaterialToolsIndustry.FirstIndustryId].ToString();
                }
                else if (MyConvert.ToInt((string)item[MaterialToolsIndustry.Level], 0) == 3)
                {
                    o.Key = item[MaterialToolsIndustry.IndustryId].ToString();
                    o.Value = item[MaterialToolsIndustry.IndustryName].ToString();
                    o.Parent = item[MaterialToolsIndustry.SecondIndustryId].ToString();
                }
                firstIndustryItems.Add(o);
            }
            return firstIndustryItems;
        }

        /// <summary>
        /// Fetches the industry list from the API with Type "industry" and maps levels to parents
        /// the same way as the database path.
        /// </summary>
        private List<KeyValueUnionItem> GetCategoryListByAPI(long accountId)
        {
            var firstIndustryItems = new List<KeyValueUnionItem>();
            var returnArray = Tools.ListToolsIndustry(accountId, new ToolsAdIndustryGet()
            {
                Type = "industry"

            });
            if (returnArray.Status != EStatus.Success)
            {
                return null;
            }

            foreach (var item in returnArray.Datas)
            {
                KeyValueUnionItem o = new KeyValueUnionItem();
                if (MyConvert.ToInt(item.Level, 0) == 1)
                {
                    o.Key = item.IndustryId.ToString();
                    o.Value = item.IndustryName.ToString();
                    o.Parent = null;
                }
                else if (MyConvert.ToInt(item.Level, 0) == 2)
                {
                    o.Key = item.IndustryId.ToString();
                    o.Value = item.IndustryName.ToString();
                    o.Parent = item.FirstIndustryId.ToString();
                }
                else if (MyConvert.ToInt(item.Level, 0) == 3)
                {
                    o.Key = item.IndustryId.ToString();
                    o.Value = item.IndustryName.ToString();
                    o.Parent = item.SecondIndustryId.ToString();
                }
                firstIndustryItems.Add(o);
            }
            return firstIndustryItems;
        }

        /// <summary>
        /// Result object used by GetValue to wrap tempName.
        /// </summary>
        public Prilarix.QianChuan.Client.Controls.Models.Result<string> Result { get; private set; } = new Result<string>();

        public Result<string> GetValue()
        {
            return Result.Success(tempName);
        }

        /// <summary>
        /// Requires ModuleBatchMarketing to be set, because it supplies both the account to load
        /// and the marketing scene.
        /// </summary>
        public void SetValue()
        {

            SetAccount(ModuleBatchMarketing.AccountId);
            if (ModuleBatchMarketing.mMarketingScene == EMarketingScene.short_video_new)
            {
                JwGroupBox_IdeaTag.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The filter result is the same as GetValue, the template name.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// Restores a saved label into the controls. Keys are selected from the top level down, so
        /// the last call leaves the deepest saved level selected.
        /// </summary>
        public void SetValue(string data)
        {
            BatchAddCategoryLable categoryLable = new BatchAddCategoryLable();
            if (IsSubmitEdit)
            {
                categoryLable = MyJson.Deserialize<BatchAddCategoryLable>(NewEditData);
            }
            else
            {
                // Empty data in normal mode returns before IsEdit is set, so a later submit adds a
                // new entry.
                if (string.IsNullOrEmpty(data))
                {
                    return;
                }
                // An unknown name leaves the label null. The selection is then not restored, but
                // the name box and IsEdit are still set below.
                BatchAddPreviewItemData.CategoryData.TryGetValue(data, out BatchAddCategoryLable batchAddCategoryLable);
                categoryLable = batchAddCategoryLable;
            }

            if (categoryLable != null)
            {
                if (categoryLable.FirstIndustryId != null)
                {
                    MyJwUnionBox.SetSelectedKey(categoryLable.FirstIndustryId.ToString());
                }
                if (categoryLable.SecondIndustryId != null)
                {
                    MyJwUnionBox.SetSelectedKey(categoryLable.SecondIndustryId.ToString());
                }
                if (categoryLable.ThirdIndustryId != null)
                {
                    MyJwUnionBox.SetSelectedKey(categoryLable.ThirdIndustryId.ToString());
                }
                CustomInput_IdeaTag.SetValue(categoryLable.IdeaTag);

            }
            // Whatever the source, the passed name fills the name box and becomes the key that an
            // edit submit replaces or renames.
            JwTextBox_CategoryName.Text = data;
            oldCategoryName = data;
            IsEdit = true;
        }

        public bool IsEdit = false;
        public string oldCategoryName = "";
        /// <summary>
        /// Makes the error label visible with the given text; nothing in this class hides it again.
        /// </summary>
        public void SetError(string error)
        {
            JwLabel_Error.Visibility = Visibility.Visible;
            JwLabel_Error.Content = error;
        }
    }
}
