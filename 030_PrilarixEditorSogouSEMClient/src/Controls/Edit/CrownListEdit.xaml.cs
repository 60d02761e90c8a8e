/*
 * Drives an edit panel for one or many crown-list entries: a six-by-six grid of text and URL
 * boxes, a pause combo box and a status label. A host calls LoadData with the selected row keys.
 * _CrownListEditor then runs LoadTask, which either reads one entry through BCrownList and shows
 * its values, or builds six blank rows and shows a placeholder when several entries are selected.
 * When a box loses focus or Return is held during a key press, Text or VisitUrl compares the new
 * value with _Item, or with m_CrownList when several entries are selected. A changed value goes to
 * Set, which writes it to every selected entry in parallel behind a progress dialog, bolds the
 * affected tree nodes and calls RefreshGrid. GetExSelectedKey, GetSelectedCount and RefreshGrid
 * must be assigned by the host before any edit is made.
 */
using EPlatform = Prilarix.Common.EPlatform;
namespace Prilarix.Editor.SogouSEM.Client.Controls.Edit
{
    using Prilarix.Common;
    using Prilarix.Common.Extensions;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.Sem;
    using Prilarix.Editor.SogouSEM.Bll;
    using Prilarix.Editor.SogouSEM.Client.Common;
    using Prilarix.Editor.SogouSEM.Common;
    using Prilarix.Editor.SogouSEM.Helper;
    using Prilarix.Editor.SogouSEM.Model;
    using Prilarix.ExControl.AutoControls;
    using QuaveNor;
    using EPlatform = Prilarix.Common.EPlatform;
    using static QuaveNor.Ellanix.V4.Account;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// CrownListEdit.xaml 的交互逻辑
    /// </summary>
    public partial class CrownListEdit : UserControl
    {
        /// <summary>
        /// Resource text that ShowMultiPlaceholder puts in every box as a watermark and in the
        /// status label when several entries are selected, so the user can tell that the values
        /// differ between entries.
        /// </summary>
        private readonly string Placehoder = Common.MyResources.FindResource("CrownListEdit_Placehoder");

        /// <summary>
        /// Host-supplied delegate that returns the current selection; Set, the automatic-URL branch
        /// of VisitUrl and GetSelectedAccounts all call it and read each selected entry's ID from
        /// mIndexs[i].Index.ID.
        /// </summary>
        public Func<GetExSelectedModel> GetExSelectedKey;
        /// <summary>
        /// Three-state mode flag set by LoadData: true forces multi-entry editing, null combined
        /// with an empty selection makes LoadTask clear the panel, and EditCheck lets edits through
        /// with an empty _SelectedData only when this is true.
        /// </summary>
        private bool? _IsMuilty = false;
        /// <summary>
        /// Host-supplied count used as the maximum of the progress bar in Set; Set reads .Value of
        /// its result, so it has to be assigned before the first edit or that read throws.
        /// </summary>
        public Func<int> GetSelectedCount;
        /// <summary>
        /// Called at the end of a completed Set so the host grid shows the written values.
        /// </summary>
        public Action RefreshGrid;
        /// <summary>
        /// False from the moment LoadData is called until LoadTask has finished, so EditCheck
        /// rejects edits made against a panel that is still showing the previous selection.
        /// </summary>
        private bool _IsLoaded;
        /// <summary>
        /// Set to true as the last step of the constructor, after every event handler has been
        /// attached; EditCheck requires it.
        /// </summary>
        private bool _HasBind;
        /// <summary>
        /// Row keys of the current selection, refilled by LoadTask. For one entry the key is
        /// expected to split on '_' into exactly three parts, the second and third being the
        /// account ID and the editor ID passed to LoadItem.
        /// </summary>
        private List<string> _SelectedData = new List<string>();
        /// <summary>
        /// Stored values of the single selected entry, or null in multi-entry and cleared states.
        /// Text, VisitUrl and ComboBox_Selected compare new input with it so that an unchanged
        /// value is not written again.
        /// </summary>
        private DataReaderItem? _Item;
        /// <summary>
        /// Six blank rows built for multi-entry editing. With no stored item to compare against,
        /// Text and VisitUrl record each committed value in the matching row cell so that
        /// committing the same value twice does not trigger a second write.
        /// </summary>
        private MCrownList m_CrownList;
        /// <summary>
        /// Runs LoadTask for each state queued by LoadData.
        /// </summary>
        private LIFOTaskTimer _CrownListEditor;
        /// <summary>
        /// Lock object held while LoadTask swaps _SelectedData, m_CrownList, _Item and _IsLoaded.
        /// </summary>
        private object _Lock = MyGuid.NewGuid();
        /// <summary>
        /// Map from entry ID to URL, replaced by each ExTextBox_ValueChanged call; in automatic
        /// mode Set looks up each selected entry's ID here instead of using one shared value.
        /// </summary>
        private Dictionary<long, string> _AutoUrls;

        /// <summary>
        /// Maps the lowercased Tag of each box to the column it edits: six rows times six cells
        /// times text and URL, 72 entries. Text and VisitUrl lowercase the Tag before lookup, so
        /// Tag "TextBox_Row2_3Url" becomes "textbox_row2_3url" and resolves to
        /// CrownListEditor.Row2_3Url. A Tag that is not listed leaves the column null.
        /// </summary>
        private Dictionary<string, Column> BindColumn = new Dictionary<string, Column>()
        {
            { "textbox_row1_1text", CrownListEditor.Row1_1Text },
            { "textbox_row1_1url", CrownListEditor.Row1_1Url },
            { "textbox_row1_2text", CrownListEditor.Row1_2Text },
            { "textbox_row1_2url", CrownListEditor.Row1_2Url },
            { "textbox_row1_3text", CrownListEditor.Row1_3Text },
            { "textbox_row1_3url", CrownListEditor.Row1_3Url },
            { "textbox_row1_4text", CrownListEditor.Row1_4Text },
            { "textbox_row1_4url", CrownListEditor.Row1_4Url },
            { "textbox_row1_5text", CrownListEditor.Row1_5Text },
            { "textbox_row1_5url", CrownListEditor.Row1_5Url },
            { "textbox_row1_6text", CrownListEditor.Row1_6Text },
            { "textbox_row1_6url", CrownListEditor.Row1_6Url },
            { "textbox_row2_1text", CrownListEditor.Row2_1Text },
            { "textbox_row2_1url", CrownListEditor.Row2_1Url },
            { "textbox_row2_2text", CrownListEditor.Row2_2Text },
            { "textbox_row2_2url", CrownListEditor.Row2_2Url },
            { "textbox_row2_3text", CrownListEditor.Row2_3Text },
            { "textbox_row2_3url", CrownListEditor.Row2_3Url },
            { "textbox_row2_4text", CrownListEditor.Row2_4Text },
            { "textbox_row2_4url", CrownListEditor.Row2_4Url },
            { "textbox_row2_5text", CrownListEditor.Row2_5Text },
            { "textbox_row2_5url", CrownListEditor.Row2_5Url },
            { "textbox_row2_6text", CrownListEditor.Row2_6Text },
            { "textbox_row2_6url", CrownListEditor.Row2_6Url },
            { "textbox_row3_1text", CrownListEditor.Row3_1Text },
            { "textbox_row3_1url", CrownListEditor.Row3_1Url },
            { "textbox_row3_2text", CrownListEditor.Row3_2Text },
            { "textbox_row3_2url", CrownListEditor.Row3_2Url },
            { "textbox_row3_3text", CrownListEditor.Row3_3Text },
            { "textbox_row3_3url", CrownListEditor.Row3_3Url },
            { "textbox_row3_4text", CrownListEditor.Row3_4Text },
            { "textbox_row3_4url", CrownListEditor.Row3_4Url },
            { "textbox_row3_5text", CrownListEditor.Row3_5Text },
            { "textbox_row3_5url", CrownListEditor.Row3_5Url },
            { "textbox_row3_6text", CrownListEditor.Row3_6Text },
            { "textbox_row3_6url", CrownListEditor.Row3_6Url },
            { "textbox_row4_1text", CrownListEditor.Row4_1Text },
            { "textbox_row4_1url", CrownListEditor.Row4_1Url },
            { "textbox_row4_2text", CrownListEditor.Row4_2Text },
            { "textbox_row4_2url", CrownListEditor.Row4_2Url },
            { "textbox_row4_3text", CrownListEditor.Row4_3Text },
            { "textbox_row4_3url", CrownListEditor.Row4_3Url },
            { "textbox_row4_4text", CrownListEditor.Row4_4Text },
            { "textbox_row4_4url", CrownListEditor.Row4_4Url },
            { "textbox_row4_5text", CrownListEditor.Row4_5Text },
            { "textbox_row4_5url", CrownListEditor.Row4_5Url },
            { "textbox_row4_6text", CrownListEditor.Row4_6Text },
            { "textbox_row4_6url", CrownListEditor.Row4_6Url },
            { "textbox_row5_1text", CrownListEditor.Row5_1Text },
            { "textbox_row5_1url", CrownListEditor.Row5_1Url },
            { "textbox_row5_2text", CrownListEditor.Row5_2Text },
            { "textbox_row5_2url", CrownListEditor.Row5_2Url },
            { "textbox_row5_3text", CrownListEditor.Row5_3Text },
            { "textbox_row5_3url", CrownListEditor.Row5_3Url },
            { "textbox_row5_4text", CrownListEditor.Row5_4Text },
            { "textbox_row5_4url", CrownListEditor.Row5_4Url },
            { "textbox_row5_5text", CrownListEditor.Row5_5Text },
            { "textbox_row5_5url", CrownListEditor.Row5_5Url },
            { "textbox_row5_6text", CrownListEditor.Row5_6Text },
            { "textbox_row5_6url", CrownListEditor.Row5_6Url },
            { "textbox_row6_1text", CrownListEditor.Row6_1Text },
            { "textbox_row6_1url", CrownListEditor.Row6_1Url },
            { "textbox_row6_2text", CrownListEditor.Row6_2Text },
            { "textbox_row6_2url", CrownListEditor.Row6_2Url },
            { "textbox_row6_3text", CrownListEditor.Row6_3Text },
            { "textbox_row6_3url", CrownListEditor.Row6_3Url },
            { "textbox_row6_4text", CrownListEditor.Row6_4Text },
            { "textbox_row6_4url", CrownListEditor.Row6_4Url },
            { "textbox_row6_5text", CrownListEditor.Row6_5Text },
            { "textbox_row6_5url", CrownListEditor.Row6_5Url },
            { "textbox_row6_6text", CrownListEditor.Row6_6Text },
            { "textbox_row6_6url", CrownListEditor.Row6_6Url },
        };

        /// <summary>
        /// Loads the XAML first so the named boxes exist, then wires each box, the pause combo box
        /// and the load timer. Every one of the 36 text boxes commits through Text, and every one
        /// of the 36 URL boxes commits through VisitUrl and also gets account, domain and bulk-fill
        /// hooks.
        /// </summary>
        public CrownListEdit()
        {
            InitializeComponent();

            // A click on the control's own surface moves focus away from the boxes, which lets a
            // box that is being edited raise LostFocus and commit its value.
            this.MouseLeftButtonDown += CrownListEdit_MouseLeftButtonDown;

            //第一行-通常
            this.TextBox_Row1_1Text.LostFocus += this.TextBox_LostFocus;
            // Text cells commit on LostFocus and on KeyDown while Return is held; both paths end
            // in Text, which ignores unchanged values, so a commit from both events writes only
            // once.
            this.TextBox_Row1_1Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row1_2Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row1_2Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row1_3Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row1_3Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row1_4Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row1_4Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row1_5Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row1_5Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row1_6Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row1_6Text.KeyDown += TextBox_KeyDown;

            // URL cells use the same two triggers as text cells but route to VisitUrl, which
            // compares against the URL fields rather than the name fields.
            this.TextBox_Row1_1Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row1_1Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row1_2Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row1_2Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row1_3Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row1_3Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row1_4Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row1_4Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row1_5Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row1_5Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row1_6Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row1_6Url.KeyDown += TextBox2_KeyDown;

            // GetDBKey supplies the accounts behind the current selection, GetDomains resolves
            // domains through DomainHelper, and ValueChanged delivers a per-entry URL map that
            // ExTextBox_ValueChanged writes in bulk.
            this.TextBox_Row1_1Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row1_1Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row1_1Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row1_2Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row1_2Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row1_2Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row1_3Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row1_3Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row1_3Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row1_4Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row1_4Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row1_4Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row1_5Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row1_5Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row1_5Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row1_6Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row1_6Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row1_6Url.GetDomains += DomainHelper.GetDomainByAcc;

            //第二行-通常
            this.TextBox_Row2_1Text.LostFocus += this.TextBox_LostFocus;
            // Rows two to six repeat row one's wiring exactly; a box added to the XAML needs the
            // same handlers here, an entry in BindColumn, and a place in ResetTextBoxes, ShowItem
            // and ShowMultiPlaceholder.
            this.TextBox_Row2_1Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row2_2Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row2_2Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row2_3Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row2_3Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row2_4Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row2_4Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row2_5Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row2_5Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row2_6Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row2_6Text.KeyDown += TextBox_KeyDown;

            this.TextBox_Row2_1Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row2_1Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row2_2Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row2_2Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row2_3Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row2_3Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row2_4Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row2_4Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row2_5Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row2_5Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row2_6Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row2_6Url.KeyDown += TextBox2_KeyDown;

            // Row two's URL boxes get the same account, bulk-fill and domain hooks as row one's.
            this.TextBox_Row2_1Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row2_1Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row2_1Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row2_2Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row2_2Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row2_2Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row2_3Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row2_3Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row2_3Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row2_4Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row2_4Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row2_4Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row2_5Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row2_5Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row2_5Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row2_6Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row2_6Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row2_6Url.GetDomains += DomainHelper.GetDomainByAcc;

            //第三行-通常
            this.TextBox_Row3_1Text.LostFocus += this.TextBox_LostFocus;
            // Row three's text boxes follow the same pattern.
            this.TextBox_Row3_1Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row3_2Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row3_2Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row3_3Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row3_3Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row3_4Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row3_4Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row3_5Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row3_5Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row3_6Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row3_6Text.KeyDown += TextBox_KeyDown;

            this.TextBox_Row3_1Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row3_1Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row3_2Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row3_2Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row3_3Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row3_3Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row3_4Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row3_4Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row3_5Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row3_5Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row3_6Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row3_6Url.KeyDown += TextBox2_KeyDown;

            // Row three's URL hooks follow the same pattern.
            this.TextBox_Row3_1Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row3_1Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row3_1Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row3_2Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row3_2Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row3_2Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row3_3Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row3_3Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row3_3Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row3_4Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row3_4Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row3_4Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row3_5Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row3_5Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row3_5Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row3_6Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row3_6Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row3_6Url.GetDomains += DomainHelper.GetDomainByAcc;

            //第四行-通常
            this.TextBox_Row4_1Text.LostFocus += this.TextBox_LostFocus;
            // Row four's text boxes follow the same pattern.
            this.TextBox_Row4_1Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row4_2Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row4_2Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row4_3Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row4_3Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row4_4Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row4_4Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row4_5Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row4_5Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row4_6Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row4_6Text.KeyDown += TextBox_KeyDown;

            this.TextBox_Row4_1Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row4_1Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row4_2Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row4_2Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row4_3Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row4_3Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row4_4Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row4_4Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row4_5Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row4_5Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row4_6Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row4_6Url.KeyDown += TextBox2_KeyDown;

            // Row four's URL hooks follow the same pattern.
            this.TextBox_Row4_1Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row4_1Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row4_1Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row4_2Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row4_2Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row4_2Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row4_3Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row4_3Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row4_3Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row4_4Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row4_4Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row4_4Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row4_5Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row4_5Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row4_5Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row4_6Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row4_6Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row4_6Url.GetDomains += DomainHelper.GetDomainByAcc;

            //第五行-通常
            this.TextBox_Row5_1Text.LostFocus += this.TextBox_LostFocus;
            // Row five's text boxes follow the same pattern.
            this.TextBox_Row5_1Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row5_2Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row5_2Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row5_3Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row5_3Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row5_4Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row5_4Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row5_5Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row5_5Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row5_6Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row5_6Text.KeyDown += TextBox_KeyDown;

            this.TextBox_Row5_1Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row5_1Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row5_2Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row5_2Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row5_3Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row5_3Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row5_4Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row5_4Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row5_5Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row5_5Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row5_6Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row5_6Url.KeyDown += TextBox2_KeyDown;

            // Row five's URL hooks follow the same pattern.
            this.TextBox_Row5_1Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row5_1Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row5_1Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row5_2Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row5_2Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row5_2Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row5_3Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row5_3Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row5_3Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row5_4Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row5_4Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row5_4Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row5_5Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row5_5Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row5_5Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row5_6Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row5_6Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row5_6Url.GetDomains += DomainHelper.GetDomainByAcc;

            //第六行-通常
            this.TextBox_Row6_1Text.LostFocus += this.TextBox_LostFocus;
            // Row six's text boxes follow the same pattern.
            this.TextBox_Row6_1Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row6_2Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row6_2Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row6_3Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row6_3Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row6_4Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row6_4Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row6_5Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row6_5Text.KeyDown += TextBox_KeyDown;
            this.TextBox_Row6_6Text.LostFocus += this.TextBox_LostFocus;
            this.TextBox_Row6_6Text.KeyDown += TextBox_KeyDown;

            this.TextBox_Row6_1Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row6_1Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row6_2Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row6_2Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row6_3Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row6_3Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row6_4Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row6_4Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row6_5Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row6_5Url.KeyDown += TextBox2_KeyDown;
            this.TextBox_Row6_6Url.LostFocus += this.TextBox2_LostFocus;
            this.TextBox_Row6_6Url.KeyDown += TextBox2_KeyDown;

            // Row six's URL hooks follow the same pattern.
            this.TextBox_Row6_1Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row6_1Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row6_1Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row6_2Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row6_2Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row6_2Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row6_3Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row6_3Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row6_3Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row6_4Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row6_4Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row6_4Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row6_5Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row6_5Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row6_5Url.GetDomains += DomainHelper.GetDomainByAcc;
            this.TextBox_Row6_6Url.GetDBKey += this.GetSelectedAccounts;
            this.TextBox_Row6_6Url.ValueChanged += ExTextBox_ValueChanged;
            this.TextBox_Row6_6Url.GetDomains += DomainHelper.GetDomainByAcc;

            //暂停推广
            this.ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            // Choosing a pause option runs ComboBox_Selected, which writes the chosen key to all
            // selected entries when it differs from the stored value.
            this.ComboBox_Pause.Selected += ComboBox_Selected;

            // The timer is created last; it is what calls LoadTask, so LoadData works only after
            // construction has finished.
            this._CrownListEditor = new LIFOTaskTimer(this.LoadTask);
            // Marks wiring as complete; EditCheck returns false until this runs.
            this._HasBind = true;
        }

        /// <summary>
        /// Moves logical focus inside this control's focus scope to its nearest focusable ancestor,
        /// so any box that held focus loses it and commits its text.
        /// </summary>
        private void CrownListEdit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The focus change is dispatched through InvokeHelper, the same way the other UI
            // updates in this control are.
            InvokeHelper.Invoke(delegate
            {
                // 获取容器委托Parent或VisualParent作为Scope的元素对象
                var p = (FrameworkElement)this.Parent;
                // Climbs the Parent chain starting above this control until it reaches an element
                // whose Focusable is true, ending with null if none is found; a null result clears
                // the scope's focused element.
                for (; p != null && p != null && !p.Focusable; p = (FrameworkElement)p.Parent)
                {
                }

                // 更改Scope内的焦点元素对象
                FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this as DependencyObject), p);
            }, null, true);
        }

        /// <summary>
        /// Commits a text cell when it loses focus.
        /// </summary>
        void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var _TextBox = sender as ExAutoEditText;
            this.Text(_TextBox);
        }

        /// <summary>
        /// Commits a text cell on key press; the code checks the current keyboard state, not e.Key,
        /// so any KeyDown that arrives while Return is held down also commits.
        /// </summary>
        void TextBox_KeyDown(object sender, KeyEventArgs e)
        {

            if (Keyboard.IsKeyDown(Key.Return))
            {
                var _TextBox = sender as ExAutoEditText;
                this.Text(_TextBox);
            }
        }
        /// <summary>
        /// Commits a URL cell when it loses focus; this is the manual path, so IsAuto stays false.
        /// </summary>
        void TextBox2_LostFocus(object sender, RoutedEventArgs e)
        {
            var _TextBox = sender as ExAutoUrlText;
            this.VisitUrl(_TextBox);
        }

        /// <summary>
        /// Commits a URL cell on key press, using the same held-Return check as TextBox_KeyDown.
        /// </summary>
        void TextBox2_KeyDown(object sender, KeyEventArgs e)
        {

            if (Keyboard.IsKeyDown(Key.Return))
            {
                var _TextBox = sender as ExAutoUrlText;
                this.VisitUrl(_TextBox);
            }
        }

        /// <summary>
        /// Writes one name cell. When EditCheck fails, nothing happens. The box's Tag selects both
        /// the target column and the row cell, the new text is compared with the current value, and
        /// Set is called only when the two differ. Exceptions are logged, not rethrown.
        /// </summary>
        private void Text(ExAutoEditText _TextBox)
        {
            try
            {
                // Rejects edits while loading, before wiring, or with nothing selected outside
                // multi mode.
                if (this.EditCheck() == false)
                    return;

                // The Tag serves two purposes: lowercased, it is the BindColumn key, and
                // unchanged, it is parsed by GetRowNumber, which matches case-sensitively against
                // "TextBox_RowN_".
                var one = ((FrameworkElement)_TextBox)?.Tag.ToString();
                Column column = null;
                this.BindColumn.TryGetValue(one.ToLower(), out column);
                var value = _TextBox.Text;
                // With one entry loaded, the stored column value decides whether anything changed;
                // for example, typing the same name back leaves the entry untouched.
                if (this._Item != null)
                {
                    if (value.Equals(this._Item.Value[column].ToString()))
                        return;
                }
                else
                {
                    // With several entries selected there is no stored value, so the comparison
                    // uses the last value committed to this cell in m_CrownList. For example, Tag
                    // "TextBox_Row2_4Text" gives Row 1 and Colunm 4, and the check reads col4Name
                    // of the second row.
                    this.GetRowNumber(one, out int Row, out int Colunm);
                    string _Text = "";
                    var row = this.m_CrownList.crownListRowList[Row];
                    switch (Colunm)
                    {
                        case 1:
                            _Text = row.col1Name ?? "";
                            break;
                        case 2:
                            _Text = row.col2Name ?? "";
                            break;
                        case 3:
                            _Text = row.col3Name ?? "";
                            break;
                        case 4:
                            _Text = row.col4Name ?? "";
                            break;
                        case 5:
                            _Text = row.col5Name ?? "";
                            break;
                        case 6:
                            _Text = row.col6Name ?? "";
                            break;
                    }
                    // A null cell counts as "", so committing an empty box that was never edited
                    // in multi mode sends nothing.
                    if (value.Equals(_Text))
                        return;
                    // Records the accepted value in the row cell so that the next commit of the
                    // same text, for example from LostFocus after Return, returns early.
                    switch (Colunm)
                    {
                        case 1:
                            row.col1Name = value;
                            break;
                        case 2:
                            row.col2Name = value;
                            break;
                        case 3:
                            row.col3Name = value;
                            break;
                        case 4:
                            row.col4Name = value;
                            break;
                        case 5:
                            row.col5Name = value;
                            break;
                        case 6:
                            row.col6Name = value;
                            break;
                    }
                }
                // Applies the value to every selected entry; in single mode _Item is not updated
                // here, so later comparisons still use the loaded values until LoadData runs
                // again.
                this.Set(column, value);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(message: "凤冠很组件修改单元格数据出错", exception: ex);
            }
        }

        /// <summary>
        /// Writes one URL cell. With IsAuto false it behaves like Text, but compares against the
        /// colNUrl fields. With IsAuto true, set by ExTextBox_ValueChanged, it skips EditCheck and
        /// the comparison and asks Set to write each entry's own URL from _AutoUrls.
        /// </summary>
        private void VisitUrl(ExAutoUrlText _TextBox, bool IsAuto = false)
        {
            try
            {
                var one = ((FrameworkElement)_TextBox)?.Tag.ToString();
                Column column = null;
                this.BindColumn.TryGetValue(one.ToLower(), out column);
                // The manual path applies the same EditCheck guard and the same change detection
                // as Text.
                if (!IsAuto)
                {
                    if (this.EditCheck() == false)
                        return;

                    var value = _TextBox.Text;
                    // In single-entry mode the stored URL column decides whether the value
                    // changed.
                    if (this._Item != null)
                    {
                        if (value.Equals(this._Item.Value[column].ToString()))
                            return;
                    }
                    else
                    {
                        // In multi-entry mode the last committed URL for this row cell is the
                        // reference; an untouched cell counts as "".
                        this.GetRowNumber(one, out int Row, out int Colunm);
                        string _Text = "";
                        var row = this.m_CrownList.crownListRowList[Row];
                        switch (Colunm)
                        {
                            case 1:
                                _Text = row.col1Url ?? "";
                                break;
                            case 2:
                                _Text = row.col2Url ?? "";
                                break;
                            case 3:
                                _Text = row.col3Url ?? "";
                                break;
                            case 4:
                                _Text = row.col4Url ?? "";
                                break;
                            case 5:
                                _Text = row.col5Url ?? "";
                                break;
                            case 6:
                                _Text = row.col6Url ?? "";
                                break;
                        }
                        if (value.Equals(_Text))
                            return;
                        // Stores the accepted URL so that repeating it does not write again.
                        switch (Colunm)
                        {
                            case 1:
                                row.col1Url = value;
                                break;
                            case 2:
                                row.col2Url = value;
                                break;
                            case 3:
                                row.col3Url = value;
                                break;
                            case 4:
                                row.col4Url = value;
                                break;
                            case 5:
                                row.col5Url = value;
                                break;
                            case 6:
                                row.col6Url = value;
                                break;
                        }
                    }
                    this.Set(column, value);
                }
                else
                {
                    // Automatic fill. When more than one entry is selected and m_CrownList exists,
                    // the cell and the box are blanked because each entry receives a different
                    // URL; with one entry the box keeps the text the control produced.
                    var getexSelectedModel = this.GetExSelectedKey?.Invoke();
                    if (getexSelectedModel.mIndexs.Count > 1 && m_CrownList != null)
                    {
                        this.GetRowNumber(one, out int _Row, out int _Colunm);
                        var row = this.m_CrownList.crownListRowList[_Row];
                        switch (_Colunm)
                        {
                            case 1:
                                row.col1Url = "";
                                break;
                            case 2:
                                row.col2Url = "";
                                break;
                            case 3:
                                row.col3Url = "";
                                break;
                            case 4:
                                row.col4Url = "";
                                break;
                            case 5:
                                row.col5Url = "";
                                break;
                            case 6:
                                row.col6Url = "";
                                break;
                        }
                        _TextBox.Text = "";
                    }

                    // The "" passed here is not written: with IsAuto true, Set replaces it for
                    // each entry with that entry's URL from _AutoUrls.
                    this.Set(column, "", IsAuto);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(message: "凤冠很组件修改 移动落地页链接和URL链接数据错误", exception: ex);
            }
        }

        /// <summary>
        /// Applies one column value to every selected entry. A progress dialog runs the work;
        /// inside it, entries are updated in parallel through BCrownList.UpdataEditor, which
        /// reports group and plan IDs per entry. When the work is neither cancelled nor empty,
        /// those IDs are bolded in the tree and RefreshGrid is called. With IsAuto true, each
        /// entry's value comes from _AutoUrls instead of _Value.
        /// </summary>
        private void Set(Column _Culumn, object _Value, bool IsAuto = false)
        {
            try
            {
                // count is shared by all parallel iterations, so the addition to it is done inside
                // a lock on this constant.
                const string My_lock = "凤冠很组件修改其他参数出错--Set";
                int count = 0;
                // Gives the progress bar its upper bound; it must be assigned, because .Value is
                // read inside the callback.
                var _MaxCount = this.GetSelectedCount?.Invoke();
                const string ctitle = "置顶创意";
                var _Progress = new Prilarix.Common.Progress($@"{ctitle}", null);
                GetExSelectedModel _Indexs = null;
                // Parallel iterations write these maps concurrently, so concurrent dictionaries
                // keyed by entry ID are used; each ID is written once with its own result.
                ConcurrentDictionary<long, List<long>> GroupIds = new ConcurrentDictionary<long, List<long>>();
                ConcurrentDictionary<long, List<long>> PlanIds = new ConcurrentDictionary<long, List<long>>();
                // The lines after this call read _Indexs and the ID maps that the callback fills,
                // so they depend on the callback having run to completion.
                CustomProgressLoader.LoadCustomProgress(_Progress, ctitle, $@"正在修改", (customprogress) =>
                {
                    customprogress.ReportProgress(0, _MaxCount.Value);
                    _Indexs = this.GetExSelectedKey?.Invoke();
                    // No selection, or an empty selection when IsExceptSelected is false, ends the
                    // dialog without any writes.
                    if (_Indexs == null || (_Indexs.GetSelected.Count == 0 && _Indexs.IsExceptSelected == false))
                    {
                        customprogress.Finish();
                        return;
                    }

                    // Each selected entry is updated independently; the order in which entries
                    // finish is not fixed.
                    Parallel.ForEach(_Indexs.mIndexs, (item) =>
                    {
                        // Cancellation is checked per entry, so entries not yet started are
                        // skipped while entries already running complete.
                        if (_Progress.IsCancel)
                            return;

                        List<long> _groupIds = null, _planIds = null;
                        object _ItemValue = _Value;
                        // Automatic mode looks up this entry's own URL. TryGetValue sets the out
                        // value to null when the ID is missing, so such an entry receives null
                        // rather than "".
                        if (IsAuto)
                        {
                            string _Url_Temp = "";
                            this._AutoUrls.TryGetValue(item.Index.ID, out _Url_Temp);
                            _ItemValue = _Url_Temp;
                        }
                        int _count = BCrownList.UpdataEditor(item.Index.ID, _Culumn, _ItemValue, _Progress, _Indexs, out _groupIds, out _planIds);
                        // Null ID lists are replaced with empty lists so that SetTreeFont always
                        // receives a list for each entry.
                        GroupIds[item.Index.ID] = _groupIds == null ? new List<long>() : _groupIds;
                        PlanIds[item.Index.ID] = _planIds == null ? new List<long>() : _planIds;
                        lock (My_lock)
                        {
                            count += _count;
                        }
                    });

                    // When the operation was cancelled, the dialog is not finished here.
                    if (_Progress.IsCancel)
                        return;
                    customprogress.Finish();
                }, null, 100);

                // When the operation was cancelled, neither the tree fonts nor the grid are
                // changed.
                if (_Progress.IsCancel)
                    return;

                // Null means GetExSelectedKey returned nothing. An empty non-null selection still
                // gets past this check, with empty maps.
                if (_Indexs == null)
                    return;

                // Group IDs go with ELocalMateriayType.CrownList and plan IDs with
                // CrownListCreative, and the matching tree nodes are set to bold.
                Controls.CommandManager.DeleteManager.SetTreeFont(ELocalMateriayType.CrownList, GroupIds, System.Windows.FontWeights.Bold);
                Controls.CommandManager.DeleteManager.SetTreeFont(ELocalMateriayType.CrownListCreative, PlanIds, System.Windows.FontWeights.Bold);
                // Lets the host grid reread the entries that were just written.
                this.RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {

                LogHelper.Log.Error(message: "凤冠很组件修改其他参数出错--Set", exception: ex);

            }
        }

        /// <summary>
        /// Gate for every user edit. It returns true only when a load has finished, the handlers
        /// are wired and _SelectedData is non-null, and additionally either some rows are selected
        /// or multi mode is explicitly true. Example: loaded, no rows, _IsMuilty true gives true;
        /// the same state with _IsMuilty false or null gives false.
        /// </summary>
        public bool EditCheck()
        {
            try
            {
                if (this._IsLoaded == false || this._HasBind == false || this._SelectedData == null || (this._SelectedData.Count <= 0 && this._IsMuilty != true))
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Receives a bulk URL result: arg1 names the URL box and arg2 maps entry IDs to URLs. A
        /// null or empty map, or an empty name, is ignored. Otherwise the map is kept in _AutoUrls
        /// and the named box is committed in automatic mode.
        /// </summary>
        private void ExTextBox_ValueChanged(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                if (arg2 == null || arg2.Count == 0 || string.IsNullOrEmpty(arg1))
                    return;
                this._AutoUrls = arg2;
                // The box is found by its XAML name, so arg1 has to match a name such as
                // TextBox_Row1_1Url.
                var _TextBox = this.FindName(arg1) as ExAutoUrlText;
                this.VisitUrl(_TextBox, true);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(message: "批量回填URL错误", exception: ex);
            }
        }

        /// <summary>
        /// Builds the account list for a URL box's GetDBKey hook. Each selected Index.ID, the same
        /// ID that Set passes to UpdataEditor, is matched against AppConfig.AccountList by Aid
        /// parsed with default 0. IDs without a matching account are dropped. An empty selection
        /// gives an empty list, and an exception gives null.
        /// </summary>
        private List<QuaveNor.Ellanix.Account.AccItem> GetSelectedAccounts()
        {
            try
            {
                var getExSelectedKey = this.GetExSelectedKey?.Invoke();
                List<long> accIds = new List<long>();
                foreach (var item in getExSelectedKey.mIndexs)
                {
                    accIds.Add(item.Index.ID);
                }
                if (accIds.Count == 0)
                {
                    return new List<QuaveNor.Ellanix.Account.AccItem>();
                }
                List<AccItem> _AccId = new List<AccItem>();
                foreach (var accId in accIds)
                {
                    // A duplicated ID in the selection adds the same account twice, because every
                    // ID is searched separately.
                    AccItem account = AppConfig.AccountList.Find(a => { return MyConvert.ToLong(a.Aid, 0) == accId; });
                    if (account != null)
                    {
                        _AccId.Add(account);
                    }
                }
                // Copies the matches into a list typed with the method's declared element type.
                return _AccId.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(message: "获取对应账户Id出错", exception: ex);
                return null;
            }
        }

        /// <summary>
        /// Starts loading a new selection. _IsLoaded drops to false immediately, so edits are
        /// refused until LoadTask finishes. The mode flag is set here, and the row list travels
        /// inside the queued state.
        /// </summary>
        public void LoadData(List<string> obj, bool? aIsMuilty)
        {
            this._IsLoaded = false;
            this._IsMuilty = aIsMuilty;
            this._CrownListEditor.AddTask(new TaskQueueState()
            {
                TaskParam = new object[] { obj }
            });
        }

        /// <summary>
        /// Applies one queued selection. A cancelled or empty state is ignored. Null mode with no
        /// rows clears the panel. Several rows, or multi mode set to true, produce six blank rows
        /// and placeholders. A single row key is parsed and loaded. _IsLoaded becomes true only at
        /// the end of a branch that completes.
        /// </summary>
        private void LoadTask(TaskQueueState obj)
        {
            try
            {
                if (obj == null || obj.TaskCancel || obj.TaskParam == null)
                    return;

                List<string> SelectedData = obj.TaskParam[0] as List<string>;

                // Cancellation is checked again after unpacking the parameters, before any state
                // is changed.
                if (obj.TaskCancel)
                {
                    return;
                }
                // The previous selection is cleared before either branch runs, so a state that is
                // cleared or fails leaves no old rows behind.
                this._SelectedData.Clear();

                // Clears the panel and forgets both the stored item and the blank rows, then marks
                // loading finished, so EditCheck sees an empty, loaded panel.
                if (this._IsMuilty == null && (SelectedData == null || SelectedData.Count == 0))//空字符串
                {
                    lock (this._Lock)
                    {
                        this.ClearControlValue();
                        this.m_CrownList = null;
                        this._Item = null;
                        this._IsLoaded = true;
                    }
                    return;
                }

                lock (this._Lock)
                {
                    // With _IsMuilty false, an empty list reaches the single branch and
                    // SelectedData[0] throws; the catch logs the exception and _IsLoaded stays
                    // false, so EditCheck keeps refusing edits.
                    this._SelectedData.AddRange(SelectedData);
                    if (this._IsMuilty == true || this._SelectedData.Count > 1)
                    {
                        m_CrownList = new MCrownList();
                        // Six rows matching the indexes 0–5 that GetRowNumber returns, so Text and
                        // VisitUrl can index any cell.
                        for (int i = 0; i < 6; i++)
                        {
                            m_CrownList.crownListRowList[i] = new CrownListRowInfo();
                        }
                        this.ShowMultiPlaceholder();
                    }
                    else
                    {
                        this.m_CrownList = null;
                        // A key such as "x_12_34" yields account 12 and editor 34; any key that
                        // does not split into exactly three parts loads nothing.
                        var splits = SelectedData[0].Split('_');
                        if (splits != null && splits.Length == 3)
                        {
                            this.LoadItem(MyConvert.ToLong(splits[1]), MyConvert.ToLong(splits[2]));
                        }
                    }
                    // Marks the panel as loaded only after either branch has finished populating
                    // it.
                    this._IsLoaded = true;
                }
            }
            catch (Exception ex)
            {

                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// Reads one entry through BCrownList and stores it in _Item for later change detection. No
        /// entry found clears the panel; otherwise its values are shown.
        /// </summary>
        private void LoadItem(long accId, long editorId)
        {
            try
            {
                var _Item = BCrownList.GetSelectedItem(accId, editorId);
                // The local variable has the same name as the field; this line is what stores the
                // fetched entry in the field.
                this._Item = _Item;
                if (_Item == null)
                {
                    this.ClearControlValue();
                    return;
                }

                this.ShowItem(_Item.Value);
            }
            catch (Exception ex)
            {

                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// Shows one stored entry: errors first, then a single UI pass that removes placeholder
        /// watermarks, fills all 72 boxes from their columns, selects the pause key and writes the
        /// status text.
        /// </summary>
        private void ShowItem(DataReaderItem _Item)
        {
            try
            {
                this.ShowErrors(_Item);
                //根据DB信息显示当前行信息
                InvokeHelper.Invoke(delegate
                {
                    //清空
                    this.TextBox_Row1_1Text.Watermark = "";
                    // Watermarks left by ShowMultiPlaceholder are removed so the real values are
                    // not shown with a placeholder.
                    this.TextBox_Row1_2Text.Watermark = "";
                    this.TextBox_Row1_3Text.Watermark = "";
                    this.TextBox_Row1_4Text.Watermark = "";
                    this.TextBox_Row1_5Text.Watermark = "";
                    this.TextBox_Row1_6Text.Watermark = "";

                    this.TextBox_Row1_1Url.Watermark = "";
                    this.TextBox_Row1_2Url.Watermark = "";
                    this.TextBox_Row1_3Url.Watermark = "";
                    this.TextBox_Row1_4Url.Watermark = "";
                    this.TextBox_Row1_5Url.Watermark = "";
                    this.TextBox_Row1_6Url.Watermark = "";

                    // Each box reads the column that BindColumn assigns to its Tag, so a value
                    // shown here and a later edit target the same field.
                    this.TextBox_Row1_1Text.Text = (string)_Item[CrownListEditor.Row1_1Text];
                    this.TextBox_Row1_2Text.Text = (string)_Item[CrownListEditor.Row1_2Text];
                    this.TextBox_Row1_3Text.Text = (string)_Item[CrownListEditor.Row1_3Text];
                    this.TextBox_Row1_4Text.Text = (string)_Item[CrownListEditor.Row1_4Text];
                    this.TextBox_Row1_5Text.Text = (string)_Item[CrownListEditor.Row1_5Text];
                    this.TextBox_Row1_6Text.Text = (string)_Item[CrownListEditor.Row1_6Text];
                    this.TextBox_Row1_1Url.Text = (string)_Item[CrownListEditor.Row1_1Url];
                    this.TextBox_Row1_2Url.Text = (string)_Item[CrownListEditor.Row1_2Url];
                    this.TextBox_Row1_3Url.Text = (string)_Item[CrownListEditor.Row1_3Url];
                    this.TextBox_Row1_4Url.Text = (string)_Item[CrownListEditor.Row1_4Url];
                    this.TextBox_Row1_5Url.Text = (string)_Item[CrownListEditor.Row1_5Url];
                    this.TextBox_Row1_6Url.Text = (string)_Item[CrownListEditor.Row1_6Url];


                    this.TextBox_Row2_1Text.Watermark = "";
                    this.TextBox_Row2_2Text.Watermark = "";
                    this.TextBox_Row2_3Text.Watermark = "";
                    this.TextBox_Row2_4Text.Watermark = "";
                    this.TextBox_Row2_5Text.Watermark = "";
                    this.TextBox_Row2_6Text.Watermark = "";

                    this.TextBox_Row2_1Url.Watermark = "";
                    this.TextBox_Row2_2Url.Watermark = "";
                    this.TextBox_Row2_3Url.Watermark = "";
                    this.TextBox_Row2_4Url.Watermark = "";
                    this.TextBox_Row2_5Url.Watermark = "";
                    this.TextBox_Row2_6Url.Watermark = "";

                    // Row two is filled the same way as row one.
                    this.TextBox_Row2_1Text.Text = (string)_Item[CrownListEditor.Row2_1Text];
                    this.TextBox_Row2_2Text.Text = (string)_Item[CrownListEditor.Row2_2Text];
                    this.TextBox_Row2_3Text.Text = (string)_Item[CrownListEditor.Row2_3Text];
                    this.TextBox_Row2_4Text.Text = (string)_Item[CrownListEditor.Row2_4Text];
                    this.TextBox_Row2_5Text.Text = (string)_Item[CrownListEditor.Row2_5Text];
                    this.TextBox_Row2_6Text.Text = (string)_Item[CrownListEditor.Row2_6Text];
                    this.TextBox_Row2_1Url.Text = (string)_Item[CrownListEditor.Row2_1Url];
                    this.TextBox_Row2_2Url.Text = (string)_Item[CrownListEditor.Row2_2Url];
                    this.TextBox_Row2_3Url.Text = (string)_Item[CrownListEditor.Row2_3Url];
                    this.TextBox_Row2_4Url.Text = (string)_Item[CrownListEditor.Row2_4Url];
                    this.TextBox_Row2_5Url.Text = (string)_Item[CrownListEditor.Row2_5Url];
                    this.TextBox_Row2_6Url.Text = (string)_Item[CrownListEditor.Row2_6Url];


                    this.TextBox_Row3_1Text.Watermark = "";
                    this.TextBox_Row3_2Text.Watermark = "";
                    this.TextBox_Row3_3Text.Watermark = "";
                    this.TextBox_Row3_4Text.Watermark = "";
                    this.TextBox_Row3_5Text.Watermark = "";
                    this.TextBox_Row3_6Text.Watermark = "";

                    this.TextBox_Row3_1Url.Watermark = "";
                    this.TextBox_Row3_2Url.Watermark = "";
                    this.TextBox_Row3_3Url.Watermark = "";
                    this.TextBox_Row3_4Url.Watermark = "";
                    this.TextBox_Row3_5Url.Watermark = "";
                    this.TextBox_Row3_6Url.Watermark = "";

                    // Row three is filled the same way.
                    this.TextBox_Row3_1Text.Text = (string)_Item[CrownListEditor.Row3_1Text];
                    this.TextBox_Row3_2Text.Text = (string)_Item[CrownListEditor.Row3_2Text];
                    this.TextBox_Row3_3Text.Text = (string)_Item[CrownListEditor.Row3_3Text];
                    this.TextBox_Row3_4Text.Text = (string)_Item[CrownListEditor.Row3_4Text];
                    this.TextBox_Row3_5Text.Text = (string)_Item[CrownListEditor.Row3_5Text];
                    this.TextBox_Row3_6Text.Text = (string)_Item[CrownListEditor.Row3_6Text];
                    this.TextBox_Row3_1Url.Text = (string)_Item[CrownListEditor.Row3_1Url];
                    this.TextBox_Row3_2Url.Text = (string)_Item[CrownListEditor.Row3_2Url];
                    this.TextBox_Row3_3Url.Text = (string)_Item[CrownListEditor.Row3_3Url];
                    this.TextBox_Row3_4Url.Text = (string)_Item[CrownListEditor.Row3_4Url];
                    this.TextBox_Row3_5Url.Text = (string)_Item[CrownListEditor.Row3_5Url];
                    this.TextBox_Row3_6Url.Text = (string)_Item[CrownListEditor.Row3_6Url];


                    this.TextBox_Row4_1Text.Watermark = "";
                    this.TextBox_Row4_2Text.Watermark = "";
                    this.TextBox_Row4_3Text.Watermark = "";
                    this.TextBox_Row4_4Text.Watermark = "";
                    this.TextBox_Row4_5Text.Watermark = "";
                    this.TextBox_Row4_6Text.Watermark = "";

                    this.TextBox_Row4_1Url.Watermark = "";
                    this.TextBox_Row4_2Url.Watermark = "";
                    this.TextBox_Row4_3Url.Watermark = "";
                    this.TextBox_Row4_4Url.Watermark = "";
                    this.TextBox_Row4_5Url.Watermark = "";
                    this.TextBox_Row4_6Url.Watermark = "";

                    // Row four is filled the same way.
                    this.TextBox_Row4_1Text.Text = (string)_Item[CrownListEditor.Row4_1Text];
                    this.TextBox_Row4_2Text.Text = (string)_Item[CrownListEditor.Row4_2Text];
                    this.TextBox_Row4_3Text.Text = (string)_Item[CrownListEditor.Row4_3Text];
                    this.TextBox_Row4_4Text.Text = (string)_Item[CrownListEditor.Row4_4Text];
                    this.TextBox_Row4_5Text.Text = (string)_Item[CrownListEditor.Row4_5Text];
                    this.TextBox_Row4_6Text.Text = (string)_Item[CrownListEditor.Row4_6Text];
                    this.TextBox_Row4_1Url.Text = (string)_Item[CrownListEditor.Row4_1Url];
                    this.TextBox_Row4_2Url.Text = (string)_Item[CrownListEditor.Row4_2Url];
                    this.TextBox_Row4_3Url.Text = (string)_Item[CrownListEditor.Row4_3Url];
                    this.TextBox_Row4_4Url.Text = (string)_Item[CrownListEditor.Row4_4Url];
                    this.TextBox_Row4_5Url.Text = (string)_Item[CrownListEditor.Row4_5Url];
                    this.TextBox_Row4_6Url.Text = (string)_Item[CrownListEditor.Row4_6Url];


                    this.TextBox_Row5_1Text.Watermark = "";
                    this.TextBox_Row5_2Text.Watermark = "";
                    this.TextBox_Row5_3Text.Watermark = "";
                    this.TextBox_Row5_4Text.Watermark = "";
                    this.TextBox_Row5_5Text.Watermark = "";
                    this.TextBox_Row5_6Text.Watermark = "";

                    this.TextBox_Row5_1Url.Watermark = "";
                    this.TextBox_Row5_2Url.Watermark = "";
                    this.TextBox_Row5_3Url.Watermark = "";
                    this.TextBox_Row5_4Url.Watermark = "";
                    this.TextBox_Row5_5Url.Watermark = "";
                    this.TextBox_Row5_6Url.Watermark = "";

                    // Row five is filled the same way.
                    this.TextBox_Row5_1Text.Text = (string)_Item[CrownListEditor.Row5_1Text];
                    this.TextBox_Row5_2Text.Text = (string)_Item[CrownListEditor.Row5_2Text];
                    this.TextBox_Row5_3Text.Text = (string)_Item[CrownListEditor.Row5_3Text];
                    this.TextBox_Row5_4Text.Text = (string)_Item[CrownListEditor.Row5_4Text];
                    this.TextBox_Row5_5Text.Text = (string)_Item[CrownListEditor.Row5_5Text];
                    this.TextBox_Row5_6Text.Text = (string)_Item[CrownListEditor.Row5_6Text];
                    this.TextBox_Row5_1Url.Text = (string)_Item[CrownListEditor.Row5_1Url];
                    this.TextBox_Row5_2Url.Text = (string)_Item[CrownListEditor.Row5_2Url];
                    this.TextBox_Row5_3Url.Text = (string)_Item[CrownListEditor.Row5_3Url];
                    this.TextBox_Row5_4Url.Text = (string)_Item[CrownListEditor.Row5_4Url];
                    this.TextBox_Row5_5Url.Text = (string)_Item[CrownListEditor.Row5_5Url];
                    this.TextBox_Row5_6Url.Text = (string)_Item[CrownListEditor.Row5_6Url];


                    this.TextBox_Row6_1Text.Watermark = "";
                    this.TextBox_Row6_2Text.Watermark = "";
                    this.TextBox_Row6_3Text.Watermark = "";
                    this.TextBox_Row6_4Text.Watermark = "";
                    this.TextBox_Row6_5Text.Watermark = "";
                    this.TextBox_Row6_6Text.Watermark = "";

                    this.TextBox_Row6_1Url.Watermark = "";
                    this.TextBox_Row6_2Url.Watermark = "";
                    this.TextBox_Row6_3Url.Watermark = "";
                    this.TextBox_Row6_4Url.Watermark = "";
                    this.TextBox_Row6_5Url.Watermark = "";
                    this.TextBox_Row6_6Url.Watermark = "";

                    // Row six is filled the same way.
                    this.TextBox_Row6_1Text.Text = (string)_Item[CrownListEditor.Row6_1Text];
                    this.TextBox_Row6_2Text.Text = (string)_Item[CrownListEditor.Row6_2Text];
                    this.TextBox_Row6_3Text.Text = (string)_Item[CrownListEditor.Row6_3Text];
                    this.TextBox_Row6_4Text.Text = (string)_Item[CrownListEditor.Row6_4Text];
                    this.TextBox_Row6_5Text.Text = (string)_Item[CrownListEditor.Row6_5Text];
                    this.TextBox_Row6_6Text.Text = (string)_Item[CrownListEditor.Row6_6Text];
                    this.TextBox_Row6_1Url.Text = (string)_Item[CrownListEditor.Row6_1Url];
                    this.TextBox_Row6_2Url.Text = (string)_Item[CrownListEditor.Row6_2Url];
                    this.TextBox_Row6_3Url.Text = (string)_Item[CrownListEditor.Row6_3Url];
                    this.TextBox_Row6_4Url.Text = (string)_Item[CrownListEditor.Row6_4Url];
                    this.TextBox_Row6_5Url.Text = (string)_Item[CrownListEditor.Row6_5Url];
                    this.TextBox_Row6_6Url.Text = (string)_Item[CrownListEditor.Row6_6Url];

                    // The stored pause value is converted to its string key to select the combo
                    // entry.
                    this.ComboBox_Pause.SetSelectedByKey(((int)_Item[CrownListEditor.Pause]).ToString());
                    // A status of 1000 shows a fixed message saying that the creative was deleted;
                    // any other value is turned into ECrownStatus and shown through its attached
                    // display data.
                    if ((int)_Item[CrownListEditor.Status] == 1000)
                    {
                        this.Label_Status.Content = "创意已被删除";
                    }
                    else
                    {
                        int _Status = MyConvert.ToInt((string)_Item[CrownListEditor.Status]);
                        this.Label_Status.Content = ((ECrownStatus)_Status).GetAttachBinderData();
                    }
                }, null, true);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// Fills the error list for one entry: a non-zero RepeatStatus contributes one message, and
        /// each item of the LocalStatus JSON contributes one message per ErrorCode. For example,
        /// RepeatStatus 0 with two local items gives two lines. Null clears the list.
        /// </summary>
        private void ShowErrors(DataReaderItem? _Item)
        {
            try
            {
                if (_Item == null)
                {
                    InvokeHelper.Invoke(delegate
                    {
                        this.Record_Error.ErrorSource = new List<string>();
                    }, null, true);
                    return;
                }

                var _NewItem = _Item.Value;
                List<string> _Error = new List<string>();
                if ((int)_NewItem[CrownListEditor.RepeatStatus] != 0)
                {
                    // The repeat status is looked up as an error code for EPlatform.Sogou.
                    _Error.Add(ErrorManager.GetErrorMessage(EPlatform.Sogou, (long)_NewItem[CrownListEditor.RepeatStatus], ""));
                }

                // LocalStatus is stored as a JSON array; a null or empty result adds nothing.
                var _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)_NewItem[CrownListEditor.LocalStatus]);
                if (_LocalStatus != null && _LocalStatus.Count > 0)
                {
                    foreach (var item in _LocalStatus)
                    {
                        _Error.Add(ErrorManager.GetErrorMessage(EPlatform.Sogou, item.ErrorCode, ""));
                    }
                }

                InvokeHelper.Invoke(delegate
                {
                    this.Record_Error.ErrorSource = _Error;
                }, null, true);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// Returns the panel to an empty state: no errors, empty boxes without watermarks, no pause
        /// selection and an empty status label.
        /// </summary>
        private void ClearControlValue()
        {
            try
            {
                this.ShowErrors(null);
                InvokeHelper.Invoke(delegate
                {
                    //清空
                    this.ResetTextBoxes("");
                    // Clearing the selection is meant to leave the pause field without a visible
                    // choice.
                    this.ComboBox_Pause.SelectedItem = null;
                    this.Label_Status.Content = "";
                }, null, true);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// Sets one watermark on all 72 boxes and empties their text, listed in the same row and
        /// cell order as BindColumn. ClearControlValue is its only caller and passes "";
        /// ShowMultiPlaceholder sets the same boxes one by one.
        /// </summary>
        private void ResetTextBoxes(string watermark)
        {
            var textBoxes = new ExAutoEditText[]
            {
                this.TextBox_Row1_1Text, this.TextBox_Row1_2Text, this.TextBox_Row1_3Text, this.TextBox_Row1_4Text, this.TextBox_Row1_5Text, this.TextBox_Row1_6Text,
                this.TextBox_Row2_1Text, this.TextBox_Row2_2Text, this.TextBox_Row2_3Text, this.TextBox_Row2_4Text, this.TextBox_Row2_5Text, this.TextBox_Row2_6Text,
                this.TextBox_Row3_1Text, this.TextBox_Row3_2Text, this.TextBox_Row3_3Text, this.TextBox_Row3_4Text, this.TextBox_Row3_5Text, this.TextBox_Row3_6Text,
                this.TextBox_Row4_1Text, this.TextBox_Row4_2Text, this.TextBox_Row4_3Text, this.TextBox_Row4_4Text, this.TextBox_Row4_5Text, this.TextBox_Row4_6Text,
                this.TextBox_Row5_1Text, this.TextBox_Row5_2Text, this.TextBox_Row5_3Text, this.TextBox_Row5_4Text, this.TextBox_Row5_5Text, this.TextBox_Row5_6Text,
                this.TextBox_Row6_1Text, this.TextBox_Row6_2Text, this.TextBox_Row6_3Text, this.TextBox_Row6_4Text, this.TextBox_Row6_5Text, this.TextBox_Row6_6Text,
            };
            var urlBoxes = new ExAutoUrlText[]
            {
                this.TextBox_Row1_1Url, this.TextBox_Row1_2Url, this.TextBox_Row1_3Url, this.TextBox_Row1_4Url, this.TextBox_Row1_5Url, this.TextBox_Row1_6Url,
                this.TextBox_Row2_1Url, this.TextBox_Row2_2Url, this.TextBox_Row2_3Url, this.TextBox_Row2_4Url, this.TextBox_Row2_5Url, this.TextBox_Row2_6Url,
                this.TextBox_Row3_1Url, this.TextBox_Row3_2Url, this.TextBox_Row3_3Url, this.TextBox_Row3_4Url, this.TextBox_Row3_5Url, this.TextBox_Row3_6Url,
                this.TextBox_Row4_1Url, this.TextBox_Row4_2Url, this.TextBox_Row4_3Url, this.TextBox_Row4_4Url, this.TextBox_Row4_5Url, this.TextBox_Row4_6Url,
                this.TextBox_Row5_1Url, this.TextBox_Row5_2Url, this.TextBox_Row5_3Url, this.TextBox_Row5_4Url, this.TextBox_Row5_5Url, this.TextBox_Row5_6Url,
                this.TextBox_Row6_1Url, this.TextBox_Row6_2Url, this.TextBox_Row6_3Url, this.TextBox_Row6_4Url, this.TextBox_Row6_5Url, this.TextBox_Row6_6Url,
            };

            // Text boxes are reset first, then URL boxes; the order has no effect because both
            // loops only assign properties.
            foreach (var textBox in textBoxes)
            {
                textBox.Watermark = watermark;
                textBox.Text = "";
            }
            foreach (var urlBox in urlBoxes)
            {
                urlBox.Watermark = watermark;
                urlBox.Text = "";
            }
        }

        /// <summary>
        /// Prepares multi-entry editing: _Item is dropped so change detection falls back to
        /// m_CrownList, errors are cleared, and every box, along with the status label, shows the
        /// placeholder over empty text.
        /// </summary>
        private void ShowMultiPlaceholder()
        {
            try
            {
                this._Item = null;
                this.ShowErrors(null);
                InvokeHelper.Invoke(delegate
                {
                    //清空
                    this.TextBox_Row1_1Text.Watermark = Placehoder;
                    // Every text and URL cell shows the placeholder, because the selected entries
                    // may hold different values.
                    this.TextBox_Row1_2Text.Watermark = Placehoder;
                    this.TextBox_Row1_3Text.Watermark = Placehoder;
                    this.TextBox_Row1_4Text.Watermark = Placehoder;
                    this.TextBox_Row1_5Text.Watermark = Placehoder;
                    this.TextBox_Row1_6Text.Watermark = Placehoder;

                    this.TextBox_Row1_1Url.Watermark = Placehoder;
                    this.TextBox_Row1_2Url.Watermark = Placehoder;
                    this.TextBox_Row1_3Url.Watermark = Placehoder;
                    this.TextBox_Row1_4Url.Watermark = Placehoder;
                    this.TextBox_Row1_5Url.Watermark = Placehoder;
                    this.TextBox_Row1_6Url.Watermark = Placehoder;

                    // Empty text means a commit without typing counts as unchanged in Text and
                    // VisitUrl, which treat a missing cell value as "".
                    this.TextBox_Row1_1Text.Text = "";
                    this.TextBox_Row1_2Text.Text = "";
                    this.TextBox_Row1_3Text.Text = "";
                    this.TextBox_Row1_4Text.Text = "";
                    this.TextBox_Row1_5Text.Text = "";
                    this.TextBox_Row1_6Text.Text = "";
                    this.TextBox_Row1_1Url.Text = "";
                    this.TextBox_Row1_2Url.Text = "";
                    this.TextBox_Row1_3Url.Text = "";
                    this.TextBox_Row1_4Url.Text = "";
                    this.TextBox_Row1_5Url.Text = "";
                    this.TextBox_Row1_6Url.Text = "";


                    // Row two gets the same placeholder treatment.
                    this.TextBox_Row2_1Text.Watermark = Placehoder;
                    this.TextBox_Row2_2Text.Watermark = Placehoder;
                    this.TextBox_Row2_3Text.Watermark = Placehoder;
                    this.TextBox_Row2_4Text.Watermark = Placehoder;
                    this.TextBox_Row2_5Text.Watermark = Placehoder;
                    this.TextBox_Row2_6Text.Watermark = Placehoder;

                    this.TextBox_Row2_1Url.Watermark = Placehoder;
                    this.TextBox_Row2_2Url.Watermark = Placehoder;
                    this.TextBox_Row2_3Url.Watermark = Placehoder;
                    this.TextBox_Row2_4Url.Watermark = Placehoder;
                    this.TextBox_Row2_5Url.Watermark = Placehoder;
                    this.TextBox_Row2_6Url.Watermark = Placehoder;

                    this.TextBox_Row2_1Text.Text = "";
                    this.TextBox_Row2_2Text.Text = "";
                    this.TextBox_Row2_3Text.Text = "";
                    this.TextBox_Row2_4Text.Text = "";
                    this.TextBox_Row2_5Text.Text = "";
                    this.TextBox_Row2_6Text.Text = "";
                    this.TextBox_Row2_1Url.Text = "";
                    this.TextBox_Row2_2Url.Text = "";
                    this.TextBox_Row2_3Url.Text = "";
                    this.TextBox_Row2_4Url.Text = "";
                    this.TextBox_Row2_5Url.Text = "";
                    this.TextBox_Row2_6Url.Text = "";


                    // Row three gets the same placeholder treatment.
                    this.TextBox_Row3_1Text.Watermark = Placehoder;
                    this.TextBox_Row3_2Text.Watermark = Placehoder;
                    this.TextBox_Row3_3Text.Watermark = Placehoder;
                    this.TextBox_Row3_4Text.Watermark = Placehoder;
                    this.TextBox_Row3_5Text.Watermark = Placehoder;
                    this.TextBox_Row3_6Text.Watermark = Placehoder;

                    this.TextBox_Row3_1Url.Watermark = Placehoder;
                    this.TextBox_Row3_2Url.Watermark = Placehoder;
                    this.TextBox_Row3_3Url.Watermark = Placehoder;
                    this.TextBox_Row3_4Url.Watermark = Placehoder;
                    this.TextBox_Row3_5Url.Watermark = Placehoder;
                    this.TextBox_Row3_6Url.Watermark = Placehoder;

                    this.TextBox_Row3_1Text.Text = "";
                    this.TextBox_Row3_2Text.Text = "";
                    this.TextBox_Row3_3Text.Text = "";
                    this.TextBox_Row3_4Text.Text = "";
                    this.TextBox_Row3_5Text.Text = "";
                    this.TextBox_Row3_6Text.Text = "";
                    this.TextBox_Row3_1Url.Text = "";
                    this.TextBox_Row3_2Url.Text = "";
                    this.TextBox_Row3_3Url.Text = "";
                    this.TextBox_Row3_4Url.Text = "";
                    this.TextBox_Row3_5Url.Text = "";
                    this.TextBox_Row3_6Url.Text = "";


                    // Row four gets the same placeholder treatment.
                    this.TextBox_Row4_1Text.Watermark = Placehoder;
                    this.TextBox_Row4_2Text.Watermark = Placehoder;
                    this.TextBox_Row4_3Text.Watermark = Placehoder;
                    this.TextBox_Row4_4Text.Watermark = Placehoder;
                    this.TextBox_Row4_5Text.Watermark = Placehoder;
                    this.TextBox_Row4_6Text.Watermark = Placehoder;

                    this.TextBox_Row4_1Url.Watermark = Placehoder;
                    this.TextBox_Row4_2Url.Watermark = Placehoder;
                    this.TextBox_Row4_3Url.Watermark = Placehoder;
                    this.TextBox_Row4_4Url.Watermark = Placehoder;
                    this.TextBox_Row4_5Url.Watermark = Placehoder;
                    this.TextBox_Row4_6Url.Watermark = Placehoder;

                    this.TextBox_Row4_1Text.Text = "";
                    this.TextBox_Row4_2Text.Text = "";
                    this.TextBox_Row4_3Text.Text = "";
                    this.TextBox_Row4_4Text.Text = "";
                    this.TextBox_Row4_5Text.Text = "";
                    this.TextBox_Row4_6Text.Text = "";
                    this.TextBox_Row4_1Url.Text = "";
                    this.TextBox_Row4_2Url.Text = "";
                    this.TextBox_Row4_3Url.Text = "";
                    this.TextBox_Row4_4Url.Text = "";
                    this.TextBox_Row4_5Url.Text = "";
                    this.TextBox_Row4_6Url.Text = "";


                    // Row five gets the same placeholder treatment.
                    this.TextBox_Row5_1Text.Watermark = Placehoder;
                    this.TextBox_Row5_2Text.Watermark = Placehoder;
                    this.TextBox_Row5_3Text.Watermark = Placehoder;
                    this.TextBox_Row5_4Text.Watermark = Placehoder;
                    this.TextBox_Row5_5Text.Watermark = Placehoder;
                    this.TextBox_Row5_6Text.Watermark = Placehoder;

                    this.TextBox_Row5_1Url.Watermark = Placehoder;
                    this.TextBox_Row5_2Url.Watermark = Placehoder;
                    this.TextBox_Row5_3Url.Watermark = Placehoder;
                    this.TextBox_Row5_4Url.Watermark = Placehoder;
                    this.TextBox_Row5_5Url.Watermark = Placehoder;
                    this.TextBox_Row5_6Url.Watermark = Placehoder;

                    this.TextBox_Row5_1Text.Text = "";
                    this.TextBox_Row5_2Text.Text = "";
                    this.TextBox_Row5_3Text.Text = "";
                    this.TextBox_Row5_4Text.Text = "";
                    this.TextBox_Row5_5Text.Text = "";
                    this.TextBox_Row5_6Text.Text = "";
                    this.TextBox_Row5_1Url.Text = "";
                    this.TextBox_Row5_2Url.Text = "";
                    this.TextBox_Row5_3Url.Text = "";
                    this.TextBox_Row5_4Url.Text = "";
                    this.TextBox_Row5_5Url.Text = "";
                    this.TextBox_Row5_6Url.Text = "";


                    // Row six gets the same placeholder treatment.
                    this.TextBox_Row6_1Text.Watermark = Placehoder;
                    this.TextBox_Row6_2Text.Watermark = Placehoder;
                    this.TextBox_Row6_3Text.Watermark = Placehoder;
                    this.TextBox_Row6_4Text.Watermark = Placehoder;
                    this.TextBox_Row6_5Text.Watermark = Placehoder;
                    this.TextBox_Row6_6Text.Watermark = Placehoder;

                    this.TextBox_Row6_1Url.Watermark = Placehoder;
                    this.TextBox_Row6_2Url.Watermark = Placehoder;
                    this.TextBox_Row6_3Url.Watermark = Placehoder;
                    this.TextBox_Row6_4Url.Watermark = Placehoder;
                    this.TextBox_Row6_5Url.Watermark = Placehoder;
                    this.TextBox_Row6_6Url.Watermark = Placehoder;

                    this.TextBox_Row6_1Text.Text = "";
                    this.TextBox_Row6_2Text.Text = "";
                    this.TextBox_Row6_3Text.Text = "";
                    this.TextBox_Row6_4Text.Text = "";
                    this.TextBox_Row6_5Text.Text = "";
                    this.TextBox_Row6_6Text.Text = "";
                    this.TextBox_Row6_1Url.Text = "";
                    this.TextBox_Row6_2Url.Text = "";
                    this.TextBox_Row6_3Url.Text = "";
                    this.TextBox_Row6_4Url.Text = "";
                    this.TextBox_Row6_5Url.Text = "";
                    this.TextBox_Row6_6Url.Text = "";

                    // No pause option is preselected, so any choice counts as a change in
                    // multi-entry mode.
                    this.ComboBox_Pause.SelectedItem = null;

                    // The status label shows the placeholder because the selected entries may have
                    // different statuses.
                    this.Label_Status.Content = Placehoder;
                }, null, true);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// Writes the chosen pause key to all selected entries. In single-entry mode it compares
        /// the key with the stored Pause column and skips the write when they are equal; in
        /// multi-entry mode every selection is written.
        /// </summary>
        private void ComboBox_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (this.EditCheck() == false)
                    return;
                string tedt = this.ComboBox_Pause.GetSelectedKey();
                if (_Item != null)
                {
                    if (tedt == (string)_Item.Value[CrownListEditor.Pause])
                        return;
                }
                this.Set(CrownListEditor.Pause, tedt);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(message: "凤冠很组件修改继续推广数据出错", exception: ex);
            }
        }

        /// <summary>
        /// Parses a box Tag into a zero-based row index and a one-based cell number. For example,
        /// "TextBox_Row3_5Url" gives row 2 and Culunm 5. Matching is case-sensitive, and a name
        /// that matches nothing gives 0 and 0; cell 0 then hits no case in the callers' switches,
        /// so nothing is read or stored.
        /// </summary>
        private void GetRowNumber(string _Name, out int row, out int Culunm)
        {
            row = 0;
            Culunm = 0;
            if (_Name.StartsWith("TextBox_Row1_"))
                row = 0;
            if (_Name.StartsWith("TextBox_Row2_"))
                row = 1;
            if (_Name.StartsWith("TextBox_Row3_"))
                row = 2;
            if (_Name.StartsWith("TextBox_Row4_"))
                row = 3;
            if (_Name.StartsWith("TextBox_Row5_"))
                row = 4;
            if (_Name.StartsWith("TextBox_Row6_"))
                row = 5;

            // Text and URL suffixes share a cell number, since the name and the URL of one cell
            // live in the same row object.
            if (_Name.EndsWith("_1Text")||_Name.EndsWith("_1Url"))
                Culunm = 1;
            else if (_Name.EndsWith("_2Text") || _Name.EndsWith("_2Url"))
                Culunm = 2;
            else if (_Name.EndsWith("_3Text") || _Name.EndsWith("_3Url"))
                Culunm = 3;
            else if (_Name.EndsWith("_4Text") || _Name.EndsWith("_4Url"))
                Culunm = 4;
            else if (_Name.EndsWith("_5Text") || _Name.EndsWith("_5Url"))
                Culunm = 5;
            else if (_Name.EndsWith("_6Text") || _Name.EndsWith("_6Url"))
                Culunm = 6;
        }

    }
}
