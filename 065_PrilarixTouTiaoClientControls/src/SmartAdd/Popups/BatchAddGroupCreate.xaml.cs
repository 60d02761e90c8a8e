/*
 * Popup that turns a set of accounts into per-account lists of ad-group names that share one
 * budget, budget type, operating status and landing type. SetValue has to be called first, because
 * it fills the account list used by rule naming, the id-to-name map used by custom naming and the
 * items of the custom name editor. The number box sets how many names each account gets. The
 * name-type group switches between the dynamic template editor and the custom per-account editor.
 * GetValue checks the budget, builds the names from whichever editor is chosen, and returns either
 * the first failure it meets or the full list; ResultFilter forwards to it.
 */
using Prilarix.Common;
using Prilarix.Login.V4;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using EResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;
using MEditPriceItem = Prilarix.ExControl.MEditPriceItem;
using EEditPriceType = Prilarix.ExControl.EEditPriceType;
using QuaveNor.Toutiao;
namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Popups
{
    /// <summary>
    /// BatchAddGroupCreate.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddGroupCreate : UserControlPopup, IResultFilter<List<BatchAddGroupGridItem>>
    {
        /// <summary>
        /// Count of names per account, updated from the number box; it starts at 1.
        /// </summary>
        int mNumber { get; set; } = 1;
        /// <summary>
        /// Accounts passed to SetValue. Rule naming builds one result item per entry, so an empty
        /// list gives a successful empty result.
        /// </summary>
        List<BatchAddGroupGridItem> mDatas = new List<BatchAddGroupGridItem>();

        /// <summary>
        /// Landing type copied into every result item and put into rule-named templates through
        /// ToDesc.
        /// </summary>
        public EBatchAddLanding mLandingType { get; set; } = EBatchAddLanding.LINK;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public BatchAddGroupCreate()
        {
            this.InitializeComponent();
            this.JwTextBox_Number.ValueChanged += this.JwTextBox_Number_ValueChanged; ;
            this.JwGroupBox_NameType.Selected += this.JwGroupBox_NameType_Selected;
        }

        private void JwGroupBox_NameType_Selected(KeyValueItem obj)
        {
            // One fixed key shows the dynamic template editor and hides the custom one, and any
            // other key does the reverse, so exactly one editor is visible after each selection.
            if (String.Equals(obj.Key.ToString(), "oakQ.dHAPkMCuhwp(86)"))
            {
                this.AddName_Dynamic.Visibility = System.Windows.Visibility.Visible;
                this.AddName_Custom.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }

            this.AddName_Dynamic.Visibility = System.Windows.Visibility.Collapsed;
            this.AddName_Custom.Visibility = System.Windows.Visibility.Visible;
        }

        private void JwTextBox_Number_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<string> e)
        {
            // Any exception here is logged and swallowed, so the popup stays usable; if the cast
            // fails, mNumber keeps its previous value.
            try
            {
                //数量改变后触发
                this.mNumber = (int)this.JwTextBox_Number.Value;

                this.AddName_Custom.UpdateCount(this.mNumber);//更新自定义名称数量
            }
            catch (Exception ex)
            {
                GlobalContext.Logger.Error("oakQ.dHAPkMCuhwp(94810)", ex);
            }
        }

        /// <summary>
        /// 返回结果。
        /// </summary>
        public Result<List<BatchAddGroupGridItem>> Result { get; private set; } = new Result<List<BatchAddGroupGridItem>>();

        /// <summary>
        /// 账户Id，和账户名称字典。
        /// </summary>
        Dictionary<long, string> mAccountDict = new Dictionary<long, string>();

        /// <summary>
        /// 获取值。
        /// </summary>
        /// <returns></returns>
        public Result<List<BatchAddGroupGridItem>> GetValue()
        {
            long tBatchAddNum = this.JwTextBox_Number.Value;//批量添加项 数量

            // The bounds are set on the budget control before it is read, so its own check uses
            // the same 300 to 9999999.99 range that is tested again below.
            this.ModuleBid_Budget._MinPrice = 300; ;//基本项 预算
            this.ModuleBid_Budget._MaxPrice = 9999999.99;//基本项 预算
            Result<MEditPriceItem> bidResult = this.ModuleBid_Budget.GetValue();
            if (bidResult.State != EResultState.Success)
            {
                return this.Result.Fail(bidResult.Fails);
            }
            EOptStatus tOptStatus = (EOptStatus)this.JwGroupBox_OptStatus.GetSelectedKey<int>();
            EBudgetType tBudgetType = EBudgetType.DAILY_BUDGET_TYPE_UNLIMITED;
            MEditPriceItem tEditPriceItem = bidResult.Data;
            double tBudget = tEditPriceItem.Value;
            // Only the Unlimited price type maps to an unlimited budget, and the entered value is
            // still carried into each item either way.
            tBudgetType = tEditPriceItem.Type == EEditPriceType.Unlimited ? EBudgetType.DAILY_BUDGET_TYPE_UNLIMITED : EBudgetType.DAILY_BUDGET_TYPE_NORMAL;
            if (tBudgetType == EBudgetType.DAILY_BUDGET_TYPE_NORMAL)
            {
                // Both ends are inclusive for a normal budget: 300 passes and 299.99 fails.
                if (tBudget < 300 || tBudget > 9999999.99)
                {
                    return this.Result.Fail("oakQ.dHAPkMCuhwp(94546)");
                }
            }


            List<BatchAddGroupGridItem> batchAddListData = new List<BatchAddGroupGridItem>();
            // Any key other than 1 takes the custom branch.
            if (this.JwGroupBox_NameType.GetSelectedKey<int>() == 1)//规则命名 1：规则命名 2：自定义命名。
            {
                string tAdName = this.AddName_Dynamic.GetText();
                if (string.IsNullOrEmpty(tAdName))//判空
                {
                    return this.Result.Fail("oakQ.dHAPkMCuhwp(42544)");
                }
                // Placeholders are replaced once, before the loops, so every account and every
                // index share the same landing description and time text.
                string tAdNameResult = tAdName.Replace("oakQ.dHAPkMCuhwp(42566)", this.mLandingType.ToDesc());
                tAdNameResult = tAdNameResult.Replace("oakQ.dHAPkMCuhwp(8952)", System.DateTime.Now.ToString("oakQ.dHAPkMCuhwp(8964)"));
                tAdNameResult = tAdNameResult.Replace("oakQ.dHAPkMCuhwp(8978)", System.DateTime.Now.ToString("oakQ.dHAPkMCuhwp(8990)"));

                foreach (BatchAddGroupGridItem tData in this.mDatas)
                {
                    BatchAddGroupGridItem tModel = new BatchAddGroupGridItem() { AccId = tData.AccId, AccName = tData.AccName, Budget = tBudget, BudgetType = tBudgetType, OptStatus = tOptStatus, LandingType = this.mLandingType };
                    tModel.GroupNames = new List<string>();
                    //名称
                    for (int i = 0; i < tBatchAddNum; i++)
                    {
                        // The index placeholder gets i + 1, so with a count of 3 the names end in
                        // 1, 2 and 3, and every account receives the same set.
                        string finallName = tAdNameResult.Replace("oakQ.dHAPkMCuhwp(9010)", (i + 1).ToString());
                        finallName = StringHelper.ReplaceSpecialChar(finallName);//去除特殊字符
                                                                                 //计算被替换特殊字符之后的字符长度
                        if (Encoding.Default.GetByteCount(finallName) > 50)
                        {
                            // The first over-long name stops the whole batch, and the failure
                            // message carries that name. Length is counted in Encoding.Default
                            // bytes, so if each character takes two bytes, 25 characters (50
                            // bytes) pass and 26 (52 bytes) fail.
                            return this.Result.Fail("oakQ.dHAPkMCuhwp(94870)" + finallName);
                        }
                        tModel.GroupNames.Add(finallName);
                    }
                    batchAddListData.Add(tModel);
                }
            }
            else//自定义。
            {
                // Custom names arrive keyed by the account id strings handed over in SetValue.
                // Each key is turned back into a long and looked up in mAccountDict to get the
                // account name.
                Dictionary<object, List<string>> tDic = this.AddName_Custom.GetText();
                // Records the names already seen for each account, so a repeat within one account
                // fails while the same name under two accounts is allowed.
                Dictionary<long, Dictionary<string, bool>> tAccountNameCheckDict = new Dictionary<long, Dictionary<string, bool>>();
                foreach (KeyValuePair<object, List<string>> tItemDic in tDic)
                {
                    long tId = MyConvert.ToLong(tItemDic.Key);
                    BatchAddGroupGridItem tModel = new BatchAddGroupGridItem() { AccId = tId, AccName = this.mAccountDict[tId], Budget = tBudget, BudgetType = tBudgetType, OptStatus = tOptStatus, LandingType = this.mLandingType };
                    tModel.GroupNames = new List<string>();
                    tAccountNameCheckDict[tId] = new Dictionary<string, bool>();
                    //名称
                    foreach (string item in tItemDic.Value)
                    {
                        // The repeat check compares the text as entered, before ReplaceSpecialChar
                        // runs.
                        if (tAccountNameCheckDict[tId].ContainsKey(item))
                        {
                            return Result.Fail("oakQ.dHAPkMCuhwp(94904)" + item + "oakQ.dHAPkMCuhwp(94920)");
                        }
                        tAccountNameCheckDict[tId][item] = true;

                        //名称是否为空
                        if (string.IsNullOrEmpty(item))
                        {
                            return this.Result.Fail("oakQ.dHAPkMCuhwp(94934)");
                        }
                        string finalName = StringHelper.ReplaceSpecialChar(item);//去除特殊字符
                                                                                 //计算被替换特殊字符之后的字符长度
                        if (Encoding.Default.GetByteCount(finalName) > 50)
                        {
                            return this.Result.Fail("oakQ.dHAPkMCuhwp(94956)" + finalName);
                        }
                        tModel.GroupNames.Add(finalName);
                    }
                    batchAddListData.Add(tModel);
                }
            }

            // Reached only when every account and every name passed the checks.
            return this.Result.Success(batchAddListData);

        }


        /// <summary>
        /// 返回自身值
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Forwards to GetValue, so the popup host receives the same checked result.
            return GetValue();
        }


        /// <summary>
        /// 设置值。
        /// </summary>
        public void SetValue(List<BatchAddGroupGridItem> datas)
        {
            List<KeyValueItem> tData = new List<KeyValueItem>();
            foreach (BatchAddGroupGridItem item in datas)
            {
                tData.Add(new KeyValueItem() { Key = item.AccId.ToString(), Value = item.AccName });
                // Indexer assignment lets a repeated AccId overwrite the earlier name instead of
                // throwing.
                this.mAccountDict[item.AccId] = item.AccName;
            }
            this.mDatas = datas;
            // Account ids become string keys in the custom editor, and GetValue converts them back
            // into longs.
            this.AddName_Custom.UpdateItems(tData);
        }
    }
}
