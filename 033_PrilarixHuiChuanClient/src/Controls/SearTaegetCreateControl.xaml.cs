/*
 * Collects the settings of a popup form's child controls into one Targeting object, and separately
 * manages two lists of negative words and exact negative words. GetValue reads the child controls
 * in a fixed order and stops at the first one whose result fails; ResultFilter returns the same
 * result. SetValue works the other way: it first reloads negative-word counts through
 * SetCurrentValue, then pushes Targeting fields back into the child controls. Negative words are
 * fetched through BPlan using the GetAccIDs and GetPlanID delegates, which are assigned from
 * outside; while they are unset, no words are loaded. Edits made in the negative-word dialog build
 * up in mNegativeWord, which GetNegative hands out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using LOG = Prilarix.HuiChuan.Client.MyLog;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// SearTaegetCreateControl.xaml 的交互逻辑
    /// </summary>
    public partial class SearTaegetCreateControl : UserControlPopup, IResultFilter<Targeting>
    {
        /// <summary>
        /// Holds the negative-word edits made through the dialog. It stays null until the first
        /// click, unless a caller assigns it. While it is non-null, the click handler reuses it and
        /// does not reload words from BPlan, so earlier edits survive between openings.
        /// </summary>
        public NegativeWordsEditModel mNegativeWord ;
        /// <summary>
        /// Filled by SetCurrentValue from the loaded word lists and used there only to update the
        /// button label. It is never merged with mNegativeWord.
        /// </summary>
        private NegativeWordsEditModel negativeWordsEditModel = new NegativeWordsEditModel();
        /// <summary>
        /// Supplies the account ids for word lookups. The click handler uses only the first id; a
        /// null delegate, a null list or an empty list loads nothing.
        /// </summary>
        public Func<List<long>> GetAccIDs;
        /// <summary>
        /// Plan id passed with each account id to the BPlan lookups; it is null when the delegate
        /// is unset.
        /// </summary>
        public Func<long?> GetPlanID;
        public SearTaegetCreateControl()
        {
            // Must run before the lines below, because the named child controls only exist after
            // the XAML is loaded.
            InitializeComponent();
            //初始化地域
            RegionsKeyWord.JwGroupBox_Regions.ItemsText = "本次仅支持投放直辖市，自治区及藏/蒙/维/新四个自治州";
            // Both region pickers get the same hint text, and their people text is cleared.
            Regions.JwGroupBox_Regions.ItemsText = "本次仅支持投放直辖市，自治区及藏/蒙/维/新四个自治州";
            RegionsKeyWord.JwGroupBox_RegionPeople.ItemsText = "";
            Regions.JwGroupBox_RegionPeople.ItemsText = "";
            UnKeyWord.Click += UnKeyWord_Click;
        }

        /// <summary>
        /// Loads the saved words once, opens the dialog with the current lists, merges the dialog's
        /// result into mNegativeWord according to each list's edit type, then rewrites the button
        /// label with the new counts.
        /// </summary>
        private void UnKeyWord_Click(object sender, RoutedEventArgs e)
        {
            var ids = GetAccIDs?.Invoke();
            var planID = GetPlanID?.Invoke();
            // Loading happens only while nothing is held yet, and only from the first account id;
            // later clicks keep working on the in-memory lists.
            if (mNegativeWord == null && ids!=null && ids.Count > 0)
            {
                mNegativeWord = new NegativeWordsEditModel();
                mNegativeWord.NegativeWords.words = MyJson.Deserialize<List<string>>(BPlan.getNegaWords(ids[0], planID));
                mNegativeWord.ExactNegativeWords.words = MyJson.Deserialize<List<string>>(BPlan.exacGetNegaWords(ids[0], planID));
            }
            ModuleNegative dlg = new ModuleNegative();
            // Reached when no account provider is set or it returned null or no accounts, so the
            // dialog opens with an empty model instead of failing.
            if (mNegativeWord == null)
            {
                mNegativeWord = new NegativeWordsEditModel();
            }
            // The null-conditional access lets either sub-model be missing; the dialog then gets
            // null for that list.
            dlg.SetCurrentValue(mNegativeWord.NegativeWords?.words, mNegativeWord.ExactNegativeWords?.words);
            // A cancelled dialog returns here, so the lists and the label stay as they were.
            if (ShellWindow.PopupShowDialog("否词设置", dlg, Window.GetWindow(this)) == false)
                return;
            if (dlg.Result.Data == null)
                return;

            #region 否词
            // Add merges the words in without duplicates. Edit replaces the whole list with the
            // dialog's list, which may be empty or null. Delete removes each listed word that is
            // present. Any other edit type leaves the list unchanged.
            switch (dlg.Result.Data.NegativeWords.vType)
            {
                case Prilarix.HuiChuan.Model.EEditType.Add:
                    if (dlg.Result.Data.NegativeWords.words != null && dlg.Result.Data.NegativeWords.words.Count > 0)
                    {
                        foreach (var data in dlg.Result.Data.NegativeWords.words)
                        {
                            // Example: the list is null and the dialog adds ["a","a","b"]. The
                            // first "a" creates ["a"], and Contains then stops it from being added
                            // again. The second "a" is skipped and "b" is appended, giving
                            // ["a","b"].
                            if (mNegativeWord.NegativeWords.words == null) { mNegativeWord.NegativeWords.words = new List<string>() { data }; }
                            if (mNegativeWord.NegativeWords.words != null && !mNegativeWord.NegativeWords.words.Contains(data))
                            {
                                mNegativeWord.NegativeWords.words.Add(data);
                            }
                        }
                    }
                    break;
                case Prilarix.HuiChuan.Model.EEditType.Edit:
                    mNegativeWord.NegativeWords.words = dlg.Result.Data.NegativeWords.words;
                    break;
                case Prilarix.HuiChuan.Model.EEditType.Delete:
                    if (dlg.Result.Data.NegativeWords.words != null && dlg.Result.Data.NegativeWords.words.Count > 0)
                    {
                        // Deleting from a list that does not exist does nothing.
                        if (mNegativeWord.NegativeWords.words != null)
                        {
                            foreach (var data in dlg.Result.Data.NegativeWords.words)
                            {
                                if (mNegativeWord.NegativeWords.words.Contains(data))
                                {
                                    mNegativeWord.NegativeWords.words.Remove(data);
                                }
                            }
                        }
                    }
                    break;
            }
            #endregion

            #region 精确否词
            // Exact negative words follow the same three rules as plain negative words.
            switch (dlg.Result.Data.ExactNegativeWords.vType)
            {
                case Prilarix.HuiChuan.Model.EEditType.Add:
                    if (dlg.Result.Data.ExactNegativeWords.words != null && dlg.Result.Data.ExactNegativeWords.words.Count > 0)
                    {
                        foreach (var data in dlg.Result.Data.ExactNegativeWords.words)
                        {
                            if (mNegativeWord.ExactNegativeWords.words == null) { mNegativeWord.ExactNegativeWords.words = new List<string>() { data }; }
                            // No null check is needed here, because the line above guarantees the
                            // list exists.
                            if (!mNegativeWord.ExactNegativeWords.words.Contains(data))
                            {
                                mNegativeWord.ExactNegativeWords.words.Add(data);
                            }
                        }
                    }
                    break;
                case Prilarix.HuiChuan.Model.EEditType.Edit:
                    mNegativeWord.ExactNegativeWords.words = dlg.Result.Data.ExactNegativeWords.words;
                    break;
                case Prilarix.HuiChuan.Model.EEditType.Delete:
                    if (dlg.Result.Data.ExactNegativeWords.words != null && dlg.Result.Data.ExactNegativeWords.words.Count > 0)
                    {
                        foreach (var data in dlg.Result.Data.ExactNegativeWords.words)
                        {
                            if (mNegativeWord.ExactNegativeWords.words != null && mNegativeWord.ExactNegativeWords.words.Contains(data))
                            {
                                mNegativeWord.ExactNegativeWords.words.Remove(data);
                            }
                        }
                    }
                    break;
            }
            #endregion
            // A null list counts as zero. For example, n=2 and e2=0 still show the counts; only 0
            // and 0 shows the prompt text.
            int n = mNegativeWord.NegativeWords.words == null ? 0 : mNegativeWord.NegativeWords.words.Count;
            int e2 = mNegativeWord.ExactNegativeWords.words == null ? 0 : mNegativeWord.ExactNegativeWords.words.Count;
            if (n > 0 || e2 > 0)
            {
                UnKeyWord.Content = string.Format("已添加{0}个否词，{1}个精确否词", n, e2);
            }
            else
            {
                UnKeyWord.Content = "请添加否词";
            }

        }
        #region IResult<Targeting>

        /// <summary>
        /// Every return from GetValue goes through this shared Result instance.
        /// </summary>
        public Result<Targeting> Result { get; private set; } = new Result<Targeting>();

        /// <summary>
        /// Each child control is read in turn, and the first failure's Fails are returned at once,
        /// so later controls are not read. An exception is logged and turned into a failure
        /// carrying its message.
        /// </summary>
        public Result<Targeting> GetValue()
        {
            try
            {
                var targeting = new Targeting();

                var key = RegionsKeyWord.GetValue();
                if (key.IsFail())
                    return this.Result.Fail(key.Fails);
                var rRegionKeyword = key.Data;
                targeting.regionKeyword = rRegionKeyword.Region;
                // The keyword region type is stored as a nullable int; SetValue converts it back
                // with ToInt and an ERegionType cast.
                targeting.allRegionKeyword = rRegionKeyword.AllRegion.ToNullableInt();

                var rPlatformKeyword = PlatformKeyWord.GetValue();
                if (rPlatformKeyword.IsFail())
                    return this.Result.Fail(rPlatformKeyword.Fails);
                var platformKeyword = rPlatformKeyword.Data;
                targeting.platformKeyword = platformKeyword;
                // A checked switch maps to 1; unchecked or indeterminate (null) maps to 0.
                targeting.AutoTargeting = MyJwButtonSwitch.IsChecked == true ? 1 : 0;

                //兴趣
                var ri = Interest.GetValue();
                if (ri.IsFail())
                    return this.Result.Fail(ri.Fails);
                targeting.Interest = ri.Data;

                var r = Regions.GetValue();
                if (r.IsFail())
                    return this.Result.Fail(r.Fails);

                var data = r.Data;
                targeting.Region = data.Region;
                targeting.AllRegion = data.AllRegion;

                var rg = Gender.GetValue();
                if (rg.IsFail())
                    return this.Result.Fail(rg.Fails);

                // The gender control's data is cast straight to the nullable EGender enum.
                targeting.Gender = (EGender?)rg.Data;

                var ra = Age.GetValue();
                if (ra.IsFail())
                    return this.Result.Fail(ra.Fails);
                targeting.Age = ra.Data;

                var rp = Platform.GetValue();
                if (rp.IsFail())
                    return this.Result.Fail(rp.Fails);
                targeting.Platform = rp.Data;

                var rn = Network.GetValue();
                if (rn.IsFail())
                    return this.Result.Fail(rn.Fails);

                targeting.NetworkEnv = rn.Data;

                var rk = Keyword.GetValue();
                if (rk.IsFail())
                    return this.Result.Fail(rk.Fails);

                targeting.Word = rk.Data;

                var ru = Url.GetValue();
                if (ru.IsFail())
                    return this.Result.Fail(ru.Fails);

                targeting.Url = ru.Data;

                var rapp = App.GetValue();
                if (rapp.IsFail())
                    return this.Result.Fail(rapp.Fails);
                // When the app control yields no data, both the app and app-category fields are
                // cleared instead of dereferencing null.
                if (rapp.Data == null)
                {
                    targeting.App = null;
                    targeting.Appcategory = null;
                }
                else
                {
                    targeting.App = rapp.Data.App;
                    targeting.Appcategory = rapp.Data.Appcategory;
                }

                var rc = ConvertFilter.GetValue();
                if (rc.IsFail())
                    return this.Result.Fail(rc.Fails);

                targeting.ConvertFilter = rc.Data;

                var rAudiences = this.Audiences.GetValue();
                if (rAudiences.IsFail())
                    return this.Result.Fail(rAudiences.Fails);

                // One audiences result fills two Targeting fields.
                targeting.Audiences = rAudiences.Data.Audiences;
                targeting.AudienceTargeting = rAudiences.Data.AudienceTargeting;

                // Reached only when every child control succeeded.
                return this.Result.Success(targeting);
            }
            catch (System.Exception ex)
            {
                LOG.WriteLog("创建定向失败", ex);
                return this.Result.Fail(ex.Message);
            }
        }



        /// <summary>
        /// Popup override that returns exactly what GetValue returns.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        #endregion

        /// <summary>
        /// Negative-word counts are refreshed first, then the Targeting fields are pushed into the
        /// child controls. An exception is logged and swallowed, so controls set before the failing
        /// step keep their new values and the caller gets no error.
        /// </summary>
        public void SetValue(Targeting data)
        {
            try
            {
                SetCurrentValue();
                Targeting targeting = data;

                // The keyword region integer is turned back into ERegionType, the reverse of the
                // conversion in GetValue.
                TargetRegionData rRegion = new TargetRegionData()
                {
                    Region = targeting.regionKeyword,
                    AllRegion = (ERegionType)targeting.allRegionKeyword.ToInt()
                };
                RegionsKeyWord.SetValue(rRegion);
                PlatformKeyWord.SetValue(targeting.platformKeyword ?? "");
                // AutoTargeting 0 switches it off; any other value switches it on.
                if (targeting.AutoTargeting == 0) MyJwButtonSwitch.IsChecked = false;
                else MyJwButtonSwitch.IsChecked = true;
                this.Interest.SetValue(targeting.Interest);
                TargetRegionData r = new TargetRegionData()
                {
                    Region = targeting.Region,
                    AllRegion = targeting.AllRegion
                };
                Regions.SetValue(r);
                // A missing gender is passed to the gender control as -1.
                if (targeting.Gender == null) Gender.SetValue(-1);
                else Gender.SetValue((int?)targeting.Gender ?? -1);
                Age.SetValue(targeting.Age);
                // A null platform becomes an empty string before it reaches the control.
                Platform.SetValue(targeting.Platform ?? "");
            }
            catch (System.Exception ex)
            {
                LOG.WriteLog("设置定向失败", ex);
            }

        }
        /// <summary>
        /// 设置否词
        /// </summary>
        private void SetCurrentValue()
        {
            // Fetches words for the supplied accounts and plan and, only when ids is non-null,
            // replaces both lists of negativeWordsEditModel with what was deserialized. It then
            // updates the button label from those lists.
            var ids = GetAccIDs?.Invoke();
            var planID = GetPlanID?.Invoke();
            NegativeEditModel mNegativeData = new NegativeEditModel();
            NegativeEditModel mExactNegativeWords = new NegativeEditModel();
            List<string> negativeWords = new List<string>();
            List<string> exactNegativeWords = new List<string>();
            if (ids != null)
            {
                ids.ForEach((id) =>
                {
                    negativeWords = MyJson.Deserialize<List<string>>(BPlan.getNegaWords(id, planID));
                    exactNegativeWords = MyJson.Deserialize<List<string>>(BPlan.exacGetNegaWords(id, planID));
                });
                mNegativeData.words = negativeWords;
                mExactNegativeWords.words = exactNegativeWords;
                negativeWordsEditModel.NegativeWords = mNegativeData;
                negativeWordsEditModel.ExactNegativeWords = mExactNegativeWords;
            }
            ModuleNegative dlg = new ModuleNegative();
            if (mNegativeWord != null)
            {
                var currnets = mNegativeWord.NegativeWords?.words;
                var currnetsExact = mNegativeWord.ExactNegativeWords?.words;
                dlg.SetCurrentValue(currnets, currnetsExact);
            }
            if (negativeWordsEditModel != null)
            {
                var currnets = negativeWordsEditModel.NegativeWords?.words;
                var currnetsExact = negativeWordsEditModel.ExactNegativeWords?.words;
                dlg.SetCurrentValue(currnets, currnetsExact);

                // The label is rewritten only when both lists are non-null; if either failed to
                // deserialize, the previous label text stays.
                if (currnets != null && currnetsExact != null)
                {
                    if (currnets.Count > 0 || currnetsExact.Count > 0)
                    {
                        UnKeyWord.Content = string.Format("已添加{0}个否词，{1}个精确否词", currnets.Count, currnetsExact.Count);
                    }
                    else
                    {
                        UnKeyWord.Content = "请添加否词";
                    }
                }
            }
        }
        #region 否词
        #region 否词
        /// <summary>
        /// Returns the dialog-edited model, which is null until the click handler has run or the
        /// field has been assigned.
        /// </summary>
        public NegativeWordsEditModel GetNegative()
        {
            return mNegativeWord;
        }
        #endregion

        #endregion
        public void SetAccID(long aAccID)
        {

        }

    }
}
