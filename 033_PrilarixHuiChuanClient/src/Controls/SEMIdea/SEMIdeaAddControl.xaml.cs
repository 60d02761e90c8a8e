/*
 * A popup form for adding SEM ideas in bulk. Its inputs supply one idea template, and a material
 * tree supplies where copies of it go. GetValue reads the text boxes and combo boxes, checks the
 * result with SEMIdeaValid and stores it in Result. The submit handler reads that stored Result,
 * takes the tree's account → group → id selection and, under a progress dialog, passes each
 * account one template copy per selected id. Afterwards it asks the delete manager to refresh the
 * affected accounts.
 */
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls.SEMIdea
{
    /// <summary>
    /// SEMIdeaAddControl.xaml 的交互逻辑
    /// </summary>
    public partial class SEMIdeaAddControl : UserControlPopup, IResultFilter<MIdea>
    {
        /// <summary>
        /// Shared by GetValue, which sets its state and data, and the submit handler, which reads
        /// them; the same instance is returned to callers.
        /// </summary>
        Result<MIdea> _Result = new Result<MIdea>();

        public Result<MIdea> Result { get { return _Result; } private set { _Result = value; } }
        public SEMIdeaAddControl()
        {
            InitializeComponent();


            Load();
        }

        /// <summary>
        /// Fills both combo boxes from their enums and picks defaults (paused, mixed show mode),
        /// wires the submit handler and sets the tree to SEM-idea material in plan mode.
        /// </summary>
        private void Load()
        {
            ComboBox_Pause.SetDataSource(GetEPauseList());
            // Keys are the enum's integer value as a string, matching the Key format built by the
            // list helpers below.
            ComboBox_Pause.SetSelectedByKey(((int)EPause.pause).ToString());
            ComboBox_ShowMdoe.SetDataSource(GetEBearChannelList());
            ComboBox_ShowMdoe.SetSelectedByKey(((int)EShowMode.Mix).ToString());

            this.ClickSubmit += SEMIdeaAddControl_ClickSubmit;
            this.JwGroupBox_Type.SelectedIndex = 1;
            this.MyTreeMaterial.SetType(ELocalMateriayType.SEMIdea, TreeType.Plan);
        }

        private IResult SEMIdeaAddControl_ClickSubmit(ButtonType a, UserControlPopup b)
        {
            try
            {
                // Submit relies on a Result already filled by GetValue; a failed validation is
                // returned unchanged, so nothing is added.
                if (this.Result.State != EResultState.Success) return this.Result;
                // The data maps each account id to a dictionary whose keys become GroupId and
                // whose lists hold the ids used as PlanId.
                var setResult = MyTreeMaterial.GetValue();

                if (setResult.State != EResultState.Success
                    || setResult == null || setResult.Data == null
                    ) return this.Result.Fail(setResult.Fails);

                var _Datas = setResult.Data;

                var _Model = this.Result.Data;
                // Total number of ideas to add, for example an account with lists of 3 and 2 ids
                // gives 5.
                int _maxCount = 0;

                foreach (KeyValuePair<long, Dictionary<long, List<long>>> group in _Datas)
                {
                    foreach (KeyValuePair<long, List<long>> keywords in group.Value)
                    {
                        _maxCount += keywords.Value.Count;
                    }
                }

                var AccountIds = _Datas.Keys.ToList();
                var _Progress = new Prilarix.Common.Progress("", null);
                ProgressDialogHelper.ShowProgressBar(_Progress, "", "关键词添加...", (customProgress) =>
                {
                    customProgress.ReportProgress(0, _maxCount);
                    _Progress.TotalValue = _maxCount;
                    _Progress.SetValue(0);

                    if (_Progress.IsCancel) return;

                    foreach (var accountId in AccountIds)
                    {

                        // GetMIdea is lazy, so the copies for this account are built only as Add
                        // enumerates them; each account also gets its own copy of the template.
                        Bll.BSEMIdea.Add(accountId,
                            GetMIdea(_Datas[accountId], _Model), _Model.Copy(), _Progress);


                    }
                    customProgress.ReportProgress(0, _maxCount);
                });

                // Runs after the progress dialog call with every account id from the selection.
                CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.SEMIdea, AccountIds);

                return this.Result;
            }
            catch (Exception ex)
            {
                // Any exception becomes a generic failure on the same Result instead of leaving
                // the popup.
                ex.Error("");
                return this.Result.Fail("遇到未知错误");
            }
        }
        /// <summary>
        /// Builds a fresh idea from the current input each time; a validation message turns Result
        /// into a failure, otherwise Result carries the new idea.
        /// </summary>
        public Result<MIdea> GetValue()
        {
            var temp = new MIdea()
            {
                ShowUrl = this.TextBox_showurl.Text,
                VisitUrl = this.TextBox_targurl.Text,
                IdeaTitle = this.TextBox_title.Text,
                Pause =(EPause)this.ComboBox_Pause.GetSelectedKey<int>(),
                Desc1 = this.TextBox_desctext.Text,
                ShowMode = (EShowMode)this.ComboBox_ShowMdoe.GetSelectedKey<int>(),
                Style = 10000
            };

            var valid = SEMIdeaValid.ValidModel(temp);

            if (valid != null) return this.Result.Fail($"{valid.Message}");

            return this.Result.Success(temp);
        }

        /// <summary>
        /// The popup's result filter is just GetValue, so validation runs whenever the base class
        /// asks for a result.
        /// </summary>
        public override IResult ResultFilter() => GetValue();

        public void SetValue(MIdea data)
        {
        }

        /// <summary>
        /// One combo item per EPause value: the text comes from the value's attached binder data,
        /// and the key is its integer as a string.
        /// </summary>
        private List<JwComboBoxItem> GetEPauseList()
        {
            List<JwComboBoxItem> temps = new List<JwComboBoxItem>();

            foreach (EPause etemp in Enum.GetValues(typeof(EPause)))
            {
                JwComboBoxItem tempObj = new JwComboBoxItem()
                {
                    Content = etemp.GetAttachBinderData(),
                    Key = ((int)etemp).ToString()
                };
                temps.Add(tempObj);
            }

            return temps;
        }

        /// <summary>
        /// Same pattern as GetEPauseList, but over EShowMode values.
        /// </summary>
        private List<JwComboBoxItem> GetEBearChannelList()
        {
            List<JwComboBoxItem> temps = new List<JwComboBoxItem>();

            foreach (EShowMode etemp in Enum.GetValues(typeof(EShowMode)))
            {
                JwComboBoxItem tempObj = new JwComboBoxItem()
                {
                    Content = etemp.GetAttachBinderData(),
                    Key = ((int)etemp).ToString()
                };
                temps.Add(tempObj);
            }

            return temps;
        }


        /// <summary>
        /// Expands one account's selection into template copies, one per id in each list, in
        /// dictionary order.
        /// </summary>
        private IEnumerable<MIdea> GetMIdea(Dictionary<long, List<long>> _Groups, MIdea _Model)
        {
            foreach (var PlanIdKV in _Groups)
            {
                var groupId = PlanIdKV.Key;
                var temps = PlanIdKV.Value;
                foreach (var planId in temps)
                {
                    // Copying keeps each yielded idea independent, so setting GroupId and PlanId
                    // never changes the shared template.
                    var obj = _Model.Copy();
                    obj.GroupId = groupId;
                    obj.PlanId = planId;
                    yield return obj;
                }
            }
        }

     
    }
}
