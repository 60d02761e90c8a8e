/*
 * Builds a panel whose app-name and subtitle fields follow the download type chosen on a separate
 * PolicyCreateObjective control. The constructor stores that control and loads the XAML. DoWork
 * then attaches a SelectionChanged handler to the objective's download-type group, and applies the
 * same visibility rules once for the current selection. Visibility depends on both that selection
 * and the shared BatchAddManager.Landing value. A popup dialog fills IndustryData and the type
 * text box, a delete button clears both, and three text boxes report their processed length to
 * counter labels.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Target.Control;
using Prilarix.TouTiao.Client.Controls.Target.Control.IdeaType;
using System.Windows;
using System.Windows.Controls;

using StringHelper = Prilarix.TouTiao.Client.Common.StringHelper;
namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules.Policy
{
    public partial class PolicyCreateIdea : UserControl
    {
        /// <summary>
        /// Industry chosen through the select dialog; null until a choice is made, and null again
        /// after the delete button clears it.
        /// </summary>
        public ThirdIndustryData IndustryData { get; set; }
        /// <summary>
        /// Set once by the constructor before DoWork runs, because DoWork attaches handlers to this
        /// control's JwGroupBox_DownloadType straight away.
        /// </summary>
        private PolicyCreateObjective ObjectiveControl { get; set; }
        /// <summary>
        /// Last download type read from the objective control, cast from the group's int key to
        /// EDownloadType.
        /// </summary>
        private EDownloadType DownGroup { get; set; }
        public PolicyCreateIdea(PolicyCreateObjective aObjectiveControl)
        {
            ObjectiveControl = aObjectiveControl;
            this.InitializeComponent();
            this.DoWork();
        }

        private void DoWork()
        {
            ObjectiveControl.JwGroupBox_DownloadType.SelectionChanged += (a, b) =>
            {
                DownGroup = (EDownloadType)ObjectiveControl.JwGroupBox_DownloadType.GetSelectedKey<int>();
                // Web hides both fields whatever the landing type is; for any other download type
                // the landing value decides.
                if (DownGroup == EDownloadType.Web)
                {
                    JwGroupBox_AppName.Visibility = Visibility.Collapsed;
                    JwGroupBox_Subtitle.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // Worked cases: LINK hides both fields, IOS shows only the app name, and
                    // Android shows both; any other Landing value leaves the current visibility
                    // unchanged.
                    switch (BatchAddManager.Landing)
                    {
                        case EBatchAddLanding.LINK:
                            {
                                JwGroupBox_AppName.Visibility = Visibility.Collapsed;
                                JwGroupBox_Subtitle.Visibility = Visibility.Collapsed;
                                break;
                            }
                        case EBatchAddLanding.IOS:
                            {
                                JwGroupBox_AppName.Visibility = Visibility.Visible;
                                JwGroupBox_Subtitle.Visibility = Visibility.Collapsed;
                                break;
                            }
                        case EBatchAddLanding.Android:
                            {
                                JwGroupBox_AppName.Visibility = Visibility.Visible;
                                JwGroupBox_Subtitle.Visibility = Visibility.Visible;
                                break;
                            }
                    }
                }
            };
            // Repeats the handler's logic once so the fields match the selection already present
            // at construction; the handler alone only reacts to later changes.
            DownGroup = (EDownloadType)ObjectiveControl.JwGroupBox_DownloadType.GetSelectedKey<int>();
            if (DownGroup == EDownloadType.Web)
            {
                JwGroupBox_AppName.Visibility = Visibility.Collapsed;
                JwGroupBox_Subtitle.Visibility = Visibility.Collapsed;
            }
            else
            {
                switch (BatchAddManager.Landing)
                {
                    case EBatchAddLanding.LINK:
                        {
                            JwGroupBox_AppName.Visibility = Visibility.Collapsed;
                            JwGroupBox_Subtitle.Visibility = Visibility.Collapsed;
                            break;
                        }
                    case EBatchAddLanding.IOS:
                        {
                            JwGroupBox_AppName.Visibility = Visibility.Visible;
                            JwGroupBox_Subtitle.Visibility = Visibility.Collapsed;
                            break;
                        }
                    case EBatchAddLanding.Android:
                        {
                            JwGroupBox_AppName.Visibility = Visibility.Visible;
                            JwGroupBox_Subtitle.Visibility = Visibility.Visible;
                            break;
                        }
                }
            }

            JwButtonImage_Delete.Click += (a, b) =>
            {
                // Clearing the text and IndustryData together keeps the visible text and the
                // stored selection consistent.
                this.JwTextBox_Type.Text = string.Empty;
                IndustryData = null;
            };
            JwButton_Select.Click += (a, b) =>
            {
                // The dialog is seeded from the first account's Aid, so AccList must hold at least
                // one account when Select is clicked.
                ThirdIndustryId aTarget = new ThirdIndustryId(BatchAddManager.AccList[0].Aid.ToLong(0));
                // Only a true dialog result with non-null Data replaces the selection, so a
                // cancelled dialog or an empty result keeps the previous IndustryData and text.
                if (ShellWindow.PopupShowDialog(ApplicationPopularize.PopularMode, aTarget, Window.GetWindow(this)))
                {
                    if (aTarget.Result.Data != null)
                    {
                        this.IndustryData = new ThirdIndustryData()
                        {
                            Id = aTarget.Result.Data.IndustryId,
                            Desc = aTarget.Result.Data.IndustryDesc,
                        };
                        this.JwTextBox_Type.Text = aTarget.Result.Data.IndustryDesc;
                    }
                }
            };

            this.JwTextBox_Source.TextChanged += (a, b) =>
             {
                 // The counter shows the length of the string returned by ReplaceSpecialChar, not
                 // the raw Text length.
                 this.JwLabelCount_Source.Number = StringHelper.ReplaceSpecialChar(this.JwTextBox_Source.Text).Length;
             };
            // Uses the same counting rule as the source field.
            this.JwTextBox_AppName.TextChanged += (a, b) =>
            {
                this.JwLabelCount_AppName.Number = StringHelper.ReplaceSpecialChar(this.JwTextBox_AppName.Text).Length;
            };
            // Uses the same counting rule as the source field.
            this.JwTextBox_Subtitle.TextChanged += (a, b) =>
            {
                this.JwLabelCount_Subtitle.Number = StringHelper.ReplaceSpecialChar(this.JwTextBox_Subtitle.Text).Length;
            };
        }
    }
}
