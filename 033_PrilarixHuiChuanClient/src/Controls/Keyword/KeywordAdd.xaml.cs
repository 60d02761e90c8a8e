/*
 * Builds a popup that collects keyword settings and submits them as new keywords to the plans and
 * groups picked in a material tree. GetValue reads the inputs into an MKeyword, normalizes the
 * price and visit URL, and validates the model. ResultFilter passes that outcome back.
 * OnConfirmClick does not call GetValue itself: it reads State and Data from the shared Result
 * property. It then expands every word across the picked targets with Up and sends them account by
 * account under a progress dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using QuaveNor.Ellanix;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Client.Controls.Models;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Valid;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using EResultType = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls.Keyword
{
    /// <summary>
    /// KeywordAdd.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordAdd : UserControlPopup,IResultFilter<MKeyword>
    {
        /// <summary>
        /// 获取当前选中数据
        /// </summary>
        public Func<List<SelectedIndex<long>>> GetSelectedKey;

        /// <summary>
        /// 添加回传结果集
        /// </summary>
        public Result<MKeyword> Result { get; private set; } = new Result<MKeyword>();

        /// <summary>
        /// 初始化关键词新增控件
        /// </summary>
        public KeywordAdd()
        {
            // InitializeComponent has to run first, because InitControl reads the named XAML
            // controls it creates.
            InitializeComponent();

            InitControl();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            // Both combo boxes are preselected by the same Consts.AD_OPENNING key, and that key is
            // matched against the integer strings that GetInvertedState and GetPushingType build
            // from the enum values.
            ComboBox_Pause.SetDataSource(GetInvertedState());
            ComboBox_Pause.SetSelectedByKey(Consts.AD_OPENNING);
            ComboBox_MatchType.SetDataSource(GetPushingType());
            ComboBox_MatchType.SetSelectedByKey(Consts.AD_OPENNING);

            // The confirm button of the popup is routed to OnConfirmClick, whose returned IResult
            // becomes the submit result.
            ClickSubmit += OnConfirmClick;
            MyTreeMaterial.SetType(ELocalMateriayType.Keyword, TreeType.Plan);
        }

        /// <summary>
        /// 获取关键词添加结果数据
        /// </summary>
        /// <returns></returns>
        public Result<MKeyword> GetValue()
        {
            var model = new MKeyword();
            model.Words = TextBox_Word.GetLinesText(true);

            // With the group-price box checked, a negative formatted price is raised to 0, so an
            // entry such as "-2.5" gives 0. When the box is unchecked, the formatted value is
            // stored exactly as parsed.
            if (CheckBox_IsGroupPrice.IsChecked == true)
            {
                var price = TextBox_Price.Text.ToDoubleFormat("#0.##");
                if (price >= 0) model.Price = price;
                else model.Price = 0;
            }
            else model.Price = TextBox_Price.Text.ToDoubleFormat("#0.##");
            // The combo key is the enum's integer written as a string, so reading it back as int
            // and casting restores the enum member.
            model.MatchType = (EKeywordmatchType)ComboBox_MatchType.GetSelectedKey<int>();
            var pause = ComboBox_Pause.GetSelectedKey<int>();
           
            model.Pause =(EPause)pause;
            model.VisitUrl = TextBox_VisitUrl.Text;

            if (!string.IsNullOrEmpty(model.VisitUrl) && !model.VisitUrl.StartsWith("https://") && !model.VisitUrl.StartsWith("http://"))
            {
                model.VisitUrl = "https://" + model.VisitUrl;
            }
            // ValidModel returns null when the model passes. Otherwise the failure message is the
            // column name joined directly to the message.
            var check = KeywordValid.ValidModel(model);
            if (check != null)
                return Result.Fail(check.ColumnName + check.Message);
            return Result.Success(model);
        }


        /// <summary>
        /// 回传客户端
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 设置编辑或者修改配置
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(Prilarix.HuiChuan.Model.AddModel.MKeyword data)
        {
        }

        /// <summary>
        /// 加词按钮触发
        /// </summary>
        private IResult OnConfirmClick(UserControlPopup.ButtonType type, UserControlPopup sender)
        {
            try
            {
                // Submission only goes ahead when Result already holds an OK state; otherwise that
                // result is returned unchanged.
                if (Result.State != EResultType.OK) return Result;
                //得到账户下计划和推广单元
                var retDatas = MyTreeMaterial.GetValue();
                // A tree failure is passed on with its own Fails. An OK result with null Data gets
                // the prompt to pick plans and groups.
                if (retDatas.State != EResultType.OK) return Result.Fail(retDatas.Fails);
                if (retDatas == null || retDatas.State != EResultType.OK || retDatas.Data == null)
                    return Result.Fail("请选择需要添加的计划及推广组后进行操作。");
                var keywordMaterials = retDatas.Data;
                var model = Result.Data;
                
                // The progress total is the number of ids in every inner list times the number of
                // words. For example, lists of 3 and 2 ids with 4 words give (3+2)*4 = 20.
                int maxCount = 0;
                foreach (var act in keywordMaterials)
                {
                    foreach (var group in act.Value)
                    {
                        maxCount += group.Value.Count;
                    }
                }
                maxCount = maxCount * model.Words.Count;
                var AccountIds = keywordMaterials.Keys.ToList();
                //进度条

                var progress = new Prilarix.Common.Progress("添加关键词", null);
                // All the submission work happens inside this callback. It sets the progress
                // total, checks for cancel once, and then calls BKeyword.Add once per account.
                progress.Run("添加关键词", "请求服务器中...　　", customProgress =>
                {
                  
                    customProgress.ReportProgress(0, maxCount);
                    progress.TotalValue = maxCount;
                    progress.SetValue(0);
                    // Cancel is checked only here, before the first account; accounts already
                    // being sent are not stopped by it.
                    if (progress.IsCancel) return;
                    foreach (var AccountId in AccountIds)
                    {
                        // Up is a lazy iterator, so each copied keyword is created only when
                        // BKeyword.Add enumerates it.
                        Prilarix.HuiChuan.Bll.BKeyword.Add(AccountId, Up(keywordMaterials[AccountId], model), model, progress);
                    }
                    customProgress.Complete();

                });


                //添加上报参数
                TrackingManager.ClickAsync(ETrackCode.KeyWord, 1003001, "按钮区-论坛-添加关键词", Consts.Url);
                    // The ?. skips the keyword refresh when no handler is set; otherwise the views
                    // of the accounts that were touched are reloaded.
                    CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.Keyword, AccountIds);
                

                return Result;
            }
            catch (Exception ex)
            {
                // Any exception thrown while building or starting the submission is logged and
                // turned into a generic failure result.
                Cw.Log.Error("关键词添加失败", ex);
                return Result.Fail("关键词添加失败");
            }
        }

        /// <summary>
        /// 关键词组合
        /// </summary>
        /// <param name="group">分组</param>
        /// <param name="model">添加的关键词</param>
        /// <returns></returns>
        private IEnumerable<MKeyword> Up(Dictionary<long, List<long>> group, MKeyword model)
        {
            // Yields one copy of the model for each inner key, each id in its list, and each word,
            // in that nesting order. The key goes to GroupId and the list id goes to PlanId. For
            // example, one key with 2 ids and 3 words yields 6 keywords.
            foreach (var groupid in group.Keys)
            {
                var planIds = group[groupid];


                foreach (var planid in planIds)
                {
                    foreach (var keyword in model.Words)
                    {
                        var data = model.Copy();
                        data.Keyword = keyword;
                        data.GroupId = groupid;
                        data.PlanId = planid;
                        yield return data;
                    }
                }
            }
        }
        /// <summary>
        /// 近期已删除添加处理
        /// </summary>
        /// <param name="Ids"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        private IEnumerable<MKeyword> Up(long[] Ids, MKeyword model)
        {
            // Yields one copy per word, taking GroupId from Ids[1] and PlanId from Ids[2]. Ids[0]
            // is not read, so the array needs at least three entries.
            foreach (var keyword in model.Words)
            {
                var data = model.Copy();
                data.Keyword = keyword;
                data.GroupId = Ids[1];
                data.PlanId = Ids[2];
                yield return data;
            }


        }

      

        /// <summary>
        /// 暂停
        /// </summary>
        /// <returns></returns>
        private List<JwComboBoxItem> GetInvertedState()
        {
            // Each pause enum value becomes one item. Its Key is the integer as a string and its
            // Content is the enum's attached display data.
            var result = new List<JwComboBoxItem>();

            foreach (var item in Enum.GetValues(typeof(EPause)))
            {
                var data = new JwComboBoxItem()
                {
                    Content = ((EPause)item).GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };
                result.Add(data);
            }

            return result;
        }
        /// <summary>
        /// 推广方式
        /// </summary>
        /// <returns></returns>
        private List<JwComboBoxItem> GetPushingType()
        {
            // Builds the match-type items in the same way, so that ComboBox_MatchType keys cast
            // straight back to EKeywordmatchType.
            var result = new List<JwComboBoxItem>();

            foreach (var item in Enum.GetValues(typeof(EKeywordmatchType)))
            {
                var data = new JwComboBoxItem()
                {
                    Content = ((EKeywordmatchType)item).GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };
                result.Add(data);
            }

            return result;
        }
    }
}
