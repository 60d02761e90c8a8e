/*
 * Popup control that yields an MTargetTemplate from one of two tabs: building a new target or
 * choosing a stored template. Tab changes are tracked by header text in _selectedTab. GetValue
 * reads the child control for that tab. SetValue works the other way, choosing the tab by
 * TemplateId and loading that child.
 */
using EnumResultState = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls
{
    using Prilarix.Common;
    using Prilarix.Control;
    using QuaveNor.Feed.Kuaishou.Model;
    using System;
    using System.Windows.Controls;

    public partial class TargetControl : UserControlPopup, IResultFilter<MTargetTemplate>
    {
        /// <summary>
        /// These must equal the XAML tab headers exactly, because OnTabSelectionChanged matches
        /// tabs by header text.
        /// </summary>
        private const string CreateTabHeader = "New target";
        private const string TemplateTabHeader = "Target template";

        private string _selectedTab = string.Empty;
        private Result<MTargetTemplate> _result = new Result<MTargetTemplate>();

        public TargetControl()
        {
            InitializeComponent();
            // Starts on the create tab so GetValue has a branch to take before any selection event
            // fires.
            _selectedTab = CreateTabHeader;
            MyJwTabControl.SelectionChanged += OnTabSelectionChanged;
        }

        private void OnTabSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (e.AddedItems.Count > 0)
                {
                    var tabItem = e.AddedItems[0] as TabItem;
                    if (tabItem != null)
                    {
                        // A header matching neither constant leaves _selectedTab unchanged.
                        switch (tabItem.Header.ToString())
                        {
                            case CreateTabHeader:
                                _selectedTab = CreateTabHeader;
                                break;
                            case TemplateTabHeader:
                                _selectedTab = TemplateTabHeader;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Target tab selection failed", ex);
            }
        }

        public Result<MTargetTemplate> Result
        {
            get { return _result; }
            private set { _result = value; }
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public Result<MTargetTemplate> GetValue()
        {
            switch (_selectedTab)
            {
                case CreateTabHeader:
                    {
                        var Result_TargetCreate = Control_TargetCreate.GetValue();
                        if (Result_TargetCreate.State == EnumResultState.Success)
                        {
                            // New targets get TemplateId 0, which SetValue treats as having no
                            // template and sends back to the create tab.
                            return this.Result.Success(new MTargetTemplate() { TemplateId = 0, TemplateTarget = Result_TargetCreate.Data });
                        }
                        else
                        {
                            return this.Result.Fail(Result_TargetCreate.Fails);
                        }
                    }
                case TemplateTabHeader:
                    {
                        // The template child's result replaces the stored Result outright, while
                        // the create path goes through Success or Fail on it.
                        return Result = Control_TargetTemplate.GetValue();
                    }
            }
            // Reached only when _selectedTab matches neither header, returning whatever Result was
            // last stored.
            return Result;
        }

        public void SetValue(MTargetTemplate data)
        {
            // A null or non-positive TemplateId means a newly built target. Changing SelectedIndex
            // raises SelectionChanged, which is how _selectedTab follows this choice.
            if (data.TemplateId == null || data.TemplateId <= 0)
            {
                MyJwTabControl.SelectedIndex = 0;
                Control_TargetCreate.SetValue(data.TemplateTarget);
            }
            else
            {
                MyJwTabControl.SelectedIndex = 1;
                Control_TargetTemplate.SetValue(data);
            }
        }
    }
}
