/*
 * Lets the user pick accounts from a material tree, shows one highlight editor row per picked
 * account, and on submit adds a highlight component for each of them. Each tree selection change
 * re-reads the tree's value, refills the account list from it and rebuilds the rows. GetValue,
 * which ResultFilter also returns, turns each row into a model carrying its chosen logo. The
 * submit handler matches those models to the tree's accounts by account id and runs the adds in
 * parallel, one progress task per account, passing along the group box index as the padding type.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Component;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.Login.V3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MessageBox = System.Windows.MessageBox;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;


namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentHighLightsAddNew : UserControlPopup
    {
        /// <summary>
        /// Selected index of JwGroupBox_ComponentAdd, updated on each selection change and passed
        /// unchanged to BComponentHighLights.AddNew; it stays 0 until the user picks.
        /// </summary>
        private int paddingType = 0;

        private List<long> accounts = new List<long>();

        /// <summary>
        /// 来源
        /// </summary>
        private ELocalMateriayType type = ELocalMateriayType.Account;

        /// <summary>
        /// Last value read from the tree; only its outer keys, the account ids, are used to build
        /// rows.
        /// </summary>
        private Result<Dictionary<long, Dictionary<long, List<long>>>> datas;
        private Result<List<MComponentHighLights>> _Result = new Result<List<MComponentHighLights>>();
        public Result<List<MComponentHighLights>> Result
        {
            get => _Result; private set
            {
                _Result = value;
            }
        }
        public ComponentHighLightsAddNew()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            MyTreeMaterial.MyTreeMaterial.SelectedChanged += () => SelectListChanged();
            ClickSubmit += ComponentAddGePop_ClickSubmit;//提交按需点击事件
            JwGroupBox_ComponentAdd.SelectionChanged += JwGroupBox_ScreenType_SelectionChanged;
            MyTreeMaterial.SetType(type, TreeType.Account);
        }
        private void JwGroupBox_ScreenType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var box = sender as JwGroupBox;
            paddingType = box.SelectedIndex;
        }
        /// <summary>
        /// Rebuilds accounts from the outer keys of datas; when datas is null the list ends empty.
        /// </summary>
        private void FillAccounts()
        {
            accounts.Clear();
            if (datas != null)
            {
                foreach (var item in datas.Data)
                {
                    accounts.Add(item.Key);
                }
            }
        }
        private void GenerateCommonBox()
        {
            // With no accounts the method returns before clearing, so the rows from the previous
            // selection stay on screen.
            if (accounts.Count == 0) return;
            EditControl.Children.Clear();
            for (int i = 0; i < accounts.Count; i++)
            {
                // Each row is bound to one account id, which GetValue later reads back as Accid.
                var item = new NewHighLightsItem(accounts[i])
                {
                    Accid = accounts[i]
                };
                EditControl.Children.Add(item);
            }
        }
        private IResult ComponentAddGePop_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup popup)
        {
            try
            {
                // Submit goes ahead only when Result is in the success state; Result.Data then
                // supplies the per-account models.
                if (Result.State != EResultState.Success) { return Result; }
                var ret = MyTreeMaterial.GetValue();
                if (ret.State != EResultState.Success || ret == null || ret.Data == null) return Result.Fail(ret.Fails);
                var _Datas = ret.Data;
                var _Models = Result.Data;
                // Each account key from the tree becomes one Progress task.
                var retu = JwThreadManage.RunParallel(_Datas.Keys.ToList(), item =>
                {
                    var p = new Prilarix.Common.Progress()
                    {
                        StartRunFunction = (progress, parent) =>
                        {
                            // b ends as the outcome of the last model whose Accid matches, and an
                            // account with no matching model reports Error. For example, with
                            // models for accounts 1 and 2 and tree keys 1 and 3, account 1 runs
                            // AddNew while account 3 returns Error.
                            bool b = false;
                            foreach (var model in _Models)
                            {
                                if (model.Accid == item)
                                {
                                    b = BComponentHighLights.AddNew(item, (EnumerableNewComponentHighLights(_Datas[item], model)), paddingType);
                                }
                            }
                            if (b)
                            {
                                return Prilarix.Common.ProgressState.Ok;
                            }
                            return Prilarix.Common.ProgressState.Error;
                        }
                    };
                    return p;
                });
                // The refresh runs whatever the parallel outcome, with the same account list that
                // was submitted.
                DeleteManager.Refresh?.Invoke(this.type, _Datas.Keys.ToList());
                if (retu.State == EResultState.Success)
                {
                    return this.Result;
                }
                return retu;
            }
            catch (Exception exception)
            {
                Debug.Log.Error("ComponentHighLightsAdd", exception);
                return Result.Fail("异常抛出");
            }
        }
        /// <summary>
        /// Yields a single copy of the model; caseids is not read, so each account gets exactly one
        /// entry.
        /// </summary>
        private IEnumerable<MComponentHighLights> EnumerableNewComponentHighLights(Dictionary<long, List<long>> caseids, MComponentHighLights model)
        {
            var md = model.Copy();
            yield return md;
        }
        public Result<List<MComponentHighLights>> GetValue()
        {
            var mcLogo = new QuaveNor.Feed.Lanmenia.Model.McLogo();
            List<MComponentHighLights> list = new List<MComponentHighLights>();
            // The cast expects every child to be a NewHighLightsItem, which holds because
            // GenerateCommonBox adds only those.
            foreach (NewHighLightsItem item in EditControl.Children)
            {
                mcLogo = new QuaveNor.Feed.Lanmenia.Model.McLogo();
                // With no logo chosen, mcLogo stays an empty McLogo, so no logo goes into this
                // entry.
                if (item.LogoSource.SelectedItem is JwComboBoxItem jsItem)
                {
                    // The combo item's key is parsed as the logo selection and looked up together
                    // with the row's account.
                    long SelectedValue = MyConvert.ToLong(jsItem.Key);
                    mcLogo = BIdea.GetIdeaLogoDatas(item.Accid, SelectedValue);
                }
                ;
                list.Add(new MComponentHighLights
                {
                    ImageUrl = mcLogo.LogoUrl,
                    ImageId = MyConvert.ToLong(mcLogo.LogoId),
                    Accid = item.Accid,
                });
            }
            return this.Result.Success(list);
        }

        public void SetValue(List<MComponentHighLights> data)
        {
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// Builds one combo item per EShowMode value, with the value's number as text for the key;
        /// for example, value 2 gets the key "2".
        /// </summary>
        public List<JwComboBoxItem> SetShowModel()
        {
            List<JwComboBoxItem> list = new List<JwComboBoxItem>();
            foreach (var item in Enum.GetValues(typeof(EShowMode)))
            {

                JwComboBoxItem jwComboBoxItem = new JwComboBoxItem()
                {
                    Content = ((EShowMode)item).GetAttachBinderData(),
                    Key = ((int)item).ToString(),
                };
                list.Add(jwComboBoxItem);
            }
            return list;
        }
        private void SelectListChanged()
        {
            // Rows are rebuilt only when the tree's value carries data.
            datas = MyTreeMaterial.GetValue();
            if (datas.Data != null)
            {
                FillAccounts();
                GenerateCommonBox();
            }
        }
    }
}
