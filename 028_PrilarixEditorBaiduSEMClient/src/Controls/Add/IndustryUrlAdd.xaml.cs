/*
 * Popup form that reads one industry URL model from its inputs, validates it, and on submit adds a
 * copy of it for every selected plan and group, account by account. GetValue, which ResultFilter
 * calls, stores the validated model in the shared Result. Button_Save_Click is hooked to
 * ClickSubmit in Init and returns that Result unchanged unless its state is Success, so the model
 * has to be validated before anything is saved. Saving runs one progress step per account id from
 * the material tree, then refreshes those accounts.
 */
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using System.Linq;
using System.Windows.Controls;
using Prilarix.Editor.BaiduSEM.Valid;
using System;
using System.Collections.Generic;
using EProgressState = Prilarix.Editor.BaiduSEM.Client.Controls.ResultState;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Add
{
    public partial class IndustryUrlAdd : UserControlPopup, IResultFilter<MIndustryUrl>
    {
        #region 成员
        /// <summary>
        /// Single Result instance shared by GetValue and Button_Save_Click: validation writes the
        /// model into it, and saving reads the model back from it.
        /// </summary>
        private Result<MIndustryUrl> _Result = new Result<MIndustryUrl>();
        #endregion

        #region 构造函数
        public IndustryUrlAdd()
        {
            InitializeComponent();

            Init();
        }

        /// <summary>
        /// 初始化配置
        /// </summary>
        private void Init()
        {
            this.ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            // The default selection is the run state, looked up by the enum's integer value as a
            // string key.
            this.ComboBox_Pause.SetSelectedByKey(((int)EPause.Run).ToString());
            // Limits the tree to plan and group levels; its GetValue returns account id, then plan
            // id, then a list of group ids.
            this.MyTreeMaterial.SetType(ELocalMateriayType.Plan, ELocalMateriayType.Group);

            ClickSubmit += Button_Save_Click;
        }

        #endregion

        #region
        private IResult Button_Save_Click(ButtonType a, UserControlPopup b)
        {
            try
            {
                // A failed or never-validated result is returned as is, so nothing is saved.
                if (this.Result.State != EProgressState.Success)
                {
                    return this.Result;
                }

                Result<Dictionary<long, Dictionary<long, List<long>>>> res_ids = MyTreeMaterial.GetValue();
                if (res_ids.State != EProgressState.Success || res_ids.Data == null)
                {
                    return this.Result.Fail(res_ids.Fails);
                }

                var _Datas = res_ids.Data;
                var _Model = this.Result.Data;

                // One progress item per account id, each passing that account's lazily built
                // copies to BIndustryUrl.Add; a false return becomes Cancel rather than Success.
                var res_Progress = ProgressWindow.OpenProgress(_Datas.Keys.ToList(), item => new Prilarix.Common.Progress()
                {
                    StartRunFunction = (p, parent) =>
                    {
                        if (BIndustryUrl.Add(item, GetForPlan(_Datas[item], _Model)))
                        {
                            return Prilarix.Common.ProgressState.Success;
                        }
                        return Prilarix.Common.ProgressState.Cancel;
                    }
                });

                // Runs whatever the progress outcome, for every account id; the ?. skips it when
                // no handler is set.
                DeleteManager.Refresh?.Invoke(ELocalMateriayType.Account, _Datas.Keys.ToList());

                if (res_Progress.State == EProgressState.Success)
                {
                    return this.Result;
                }
                return res_Progress;
            }
            catch (Exception ex)
            {
                Log.Error("应用报错", ex);
                return this.Result.Fail("保存异常");
            }
        }

        /// <summary>
        /// Example: {10: [1, 2], 11: [3]} yields three copies with (PlanId, GroupId) of (10, 1),
        /// (10, 2) and (11, 3). An empty map yields nothing, and copies are made only as the caller
        /// enumerates.
        /// </summary>
        private IEnumerable<MIndustryUrl> GetForPlan(Dictionary<long, List<long>> _Plans, MIndustryUrl _Model)
        {
            foreach (var i in _Plans.Keys)
            {
                foreach (var j in _Plans[i])
                {
                    var mod = _Model.Copy();
                    mod.GroupId = j;
                    mod.PlanId = i;
                    yield return mod;
                }
            }
        }
        #endregion

        #region
        /// <inheritdoc/>
        public Result<MIndustryUrl> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }

        /// <inheritdoc/>
        public Result<MIndustryUrl> GetValue()
        {
            MIndustryUrl model = new MIndustryUrl();
            model.Url = TextBox_Url.Text;
            model.UrlPrice = MyConvert.ToDouble(TextBox_UrlPrice.Text, 0);
            model.IndustryTargetUrl = TextBox_VisitUrl.Text;
            model.MobileTargetUrl = TextBox_MobileVisitUrl.Text;
            var pa = ComboBox_Pause.GetSelectedKey<int>();
            model.Pause = (EPause)pa;

            var res = IndustryUrlValid.ValidModel(model);
            // A non-null validation result means failure, and its message, or an empty string when
            // that is null, goes into Result.
            if (res != null)
            {
                return this.Result.Fail(res.Message ?? "");
            }
            return this.Result.Success(model);
        }

        /// <inheritdoc/>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <inheritdoc/>
        public void SetValue(MIndustryUrl data)
        {

        }
        #endregion
    }

}
