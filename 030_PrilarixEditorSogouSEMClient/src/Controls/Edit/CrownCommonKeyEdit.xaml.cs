/*
 * Edits one or many crown common key records through a WPF form of four rows, each with a name and
 * eight text/URL pairs, plus a picture, a picture URL and a pause setting. LoadData queues the
 * incoming ID list. SetControlDataTask then either fills the form from one stored record (_Item),
 * or blanks it and builds a scratch MCrownCommonKey to track typed values when several IDs are
 * given or IsForCommit is true. Each field edit that passes its checks ends in _VisitByInput,
 * which writes the column for every selected index in parallel under a progress window, marks the
 * affected tree nodes bold and asks the host to refresh its grid. EditCheck holds edits back until
 * a load has finished.
 */
using EPlatform = Prilarix.Common.EPlatform;
using EnumExtensions = Prilarix.Common.Extensions.EnumExtensions;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.ExControl.Controls.ExSelector;
using Prilarix.ExControl.Models;
using log4net;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Helper;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Login.V4;
using QuaveNor;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Common.Extensions;

using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using Prilarix.ExControl.AutoControls;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Edit
{
    /// <summary>
    /// CrownCommonKeyEdit.xaml 的交互逻辑
    /// </summary>
    public partial class CrownCommonKeyEdit : UserControl
    {
        /// <summary>
        /// Shared by all instances. Every catch block in this class logs to it and does not
        /// rethrow, so a failing handler stops part way and leaves later steps undone instead of
        /// propagating the exception.
        /// </summary>
        private static readonly ILog _MyLogger = LogManager.GetLogger(typeof(CrownCommonKeyEdit));

        /// <summary>
        /// Watermark put into every field when several records are edited at once and no single
        /// stored value can be shown. SetControlByEmpty(string) also writes it into Label_Status.
        /// </summary>
        private readonly String _SugguestDW = "请输入";

        /// <summary>
        /// Supplied by the host; returns the current grid selection. GetDBKey_Txt, the auto URL
        /// path in VisitUrl and _VisitByInput all read its mIndexs, and each item's Index.ID is the
        /// ID used for account lookups and updates.
        /// </summary>
        public Func<GetExSelectedModel> GetExSelectedKey;
        /// <summary>
        /// Three-state mode flag set by LoadData. With null and an empty ID list the form is shown
        /// blank. With true the multi-record path is taken even for one ID, and EditCheck passes
        /// even when no IDs are loaded.
        /// </summary>
        private bool? IsForCommit = false;
        /// <summary>
        /// Host callback giving the total used as the progress maximum in _VisitByInput. It is read
        /// with .Value, so it has to return a number whenever an edit is committed.
        /// </summary>
        public Func<int> GetSelectedCount;
        /// <summary>
        /// Invoked at the end of a batch update that was neither cancelled nor given a null
        /// selection, so the host redraws its rows.
        /// </summary>
        public Action RefreshGrid;
        /// <summary>
        /// False from the start of LoadData until SetControlDataTask completes a load. EditCheck
        /// uses it, so edits made while a load is pending are dropped rather than applied to a
        /// stale selection.
        /// </summary>
        private bool bDataLoaded;
        /// <summary>
        /// Set as the last constructor step, after every handler and the task timer exist.
        /// </summary>
        private bool bControlInit;
        /// <summary>
        /// ID strings of the current load. In single-record mode the first entry is split on
        /// underscores into three parts, and the second and third parts are the account ID and the
        /// record ID.
        /// </summary>
        private List<string> cAccIDs = new List<string>();
        /// <summary>
        /// The stored record shown in single-record mode, null in multi-record mode. Text, VisitUrl
        /// and SelectChanged compare new input against it to skip commits that change nothing.
        /// </summary>
        private DataReaderItem? _Item;
        /// <summary>
        /// Scratch model for multi-record mode. Several records have no common stored value, so it
        /// holds what the user typed per field. SetControlDataTask creates its four row entries,
        /// and it is null in single-record mode.
        /// </summary>
        private MCrownCommonKey _CrownCommonKeyModel;
        /// <summary>
        /// Monitor for the two locked sections of SetControlDataTask that rebuild cAccIDs and the
        /// model fields.
        /// </summary>
        private readonly object _myLock = Prilarix.Common.MyGuid.NewGuid();
        /// <summary>
        /// Per-record URL values handed over by _IsAll_Txt, keyed by each selected item's Index.ID.
        /// _VisitByInput reads them only when IsAuto is set.
        /// </summary>
        private Dictionary<long, string> _AutoUrlValues;
        /// <summary>
        /// Maps lower-cased control names to the editor columns they edit. Text and VisitUrl look
        /// up the sender's Tag lower-cased, so each control's Tag must equal its own name apart
        /// from case. A tag with no entry leaves the column null.
        /// </summary>
        private Dictionary<string, Column> _ColumnMapper = new Dictionary<string, Column>()
        {
            { nameof(Image_PicOnlineUrl).ToLower(), CrownCommonKeyEditor.PicOnlineUrl },
            { nameof(TextBox_PicUrl).ToLower(), CrownCommonKeyEditor.PicUrl },
            { nameof(TextBox_Row1Name).ToLower(), CrownCommonKeyEditor.Row1Name },
            { nameof(TextBox_Row1_1Text).ToLower(), CrownCommonKeyEditor.Row1_1Text },
            { nameof(TextBox_Row1_1Url).ToLower(), CrownCommonKeyEditor.Row1_1Url },
            { nameof(TextBox_Row1_2Text).ToLower(), CrownCommonKeyEditor.Row1_2Text },
            { nameof(TextBox_Row1_2Url).ToLower(), CrownCommonKeyEditor.Row1_2Url },
            { nameof(TextBox_Row1_3Text).ToLower(), CrownCommonKeyEditor.Row1_3Text },
            { nameof(TextBox_Row1_3Url).ToLower(), CrownCommonKeyEditor.Row1_3Url },
            { nameof(TextBox_Row1_4Text).ToLower(), CrownCommonKeyEditor.Row1_4Text },
            { nameof(TextBox_Row1_4Url).ToLower(), CrownCommonKeyEditor.Row1_4Url },
            { nameof(TextBox_Row1_5Text).ToLower(), CrownCommonKeyEditor.Row1_5Text },
            { nameof(TextBox_Row1_5Url).ToLower(), CrownCommonKeyEditor.Row1_5Url },
            { nameof(TextBox_Row1_6Text).ToLower(), CrownCommonKeyEditor.Row1_6Text },
            { nameof(TextBox_Row1_6Url).ToLower(), CrownCommonKeyEditor.Row1_6Url },
            { nameof(TextBox_Row1_7Text).ToLower(), CrownCommonKeyEditor.Row1_7Text },
            { nameof(TextBox_Row1_7Url).ToLower(), CrownCommonKeyEditor.Row1_7Url },
            { nameof(TextBox_Row1_8Text).ToLower(), CrownCommonKeyEditor.Row1_8Text },
            { nameof(TextBox_Row1_8Url).ToLower(), CrownCommonKeyEditor.Row1_8Url },
            { nameof(TextBox_Row2Name).ToLower(), CrownCommonKeyEditor.Row2Name },
            { nameof(TextBox_Row2_1Text).ToLower(), CrownCommonKeyEditor.Row2_1Text },
            { nameof(TextBox_Row2_1Url).ToLower(), CrownCommonKeyEditor.Row2_1Url },
            { nameof(TextBox_Row2_2Text).ToLower(), CrownCommonKeyEditor.Row2_2Text },
            { nameof(TextBox_Row2_2Url).ToLower(), CrownCommonKeyEditor.Row2_2Url },
            { nameof(TextBox_Row2_3Text).ToLower(), CrownCommonKeyEditor.Row2_3Text },
            { nameof(TextBox_Row2_3Url).ToLower(), CrownCommonKeyEditor.Row2_3Url },
            { nameof(TextBox_Row2_4Text).ToLower(), CrownCommonKeyEditor.Row2_4Text },
            { nameof(TextBox_Row2_4Url).ToLower(), CrownCommonKeyEditor.Row2_4Url },
            { nameof(TextBox_Row2_5Text).ToLower(), CrownCommonKeyEditor.Row2_5Text },
            { nameof(TextBox_Row2_5Url).ToLower(), CrownCommonKeyEditor.Row2_5Url },
            { nameof(TextBox_Row2_6Text).ToLower(), CrownCommonKeyEditor.Row2_6Text },
            { nameof(TextBox_Row2_6Url).ToLower(), CrownCommonKeyEditor.Row2_6Url },
            { nameof(TextBox_Row2_7Text).ToLower(), CrownCommonKeyEditor.Row2_7Text },
            { nameof(TextBox_Row2_7Url).ToLower(), CrownCommonKeyEditor.Row2_7Url },
            { nameof(TextBox_Row2_8Text).ToLower(), CrownCommonKeyEditor.Row2_8Text },
            { nameof(TextBox_Row2_8Url).ToLower(), CrownCommonKeyEditor.Row2_8Url },
            { nameof(TextBox_Row3Name).ToLower(), CrownCommonKeyEditor.Row3Name },
            { nameof(TextBox_Row3_1Text).ToLower(), CrownCommonKeyEditor.Row3_1Text },
            { nameof(TextBox_Row3_1Url).ToLower(), CrownCommonKeyEditor.Row3_1Url },
            { nameof(TextBox_Row3_2Text).ToLower(), CrownCommonKeyEditor.Row3_2Text },
            { nameof(TextBox_Row3_2Url).ToLower(), CrownCommonKeyEditor.Row3_2Url },
            { nameof(TextBox_Row3_3Text).ToLower(), CrownCommonKeyEditor.Row3_3Text },
            { nameof(TextBox_Row3_3Url).ToLower(), CrownCommonKeyEditor.Row3_3Url },
            { nameof(TextBox_Row3_4Text).ToLower(), CrownCommonKeyEditor.Row3_4Text },
            { nameof(TextBox_Row3_4Url).ToLower(), CrownCommonKeyEditor.Row3_4Url },
            { nameof(TextBox_Row3_5Text).ToLower(), CrownCommonKeyEditor.Row3_5Text },
            { nameof(TextBox_Row3_5Url).ToLower(), CrownCommonKeyEditor.Row3_5Url },
            { nameof(TextBox_Row3_6Text).ToLower(), CrownCommonKeyEditor.Row3_6Text },
            { nameof(TextBox_Row3_6Url).ToLower(), CrownCommonKeyEditor.Row3_6Url },
            { nameof(TextBox_Row3_7Text).ToLower(), CrownCommonKeyEditor.Row3_7Text },
            { nameof(TextBox_Row3_7Url).ToLower(), CrownCommonKeyEditor.Row3_7Url },
            { nameof(TextBox_Row3_8Text).ToLower(), CrownCommonKeyEditor.Row3_8Text },
            { nameof(TextBox_Row3_8Url).ToLower(), CrownCommonKeyEditor.Row3_8Url },
            { nameof(TextBox_Row4Name).ToLower(), CrownCommonKeyEditor.Row4Name },
            { nameof(TextBox_Row4_1Text).ToLower(), CrownCommonKeyEditor.Row4_1Text },
            { nameof(TextBox_Row4_1Url).ToLower(), CrownCommonKeyEditor.Row4_1Url },
            { nameof(TextBox_Row4_2Text).ToLower(), CrownCommonKeyEditor.Row4_2Text },
            { nameof(TextBox_Row4_2Url).ToLower(), CrownCommonKeyEditor.Row4_2Url },
            { nameof(TextBox_Row4_3Text).ToLower(), CrownCommonKeyEditor.Row4_3Text },
            { nameof(TextBox_Row4_3Url).ToLower(), CrownCommonKeyEditor.Row4_3Url },
            { nameof(TextBox_Row4_4Text).ToLower(), CrownCommonKeyEditor.Row4_4Text },
            { nameof(TextBox_Row4_4Url).ToLower(), CrownCommonKeyEditor.Row4_4Url },
            { nameof(TextBox_Row4_5Text).ToLower(), CrownCommonKeyEditor.Row4_5Text },
            { nameof(TextBox_Row4_5Url).ToLower(), CrownCommonKeyEditor.Row4_5Url },
            { nameof(TextBox_Row4_6Text).ToLower(), CrownCommonKeyEditor.Row4_6Text },
            { nameof(TextBox_Row4_6Url).ToLower(), CrownCommonKeyEditor.Row4_6Url },
            { nameof(TextBox_Row4_7Text).ToLower(), CrownCommonKeyEditor.Row4_7Text },
            { nameof(TextBox_Row4_7Url).ToLower(), CrownCommonKeyEditor.Row4_7Url },
            { nameof(TextBox_Row4_8Text).ToLower(), CrownCommonKeyEditor.Row4_8Text },
            { nameof(TextBox_Row4_8Url).ToLower(), CrownCommonKeyEditor.Row4_8Url },
        };

        /// <summary>
        /// Configures the picture selector, wires every name, text and URL box to its commit
        /// handler, sets up the pause combo box and creates the task timer that LoadData feeds.
        /// bControlInit is set only at the end, so EditCheck stays false until all wiring is done.
        /// </summary>
        public CrownCommonKeyEdit()
        {
            // Must run first, because the named control fields used below are filled only when the
            // XAML is loaded.
            InitializeComponent();

            #region 图片组件
            // The selector gets its platform and account list through these delegates. The account
            // list is converted element by element into the QuaveNor account item type the
            // selector expects.
            Image_PicOnlineUrl.GetPlatform = () => EPlatform.Crown;
            Image_PicOnlineUrl.GetAccs = () => AppConfig.AccountList.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);

            // Tab numbers are passed as the selector numbers them: tab 1 is hidden and tab 2 opens
            // first. Uploads are limited to a single image, and candidate images are filtered
            // through ImageFilterHelper.IsImageValid.
            Image_PicOnlineUrl.SetHiddenTabItem(new List<int>() { 1 });
            Image_PicOnlineUrl.SetFirstSelectedTabItem(2);
            Image_PicOnlineUrl.IsImageCanShow = ImageFilterHelper.IsImageValid;
            Image_PicOnlineUrl.SetSingleUpload(true);


            // Accounts and sizes come from local helpers. GetSelectedAccount always yields an
            // empty list, and GetSize wraps the given dimensions in a one-element list.
            Image_PicOnlineUrl.GetSelectedAccount = () => { return GetSelectedAccount(); };
            Image_PicOnlineUrl.GetSize = (width, height) => { return GetSize(width, height); };
            // A picture change is routed through ImageSelectorExChanged, which turns it into an
            // ordinary text commit keyed by the selector's Tag.
            Image_PicOnlineUrl.ChangedAction = (name, data) => 
            {
                ImageSelectorExChanged(name, data);
            };

            #endregion


            // A click on the editor body moves logical focus to the nearest focusable ancestor, so
            // a text box being edited can lose focus and run its LostFocus commit. If no ancestor
            // is focusable the loop ends with null and the focus scope's focused element is
            // cleared.
            MouseLeftButtonDown += (s, e) =>
            {
                InvokeHelper.Invoke(() =>
                {
                    // Only logical Parent links are followed. An ancestor that can be reached only
                    // through the visual tree is never chosen.
                    var parentControl = this.Parent as FrameworkElement;
                    while (parentControl != null)
                    {
                        if (parentControl.Focusable)
                        {
                            break;
                        }

                        parentControl = parentControl.Parent as FrameworkElement;
                    }

                    FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), parentControl);
                });
            };

            // The picture URL box commits through VisitUrl on focus loss or Enter. It gets its
            // account list from GetDBKey_Txt and its domains from DomainHelper, and it reports
            // per-record values through ValueChanged to _IsAll_Txt.
            TextBox_PicUrl.GetDBKey += GetDBKey_Txt;
            TextBox_PicUrl.ValueChanged += _IsAll_Txt;
            TextBox_PicUrl.GetDomains += DomainHelper.GetDomainByAcc;
            TextBox_PicUrl.LostFocus += VisitUrl;
            TextBox_PicUrl.KeyDown += VisitUrl;

            // Row 1 name and text boxes commit through Text both when focus leaves and when Enter
            // is pressed. The equality checks in Text stop a second trigger from resending an
            // unchanged value.
            TextBox_Row1Name.LostFocus += Text;
            TextBox_Row1Name.KeyDown += Text;
            TextBox_Row1_1Text.LostFocus += Text;
            TextBox_Row1_1Text.KeyDown += Text;
            TextBox_Row1_2Text.LostFocus += Text;
            TextBox_Row1_2Text.KeyDown += Text;
            TextBox_Row1_3Text.LostFocus += Text;
            TextBox_Row1_3Text.KeyDown += Text;
            TextBox_Row1_4Text.LostFocus += Text;
            TextBox_Row1_4Text.KeyDown += Text;
            TextBox_Row1_5Text.LostFocus += Text;
            TextBox_Row1_5Text.KeyDown += Text;
            TextBox_Row1_6Text.LostFocus += Text;
            TextBox_Row1_6Text.KeyDown += Text;
            TextBox_Row1_7Text.LostFocus += Text;
            TextBox_Row1_7Text.KeyDown += Text;
            TextBox_Row1_8Text.LostFocus += Text;
            TextBox_Row1_8Text.KeyDown += Text;

            // Row 1 URL boxes commit through VisitUrl on the same two triggers.
            TextBox_Row1_1Url.LostFocus += VisitUrl;
            TextBox_Row1_1Url.KeyDown += VisitUrl;
            TextBox_Row1_2Url.LostFocus += VisitUrl;
            TextBox_Row1_2Url.KeyDown += VisitUrl;
            TextBox_Row1_3Url.LostFocus += VisitUrl;
            TextBox_Row1_3Url.KeyDown += VisitUrl;
            TextBox_Row1_4Url.LostFocus += VisitUrl;
            TextBox_Row1_4Url.KeyDown += VisitUrl;
            TextBox_Row1_5Url.LostFocus += VisitUrl;
            TextBox_Row1_5Url.KeyDown += VisitUrl;
            TextBox_Row1_6Url.LostFocus += VisitUrl;
            TextBox_Row1_6Url.KeyDown += VisitUrl;
            TextBox_Row1_7Url.LostFocus += VisitUrl;
            TextBox_Row1_7Url.KeyDown += VisitUrl;
            TextBox_Row1_8Url.LostFocus += VisitUrl;
            TextBox_Row1_8Url.KeyDown += VisitUrl;

            // Each URL box also needs the account, value-change and domain hooks. The same three
            // lines repeat for every URL box in all four rows.
            TextBox_Row1_1Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row1_1Url.ValueChanged += _IsAll_Txt;
            TextBox_Row1_1Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row1_2Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row1_2Url.ValueChanged += _IsAll_Txt;
            TextBox_Row1_2Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row1_3Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row1_3Url.ValueChanged += _IsAll_Txt;
            TextBox_Row1_3Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row1_4Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row1_4Url.ValueChanged += _IsAll_Txt;
            TextBox_Row1_4Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row1_5Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row1_5Url.ValueChanged += _IsAll_Txt;
            TextBox_Row1_5Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row1_6Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row1_6Url.ValueChanged += _IsAll_Txt;
            TextBox_Row1_6Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row1_7Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row1_7Url.ValueChanged += _IsAll_Txt;
            TextBox_Row1_7Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row1_8Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row1_8Url.ValueChanged += _IsAll_Txt;
            TextBox_Row1_8Url.GetDomains += DomainHelper.GetDomainByAcc;

            // Rows 2 to 4 repeat the row 1 wiring exactly. A new field needs its handlers here, an
            // entry in _ColumnMapper and lines in FillControls and both SetControlByEmpty
            // overloads.
            TextBox_Row2Name.LostFocus += Text;
            TextBox_Row2Name.KeyDown += Text;
            TextBox_Row2_1Text.LostFocus += Text;
            TextBox_Row2_1Text.KeyDown += Text;
            TextBox_Row2_2Text.LostFocus += Text;
            TextBox_Row2_2Text.KeyDown += Text;
            TextBox_Row2_3Text.LostFocus += Text;
            TextBox_Row2_3Text.KeyDown += Text;
            TextBox_Row2_4Text.LostFocus += Text;
            TextBox_Row2_4Text.KeyDown += Text;
            TextBox_Row2_5Text.LostFocus += Text;
            TextBox_Row2_5Text.KeyDown += Text;
            TextBox_Row2_6Text.LostFocus += Text;
            TextBox_Row2_6Text.KeyDown += Text;
            TextBox_Row2_7Text.LostFocus += Text;
            TextBox_Row2_7Text.KeyDown += Text;
            TextBox_Row2_8Text.LostFocus += Text;
            TextBox_Row2_8Text.KeyDown += Text;

            // Row 2 URL boxes, committed through VisitUrl as in row 1.
            TextBox_Row2_1Url.LostFocus += VisitUrl;
            TextBox_Row2_1Url.KeyDown += VisitUrl;
            TextBox_Row2_2Url.LostFocus += VisitUrl;
            TextBox_Row2_2Url.KeyDown += VisitUrl;
            TextBox_Row2_3Url.LostFocus += VisitUrl;
            TextBox_Row2_3Url.KeyDown += VisitUrl;
            TextBox_Row2_4Url.LostFocus += VisitUrl;
            TextBox_Row2_4Url.KeyDown += VisitUrl;
            TextBox_Row2_5Url.LostFocus += VisitUrl;
            TextBox_Row2_5Url.KeyDown += VisitUrl;
            TextBox_Row2_6Url.LostFocus += VisitUrl;
            TextBox_Row2_6Url.KeyDown += VisitUrl;
            TextBox_Row2_7Url.LostFocus += VisitUrl;
            TextBox_Row2_7Url.KeyDown += VisitUrl;
            TextBox_Row2_8Url.LostFocus += VisitUrl;
            TextBox_Row2_8Url.KeyDown += VisitUrl;

            // Row 2 URL hooks: accounts, per-record values and domains.
            TextBox_Row2_1Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row2_1Url.ValueChanged += _IsAll_Txt;
            TextBox_Row2_1Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row2_2Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row2_2Url.ValueChanged += _IsAll_Txt;
            TextBox_Row2_2Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row2_3Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row2_3Url.ValueChanged += _IsAll_Txt;
            TextBox_Row2_3Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row2_4Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row2_4Url.ValueChanged += _IsAll_Txt;
            TextBox_Row2_4Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row2_5Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row2_5Url.ValueChanged += _IsAll_Txt;
            TextBox_Row2_5Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row2_6Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row2_6Url.ValueChanged += _IsAll_Txt;
            TextBox_Row2_6Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row2_7Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row2_7Url.ValueChanged += _IsAll_Txt;
            TextBox_Row2_7Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row2_8Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row2_8Url.ValueChanged += _IsAll_Txt;
            TextBox_Row2_8Url.GetDomains += DomainHelper.GetDomainByAcc;

            // Row 3 name and text boxes, committed through Text.
            TextBox_Row3Name.LostFocus += Text;
            TextBox_Row3Name.KeyDown += Text;
            TextBox_Row3_1Text.LostFocus += Text;
            TextBox_Row3_1Text.KeyDown += Text;
            TextBox_Row3_2Text.LostFocus += Text;
            TextBox_Row3_2Text.KeyDown += Text;
            TextBox_Row3_3Text.LostFocus += Text;
            TextBox_Row3_3Text.KeyDown += Text;
            TextBox_Row3_4Text.LostFocus += Text;
            TextBox_Row3_4Text.KeyDown += Text;
            TextBox_Row3_5Text.LostFocus += Text;
            TextBox_Row3_5Text.KeyDown += Text;
            TextBox_Row3_6Text.LostFocus += Text;
            TextBox_Row3_6Text.KeyDown += Text;
            TextBox_Row3_7Text.LostFocus += Text;
            TextBox_Row3_7Text.KeyDown += Text;
            TextBox_Row3_8Text.LostFocus += Text;
            TextBox_Row3_8Text.KeyDown += Text;

            // Row 3 URL boxes, committed through VisitUrl.
            TextBox_Row3_1Url.LostFocus += VisitUrl;
            TextBox_Row3_1Url.KeyDown += VisitUrl;
            TextBox_Row3_2Url.LostFocus += VisitUrl;
            TextBox_Row3_2Url.KeyDown += VisitUrl;
            TextBox_Row3_3Url.LostFocus += VisitUrl;
            TextBox_Row3_3Url.KeyDown += VisitUrl;
            TextBox_Row3_4Url.LostFocus += VisitUrl;
            TextBox_Row3_4Url.KeyDown += VisitUrl;
            TextBox_Row3_5Url.LostFocus += VisitUrl;
            TextBox_Row3_5Url.KeyDown += VisitUrl;
            TextBox_Row3_6Url.LostFocus += VisitUrl;
            TextBox_Row3_6Url.KeyDown += VisitUrl;
            TextBox_Row3_7Url.LostFocus += VisitUrl;
            TextBox_Row3_7Url.KeyDown += VisitUrl;
            TextBox_Row3_8Url.LostFocus += VisitUrl;
            TextBox_Row3_8Url.KeyDown += VisitUrl;

            // Row 3 URL hooks, the same three per box.
            TextBox_Row3_1Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row3_1Url.ValueChanged += _IsAll_Txt;
            TextBox_Row3_1Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row3_2Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row3_2Url.ValueChanged += _IsAll_Txt;
            TextBox_Row3_2Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row3_3Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row3_3Url.ValueChanged += _IsAll_Txt;
            TextBox_Row3_3Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row3_4Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row3_4Url.ValueChanged += _IsAll_Txt;
            TextBox_Row3_4Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row3_5Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row3_5Url.ValueChanged += _IsAll_Txt;
            TextBox_Row3_5Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row3_6Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row3_6Url.ValueChanged += _IsAll_Txt;
            TextBox_Row3_6Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row3_7Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row3_7Url.ValueChanged += _IsAll_Txt;
            TextBox_Row3_7Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row3_8Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row3_8Url.ValueChanged += _IsAll_Txt;
            TextBox_Row3_8Url.GetDomains += DomainHelper.GetDomainByAcc;

            // Row 4 name and text boxes, committed through Text.
            TextBox_Row4Name.LostFocus += Text;
            TextBox_Row4Name.KeyDown += Text;
            TextBox_Row4_1Text.LostFocus += Text;
            TextBox_Row4_1Text.KeyDown += Text;
            TextBox_Row4_2Text.LostFocus += Text;
            TextBox_Row4_2Text.KeyDown += Text;
            TextBox_Row4_3Text.LostFocus += Text;
            TextBox_Row4_3Text.KeyDown += Text;
            TextBox_Row4_4Text.LostFocus += Text;
            TextBox_Row4_4Text.KeyDown += Text;
            TextBox_Row4_5Text.LostFocus += Text;
            TextBox_Row4_5Text.KeyDown += Text;
            TextBox_Row4_6Text.LostFocus += Text;
            TextBox_Row4_6Text.KeyDown += Text;
            TextBox_Row4_7Text.LostFocus += Text;
            TextBox_Row4_7Text.KeyDown += Text;
            TextBox_Row4_8Text.LostFocus += Text;
            TextBox_Row4_8Text.KeyDown += Text;

            // Row 4 URL boxes, committed through VisitUrl.
            TextBox_Row4_1Url.LostFocus += VisitUrl;
            TextBox_Row4_1Url.KeyDown += VisitUrl;
            TextBox_Row4_2Url.LostFocus += VisitUrl;
            TextBox_Row4_2Url.KeyDown += VisitUrl;
            TextBox_Row4_3Url.LostFocus += VisitUrl;
            TextBox_Row4_3Url.KeyDown += VisitUrl;
            TextBox_Row4_4Url.LostFocus += VisitUrl;
            TextBox_Row4_4Url.KeyDown += VisitUrl;
            TextBox_Row4_5Url.LostFocus += VisitUrl;
            TextBox_Row4_5Url.KeyDown += VisitUrl;
            TextBox_Row4_6Url.LostFocus += VisitUrl;
            TextBox_Row4_6Url.KeyDown += VisitUrl;
            TextBox_Row4_7Url.LostFocus += VisitUrl;
            TextBox_Row4_7Url.KeyDown += VisitUrl;
            TextBox_Row4_8Url.LostFocus += VisitUrl;
            TextBox_Row4_8Url.KeyDown += VisitUrl;

            // Row 4 URL hooks, the same three per box.
            TextBox_Row4_1Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row4_1Url.ValueChanged += _IsAll_Txt;
            TextBox_Row4_1Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row4_2Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row4_2Url.ValueChanged += _IsAll_Txt;
            TextBox_Row4_2Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row4_3Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row4_3Url.ValueChanged += _IsAll_Txt;
            TextBox_Row4_3Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row4_4Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row4_4Url.ValueChanged += _IsAll_Txt;
            TextBox_Row4_4Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row4_5Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row4_5Url.ValueChanged += _IsAll_Txt;
            TextBox_Row4_5Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row4_6Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row4_6Url.ValueChanged += _IsAll_Txt;
            TextBox_Row4_6Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row4_7Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row4_7Url.ValueChanged += _IsAll_Txt;
            TextBox_Row4_7Url.GetDomains += DomainHelper.GetDomainByAcc;

            TextBox_Row4_8Url.GetDBKey += GetDBKey_Txt;
            TextBox_Row4_8Url.ValueChanged += _IsAll_Txt;
            TextBox_Row4_8Url.GetDomains += DomainHelper.GetDomainByAcc;

            // 暂停下拉框
            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            // Changing the pause selection commits through SelectChanged, which sends the selected
            // key as the new Pause value.
            ComboBox_Pause.Selected += SelectChanged;


            // The timer is given SetControlDataTask as its worker. Each LoadData call adds a
            // TaskQueueState carrying the ID list, and the worker checks TaskCancel before using
            // it.
            this.liFOTaskTimer = new LIFOTaskTimer(SetControlDataTask);

            this.bControlInit = true;
        }

        #region 公共事件
        #region 图片组件相关
        /// <summary>
        /// Reuses the text commit path for picture changes. A temporary ExAutoEditText takes the
        /// selector's Tag, so _ColumnMapper resolves the column, and takes data.Value as its text,
        /// so Text compares it with the stored value and commits only a real change. name has to be
        /// resolvable by FindName in this control's namescope.
        /// </summary>
        private void ImageSelectorExChanged(string name, JwReturnData data)
        {
            try
            {
                //网址未解析，此时需要判定url是否变更
                ExAutoEditText autoTextBox = new ExAutoEditText();
                // A name FindName cannot resolve, or an element of another type, gives null here,
                // and reading its Tag then throws into the catch below.
                ExAutoImageSelector exImageSelector = this.FindName(name) as ExAutoImageSelector;
                autoTextBox.Tag = exImageSelector.Tag;
                autoTextBox.Text = data.Value; //正常是网络地址，判定之前是不是有效网址
                Text(autoTextBox);
            }
            catch (Exception ex)
            {
                _MyLogger.Error(nameof(ImageSelectorExChanged), ex);
            }
        }
        #endregion
        /// <summary>
        /// Commits a pause change. In single-record mode the selected key is compared with the
        /// stored Pause value cast to string, and nothing is sent when they match. In multi-record
        /// mode every accepted selection is sent.
        /// </summary>
        private void SelectChanged(JwComboBoxItem obj)
        {
            try
            {

                // EditCheck rejects selections made before a load has completed.
                if (EditCheck() == false)
                {
                    return;
                }

                string cValue = ComboBox_Pause.GetSelectedKey();
                if (_Item is not null)
                {
                    if (cValue == (string)_Item.Value[CrownCommonKeyEditor.Pause])
                    {
                        return;
                    }
                }
                _VisitByInput(CrownCommonKeyEditor.Pause, cValue);
            }
            catch (Exception ex)
            {
                _MyLogger.Error(nameof(SelectChanged), ex);
            }

        }

        /// <summary>
        /// LostFocus overload: the sender is cast to ExAutoEditText and passed to the common Text
        /// method.
        /// </summary>
        private void Text(object sender, RoutedEventArgs e)
        {
            ExAutoEditText textBox = sender as ExAutoEditText;
            Text(textBox);
        }
        /// <summary>
        /// KeyDown overload: it commits only while Return is held, and it reads the live keyboard
        /// state rather than e.Key.
        /// </summary>
        private void Text(object sender, KeyEventArgs e)
        {
            //按回车
            if (Keyboard.IsKeyDown(Key.Return))
            {
                ExAutoEditText textBox = sender as ExAutoEditText;
                Text(textBox);
            }

        }
        /// <summary>
        /// LostFocus overload for URL boxes. It is always a manual commit, with IsAuto false.
        /// </summary>
        private void VisitUrl(object sender, RoutedEventArgs e)
        {
            ExAutoUrlText textBox = sender as ExAutoUrlText;
            VisitUrl(textBox);
        }

        /// <summary>
        /// KeyDown overload for URL boxes, using the same Return test as the text boxes.
        /// </summary>
        private void VisitUrl(object sender, KeyEventArgs e)
        {
            //按回车
            if (Keyboard.IsKeyDown(Key.Return))
            {
                ExAutoUrlText textBox = sender as ExAutoUrlText;
                VisitUrl(textBox);
            }
        }

        /// <summary>
        /// Commits one name or text field, taking the column from the sender's Tag through
        /// _ColumnMapper. In single-record mode the value is skipped if it equals the stored
        /// column. In multi-record mode the previous value is read from the scratch model, with
        /// null treated as empty. On a change the model is updated before the batch write, so
        /// committing the same text twice, such as Enter followed by focus loss, sends it once.
        /// </summary>
        private void Text(ExAutoEditText _TextBox)
        {
            try
            {

                if (EditCheck() == false)
                {
                    return;
                }
                // The Tag carries the control's name. It is kept as written for _GetTabIndex,
                // whose comparisons are case-sensitive, and is lower-cased only for the map
                // lookup.
                string name = _TextBox?.Tag.ToString();
                Column _Column = null;

                _ColumnMapper.TryGetValue(name.ToLower(), out _Column);

                string cValue = _TextBox.Text;
                if (_Item is not null)
                {
                    // The stored value is cast to string, so the column must hold a string. A
                    // match means nothing changed and no update is sent.
                    if (cValue.Equals((string)_Item.Value[_Column]))
                    {
                        return;
                    }
                }
                else
                {
                    // Locates the field in the scratch model. indexMain picks a row from 0 to 3,
                    // or 4 for the picture upload URL. indexVice picks 0 for the row title or 1 to
                    // 8 for a column name.
                    _GetTabIndex(name, out var indexMain, out var indexVice);

                    string oldValue = "";
                    // Example: the tag TextBox_PicUrl gives indexMain 4, so the typed text is
                    // compared with picUploadUrl (null read as empty) and then stored there.
                    if (indexMain == 4)
                    {
                        oldValue = _CrownCommonKeyModel.picUploadUrl is null ? "" :
                              _CrownCommonKeyModel.picUploadUrl;
                        if (cValue.Equals(oldValue))
                        {
                            return;
                        }
                        _CrownCommonKeyModel.picUploadUrl = cValue;
                    }
                    else
                    {
                        // crownCommonKeyRowList must already hold entries 0 to 3;
                        // SetControlDataTask creates them when it builds the scratch model.
                        CrownCommonKeyRowInfo crownCommonKeyRowInfo = _CrownCommonKeyModel.crownCommonKeyRowList[indexMain];
                        // This switch reads the old value, with null read as empty, so committing
                        // an empty box for a field never set is not treated as a change. An
                        // indexVice outside 0 to 8 leaves oldValue empty.
                        switch (indexVice)
                        {
                            case 0:
                                oldValue = crownCommonKeyRowInfo.title is null ? "" :
                                    crownCommonKeyRowInfo.title;
                                break;
                            case 1:
                                oldValue = crownCommonKeyRowInfo.col1Name is null ? "" :
                                    crownCommonKeyRowInfo.col1Name;
                                break;
                            case 2:
                                oldValue = crownCommonKeyRowInfo.col2Name is null ? "" :
                                    crownCommonKeyRowInfo.col2Name;
                                break;
                            case 3:
                                oldValue = crownCommonKeyRowInfo.col3Name is null ? "" :
                                    crownCommonKeyRowInfo.col3Name;
                                break;
                            case 4:
                                oldValue = crownCommonKeyRowInfo.col4Name is null ? "" :
                                       crownCommonKeyRowInfo.col4Name;
                                break;
                            case 5:
                                oldValue = crownCommonKeyRowInfo.col5Name is null ? "" :
                                    crownCommonKeyRowInfo.col5Name;
                                break;
                            case 6:
                                oldValue = crownCommonKeyRowInfo.col6Name is null ? "" :
                                    crownCommonKeyRowInfo.col6Name;
                                break;
                            case 7:
                                oldValue = crownCommonKeyRowInfo.col7Name is null ? "" :
                                    crownCommonKeyRowInfo.col7Name;
                                break;
                            case 8:
                                oldValue = crownCommonKeyRowInfo.col8Name is null ? "" :
                                    crownCommonKeyRowInfo.col8Name;
                                break;
                        }

                        // Equal values mean no edit. Returning here is what keeps a second trigger
                        // for the same text from resending it.
                        if (cValue.Equals(oldValue))
                        {
                            return;
                        }

                        // This switch stores the new value in the same slot the first one read, so
                        // the next comparison sees it.
                        switch (indexVice)
                        {
                            case 0:
                                crownCommonKeyRowInfo.title = cValue;
                                break;
                            case 1:
                                crownCommonKeyRowInfo.col1Name = cValue;
                                break;
                            case 2:
                                crownCommonKeyRowInfo.col2Name = cValue;
                                break;
                            case 3:
                                crownCommonKeyRowInfo.col3Name = cValue;
                                break;
                            case 4:
                                crownCommonKeyRowInfo.col4Name = cValue;
                                break;
                            case 5:
                                crownCommonKeyRowInfo.col5Name = cValue;
                                break;
                            case 6:
                                crownCommonKeyRowInfo.col6Name = cValue;
                                break;
                            case 7:
                                crownCommonKeyRowInfo.col7Name = cValue;
                                break;
                            case 8:
                                crownCommonKeyRowInfo.col8Name = cValue;
                                break;
                        }
                    }
                }

                // Sends the change to every selected record. _Column is null when the Tag had no
                // map entry.
                _VisitByInput(_Column, cValue);

            }
            catch (Exception ex)
            {
                _MyLogger.Error(nameof(Text), ex);
            }
        }

        /// <summary>
        /// Commits one URL field. With IsAuto false it works like Text for URLs: it checks
        /// EditCheck, compares the value with the stored or scratch value, then sends one value to
        /// all selected records. With IsAuto true, as called from _IsAll_Txt, it skips EditCheck
        /// and the comparison, clears the field when more than one record is selected, and has
        /// _VisitByInput take each record's own URL from _AutoUrlValues.
        /// </summary>
        private void VisitUrl(ExAutoUrlText _TextBox, bool IsAuto = false)
        {
            try
            {
                string name = _TextBox?.Tag.ToString();


                Column _Column = null;

                _ColumnMapper.TryGetValue(name.ToLower(), out _Column);

                if (!IsAuto)
                {
                    if (EditCheck() == false)
                    {
                        return;
                    }

                    string cValue = _TextBox.Text;
                    if (_Item is not null)
                    {
                        // The stored value is converted with ToString before the comparison. A
                        // match means no change, so nothing is sent.
                        if (cValue.Equals(_Item.Value[_Column].ToString()))
                        {
                            return;
                        }
                    }
                    else
                    {
                        // On this path indexMain 5, which comes from the tag TextBox_PicVisitURL,
                        // stores into picVisitUrl. Row slots store into their colNUrl fields.
                        _GetTabIndex(name, out var indexMain, out var indexVice);

                        string oldValue = "";
                        if (indexMain == 5)
                        {
                            oldValue = _CrownCommonKeyModel.picVisitUrl is null ? "" :
                                  _CrownCommonKeyModel.picVisitUrl;
                            if (cValue.Equals(oldValue))
                            {
                                return;
                            }
                            _CrownCommonKeyModel.picVisitUrl = cValue;
                        }
                        else
                        {
                            CrownCommonKeyRowInfo crownCommonKeyRowInfo = _CrownCommonKeyModel.crownCommonKeyRowList[indexMain];
                            // Only indexVice 1 to 8 have cases. For 0, oldValue stays empty and no
                            // model field is written, though a non-empty value still goes on to
                            // _VisitByInput.
                            switch (indexVice)
                            {
                                case 1:
                                    oldValue = crownCommonKeyRowInfo.col1Url is null ? "" :
                                        crownCommonKeyRowInfo.col1Url;
                                    break;
                                case 2:
                                    oldValue = crownCommonKeyRowInfo.col2Url is null ? "" :
                                        crownCommonKeyRowInfo.col2Url;
                                    break;
                                case 3:
                                    oldValue = crownCommonKeyRowInfo.col3Url is null ? "" :
                                        crownCommonKeyRowInfo.col3Url;
                                    break;
                                case 4:
                                    oldValue = crownCommonKeyRowInfo.col4Url is null ? "" :
                                           crownCommonKeyRowInfo.col4Url;
                                    break;
                                case 5:
                                    oldValue = crownCommonKeyRowInfo.col5Url is null ? "" :
                                        crownCommonKeyRowInfo.col5Url;
                                    break;
                                case 6:
                                    oldValue = crownCommonKeyRowInfo.col6Url is null ? "" :
                                        crownCommonKeyRowInfo.col6Url;
                                    break;
                                case 7:
                                    oldValue = crownCommonKeyRowInfo.col7Url is null ? "" :
                                        crownCommonKeyRowInfo.col7Url;
                                    break;
                                case 8:
                                    oldValue = crownCommonKeyRowInfo.col8Url is null ? "" :
                                        crownCommonKeyRowInfo.col8Url;
                                    break;
                            }

                            if (cValue.Equals(oldValue))
                            {
                                return;
                            }

                            switch (indexVice)
                            {
                                case 1:
                                    crownCommonKeyRowInfo.col1Url = cValue;
                                    break;
                                case 2:
                                    crownCommonKeyRowInfo.col2Url = cValue;
                                    break;
                                case 3:
                                    crownCommonKeyRowInfo.col3Url = cValue;
                                    break;
                                case 4:
                                    crownCommonKeyRowInfo.col4Url = cValue;
                                    break;
                                case 5:
                                    crownCommonKeyRowInfo.col5Url = cValue;
                                    break;
                                case 6:
                                    crownCommonKeyRowInfo.col6Url = cValue;
                                    break;
                                case 7:
                                    crownCommonKeyRowInfo.col7Url = cValue;
                                    break;
                                case 8:
                                    crownCommonKeyRowInfo.col8Url = cValue;
                                    break;
                            }
                        }
                    }

                    // A manual commit sends the one typed value to all records, because IsAuto
                    // stays false.
                    _VisitByInput(_Column, cValue);
                }
                else
                {
                    // Auto path. mIndexs is read without a null check, so a null selection throws
                    // into the catch below.
                    GetExSelectedModel exSelectedKey = this.GetExSelectedKey?.Invoke() ?? null;
                    // With more than one record each one gets its own URL, so the shared field is
                    // blanked in both the scratch model and the text box. With a single record
                    // neither is touched.
                    if (exSelectedKey.mIndexs.Count > 1)
                    {
                        if (_CrownCommonKeyModel is not null)
                        {
                            _GetTabIndex(name, out var indexMain, out var indexVice);
                            if (indexMain == 5)
                            {
                                _CrownCommonKeyModel.picVisitUrl = "";

                            }
                            else
                            {
                                CrownCommonKeyRowInfo crownCommonKeyRowInfo = _CrownCommonKeyModel.crownCommonKeyRowList[indexMain];
                                switch (indexVice)
                                {
                                    case 1:
                                        crownCommonKeyRowInfo.col1Url = "";
                                        break;
                                    case 2:
                                        crownCommonKeyRowInfo.col2Url = "";
                                        break;
                                    case 3:
                                        crownCommonKeyRowInfo.col3Url = "";
                                        break;
                                    case 4:
                                        crownCommonKeyRowInfo.col4Url = "";
                                        break;
                                    case 5:
                                        crownCommonKeyRowInfo.col5Url = "";
                                        break;
                                    case 6:
                                        crownCommonKeyRowInfo.col6Url = "";
                                        break;
                                    case 7:
                                        crownCommonKeyRowInfo.col7Url = "";
                                        break;
                                    case 8:
                                        crownCommonKeyRowInfo.col8Url = "";
                                        break;
                                }
                            }
                            _TextBox.Text = "";
                        }
                    }

                    // With IsAuto true, _VisitByInput overwrites this empty value for each record
                    // from _AutoUrlValues.
                    _VisitByInput(_Column, "", IsAuto);
                }
            }
            catch (Exception ex)
            {
                _MyLogger.Error(nameof(VisitUrl), ex);
            }
        }

        /// <summary>
        /// Writes one column for all selected records. Inside a progress window it fetches the
        /// selection, updates each index in parallel through BCrownCommonKey.UpdataEditor, and
        /// collects for each record the group and plan IDs the update reports. Afterwards those IDs
        /// are shown bold in the tree and the host grid is refreshed. A cancel or a null selection
        /// skips the tree and grid steps.
        /// </summary>
        private void _VisitByInput(Column aColumn, object aValue, bool IsAuto = false)
        {
            // Locals are declared outside the try so that the progress callback and the steps
            // after it share them.
            int? _MaxCount = null;

            string _lock = "";
            int _Count = 0;
            GetExSelectedModel _Indexs = null;
            Prilarix.Common.Progress _Progress = null;
            System.Collections.Concurrent.ConcurrentDictionary<long, List<long>> GroupIds = null;
            System.Collections.Concurrent.ConcurrentDictionary<long, List<long>> PlanIds = null;
            try
            {
                // The string assigned here is the monitor for the _Count additions made by
                // parallel workers, because += on an int is not atomic.
                _lock = "锁";
                _Count = 0;
                _MaxCount = GetSelectedCount?.Invoke();
                string aCaption = "更新中";
                _Progress = new Prilarix.Common.Progress(aCaption);
                _Indexs = null;
                // Concurrent dictionaries, because parallel workers write to them at the same
                // time. They are keyed by record ID, and a later write for the same ID replaces
                // the earlier one.
                GroupIds = new System.Collections.Concurrent.ConcurrentDictionary<long, List<long>>();
                PlanIds = new System.Collections.Concurrent.ConcurrentDictionary<long, List<long>>();

                ProgressWindowHelper.ShowCustomerProgressBar(_Progress, aCaption, "数据加载中...", (customprogress) =>
                {
                    // Progress starts at 0 out of the host's selected count.
                    customprogress.ReportProgress(0, _MaxCount.Value);
                    // The selection is fetched inside the callback. A null selection, or an empty
                    // one that is not an except-selection, finishes the window at once. In the
                    // empty case _Indexs is not null, so the tree and grid steps still run with
                    // empty maps.
                    _Indexs = GetExSelectedKey?.Invoke();
                    if (_Indexs is null || _Indexs.GetSelected.Count == 0 && _Indexs.IsExceptSelected == false)
                    {
                        customprogress.SetOnFinish();
                        return;
                    }

                    // The records updated are the ones in mIndexs. Each iteration checks IsCancel
                    // first, so a cancel stops any record not yet started.
                    System.Threading.Tasks.Parallel.ForEach(_Indexs.mIndexs, (item) =>
                      {
                          if (_Progress.IsCancel)
                          {
                              return;
                          }

                          // In auto mode the value comes from _AutoUrlValues by record ID. An ID
                          // missing from the map yields null, because TryGetValue sets its out
                          // value to the default on failure.
                          if (IsAuto)
                          {
                              string str = "";
                              _AutoUrlValues.TryGetValue(item.Index.ID, out str);

                              aValue = str;
                          }

                          List<long> GroupId = null;
                          List<long> PlanId = null;
                          // UpdataEditor returns a count, which is summed into _Count, and gives
                          // the affected group and plan IDs through out parameters. Null lists are
                          // stored as empty ones, so readers of the maps need no null check.
                          var NormalCount = BCrownCommonKey.UpdataEditor(item.Index.ID,
                                aColumn, aValue, _Progress, _Indexs, out GroupId, out PlanId);

                          GroupIds[item.Index.ID] = GroupId ?? new List<long>();
                          PlanIds[item.Index.ID] = PlanId ?? new List<long>();

                          lock (_lock)
                          {
                              _Count += NormalCount;
                          }
                      });

                    // A cancelled run returns without calling SetOnFinish.
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    customprogress.SetOnFinish();
                });

                // After the window, a cancel or a null selection stops the method before the tree
                // update.
                if (_Progress.IsCancel)
                {
                    return;
                }
                if (_Indexs is null)
                {
                    return;
                }

                // Group IDs mark nodes of type Txt and plan IDs mark nodes of type CreativeGroup,
                // both in bold.
                CommandManager.DeleteManager.SetTreeFont.Invoke(ELocalMateriayType.Txt, GroupIds, System.Windows.FontWeights.Bold);
                CommandManager.DeleteManager.SetTreeFont.Invoke(ELocalMateriayType.CreativeGroup, PlanIds, System.Windows.FontWeights.Bold);

                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                _MyLogger.Error(nameof(_VisitByInput), ex);
            }

        }
        #endregion

        /// <summary>
        /// Returns true only when a load has finished, the constructor has completed, and either at
        /// least one ID is loaded or IsForCommit is true. It is public, so code outside this
        /// control can use the same readiness test. Any exception counts as not ready.
        /// </summary>
        public bool EditCheck()
        {
            //防止数据未加载完就编辑
            try
            {
                return this.bDataLoaded
                    && this.bControlInit
                    && this.cAccIDs is not null
                    && (this.cAccIDs.Count > 0 || this.IsForCommit == true);
            }
            catch (Exception ex)
            {
                _MyLogger.Error(ex);
                return false;
            }
        }


        /// <summary>
        /// ValueChanged hook of the URL boxes. It receives a control name and a map from record ID
        /// to URL, and ignores an empty map or name. Otherwise the map replaces _AutoUrlValues and
        /// the named box is committed in auto mode, so each record gets its own URL rather than one
        /// shared value.
        /// </summary>
        private void _IsAll_Txt(string name, Dictionary<Int64, string> obj)
        {
            try
            {
                if (obj is null || obj.Count == 0 || string.IsNullOrEmpty(name))
                {
                    return;
                }

                // Kept in a field because _VisitByInput reads it from its parallel workers. A
                // later call replaces it for every auto commit that follows.
                _AutoUrlValues = obj;

                ExAutoUrlText ExAutoUrlText = this.FindName(name) as ExAutoUrlText;
                VisitUrl(ExAutoUrlText, true);
            }
            catch (Exception ex)
            {
                _MyLogger.Error(nameof(_IsAll_Txt), ex);
            }
        }

        /// <summary>
        /// Gives a URL box the accounts for the selected records by matching each mIndexs ID
        /// against AppConfig.AccountList, with the account's Aid converted to long. IDs with no
        /// account are dropped, and a repeated ID adds its account again. An empty selection
        /// returns an empty list, and any exception returns null. Example: selection IDs 7, 9 and 7
        /// with only account 7 configured return that account twice.
        /// </summary>
        private List<QuaveNor.Ellanix.Account.AccItem> GetDBKey_Txt()
        {
            try
            {
                var filterExSelectedThread = this.GetExSelectedKey?.Invoke();
                List<long> aAccIds = new List<long>();

                foreach (var item in filterExSelectedThread.mIndexs)
                {
                    aAccIds.Add(item.Index.ID);
                }

                if (aAccIds.Count == 0)
                {
                    return new List<QuaveNor.Ellanix.Account.AccItem>();
                }

                var _Accs = new List<AccItem>();
                foreach (var x in aAccIds)
                {
                    var _Acc = AppConfig.AccountList.Find(a => Prilarix.Common.MyConvert.ToLong(a.Aid) == x);
                    if (_Acc is not null)
                    {
                        _Accs.Add(_Acc);
                    }
                }
                return _Accs.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
            }
            catch (Exception ex)
            {
                _MyLogger.Error(nameof(GetDBKey_Txt), ex);
                return null;
            }
        }
        /// <summary>
        /// Picture selector callback that returns exactly one size, the dimensions it was given.
        /// </summary>
        private List<Size> GetSize(double width, double height)
        {
            try
            {
                return new List<Size>() { new Size { Width = width, Height = height } };
            }
            catch(Exception ex)
            {
                _MyLogger.Error(nameof(GetSize), ex);
                return null;
            }
        }

        /// <summary>
        /// Always returns an empty list of account IDs to the picture selector.
        /// </summary>
        private List<long> GetSelectedAccount()
        {
            return new List<long>();
        }
        /// <summary>
        /// Starts a load for a new selection. bDataLoaded goes false first, so edits are refused
        /// until the queued task finishes. The ID list travels as the first element of TaskParam,
        /// while aIsMuilty becomes IsForCommit at once, before the task reads it.
        /// </summary>
        public void LoadData(List<string> obj, bool? aIsMuilty)
        {
            this.bDataLoaded = false;

            this.IsForCommit = aIsMuilty;

            var taskQueueState = new TaskQueueState();
            taskQueueState.TaskParam = new object[] { obj };
            this.liFOTaskTimer.AddTask(taskQueueState);

        }


        /// <summary>
        /// Created in the constructor with SetControlDataTask as its worker. LoadData is the only
        /// method here that adds tasks to it.
        /// </summary>
        LIFOTaskTimer liFOTaskTimer;
        /// <summary>
        /// Worker for queued loads. It reads the ID list from TaskParam[0], clears cAccIDs and
        /// chooses an outcome. With IsForCommit null and an empty list, the form is blank with no
        /// model. With IsForCommit true or more than one ID, multi-record mode starts with a fresh
        /// scratch model and watermarked fields. Otherwise the record named by the first ID is
        /// loaded. bDataLoaded becomes true at the end of each path that completes without an
        /// exception.
        /// </summary>
        private void SetControlDataTask(TaskQueueState aTaskQueueState)
        {
            try
            {
                // TaskCancel is checked before and after unpacking, so a task cancelled in the
                // meantime leaves the form as it was.
                if (aTaskQueueState is null || aTaskQueueState.TaskCancel)
                {
                    return;
                }

                var tParam = aTaskQueueState.TaskParam;
                if (tParam is null)
                {
                    return;
                }
                // A first parameter of another type gives null here.
                List<string> objTmp = tParam[0] as List<string>;
                if (aTaskQueueState.TaskCancel)
                {
                    return;
                }

                // Cleared before the locked sections and refilled under the lock from the new
                // list.
                cAccIDs.Clear();
                lock (_myLock)
                {
                    // Blank outcome, taken only when IsForCommit is null. Both model fields are
                    // cleared, and EditCheck keeps refusing edits afterwards because cAccIDs is
                    // empty and IsForCommit is not true.
                    if (this.IsForCommit is null && (objTmp is null || objTmp.Count == 0))
                    {
                        SetControlByEmpty();

                        this._CrownCommonKeyModel = null;
                        _Item = null;
                        this.bDataLoaded = true;
                        return;
                    }
                }

                lock (_myLock)
                {
                    // When IsForCommit has a value, a null list makes AddRange throw. The catch
                    // logs it and bDataLoaded stays false, so EditCheck keeps refusing edits.
                    cAccIDs.AddRange(objTmp);

                    //对同时编辑多个Crown进行相应处理
                    if (this.IsForCommit == true || cAccIDs.Count > 1)
                    {
                        ///未点进入编辑模式
                        this._CrownCommonKeyModel = new MCrownCommonKey();

                        // One row entry per form row, so Text and VisitUrl can index rows 0 to 3
                        // of the list directly.
                        for (int indexMain = 0; indexMain < 4; indexMain++)
                        {
                            _CrownCommonKeyModel.crownCommonKeyRowList[indexMain] = new CrownCommonKeyRowInfo();
                        }
                        // Fields are emptied and given the _SugguestDW watermark, and this
                        // overload also sets _Item to null so commits compare against the scratch
                        // model.
                        SetControlByEmpty(_SugguestDW);
                    }
                    else
                    {
                        ///点进入编辑模式
                        this._CrownCommonKeyModel = null;
                        // The first ID is split on '_' and used only when it has exactly three
                        // parts. Example: 'a_12_345' passes 12 and 345 through MyConvert.ToLong as
                        // the account ID and the record ID. Any other shape loads nothing and
                        // leaves the previous _Item and field contents in place, but still marks
                        // the load finished. An empty list with IsForCommit false reaches this
                        // line and throws on objTmp[0], so bDataLoaded stays false.
                        var temps = objTmp[0].Split('_');
                        if (temps is not null)
                        {
                            if (temps.Length == 3)
                            {
                                SetControlData(Prilarix.Common.MyConvert.ToLong(temps[1]), Prilarix.Common.MyConvert.ToLong(temps[2]));
                            }
                        }
                    }
                    this.bDataLoaded = true;
                }
            }
            catch (Exception ex)
            {
                _MyLogger.Error(nameof(SetControlDataTask), ex);
            }
        }

        /// <summary>
        /// Loads one record by account ID and record ID into _Item. When none is found the form is
        /// cleared, and _Item is left null by the assignment.
        /// </summary>
        private void SetControlData(long aAccId, long aID)
        {
            try
            {
                _Item = BCrownCommonKey.GetSelectedItem(aAccId, aID);
                if (_Item is null)
                {
                    SetControlByEmpty();
                }
                else
                {
                    SetControlByItem(_Item.Value, aAccId);
                }
            }
            catch (Exception ex)
            {
                _MyLogger.Error(nameof(SetControlData), ex);
            }
        }

        /// <summary>
        /// Fills the error list first, then the fields, both through InvokeHelper.Invoke.
        /// </summary>
        private void SetControlByItem(DataReaderItem aItem, long aAccId)
        {
            try
            {
                ShowErrorMsg(aItem);
                InvokeHelper.Invoke(() =>
                {
                    FillControls(aItem, aAccId);
                });
            }
            catch (Exception ex)
            {
                _MyLogger.Error(nameof(SetControlByItem), ex);
            }
        }

        /// <summary>
        /// Copies one stored record into every field. The local helpers clear any watermark left
        /// from multi-record mode and cast each column to string. Pause is selected by its string
        /// key, an online picture URL is swapped for its recorded local path, and the status label
        /// is filled last.
        /// </summary>
        private void FillControls(DataReaderItem aItem, long aAccId)
        {
            void SetEditText(ExAutoEditText textBox, Column column)
            {
                textBox.Watermark = "";
                textBox.Text = (string)aItem[column];
            }

            void SetUrlText(ExAutoUrlText textBox, Column column)
            {
                textBox.Watermark = "";
                textBox.Text = (string)aItem[column];
            }

            SetEditText(TextBox_Row1Name, CrownCommonKeyEditor.Row1Name);
            SetEditText(TextBox_Row1_1Text, CrownCommonKeyEditor.Row1_1Text);
            SetEditText(TextBox_Row1_2Text, CrownCommonKeyEditor.Row1_2Text);
            SetEditText(TextBox_Row1_3Text, CrownCommonKeyEditor.Row1_3Text);
            SetEditText(TextBox_Row1_4Text, CrownCommonKeyEditor.Row1_4Text);
            SetEditText(TextBox_Row1_5Text, CrownCommonKeyEditor.Row1_5Text);
            SetEditText(TextBox_Row1_6Text, CrownCommonKeyEditor.Row1_6Text);
            SetEditText(TextBox_Row1_7Text, CrownCommonKeyEditor.Row1_7Text);
            SetEditText(TextBox_Row1_8Text, CrownCommonKeyEditor.Row1_8Text);
            SetUrlText(TextBox_Row1_1Url, CrownCommonKeyEditor.Row1_1Url);
            SetUrlText(TextBox_Row1_2Url, CrownCommonKeyEditor.Row1_2Url);
            SetUrlText(TextBox_Row1_3Url, CrownCommonKeyEditor.Row1_3Url);
            SetUrlText(TextBox_Row1_4Url, CrownCommonKeyEditor.Row1_4Url);
            SetUrlText(TextBox_Row1_5Url, CrownCommonKeyEditor.Row1_5Url);
            SetUrlText(TextBox_Row1_6Url, CrownCommonKeyEditor.Row1_6Url);
            SetUrlText(TextBox_Row1_7Url, CrownCommonKeyEditor.Row1_7Url);
            SetUrlText(TextBox_Row1_8Url, CrownCommonKeyEditor.Row1_8Url);

            SetEditText(TextBox_Row2Name, CrownCommonKeyEditor.Row2Name);
            SetEditText(TextBox_Row2_1Text, CrownCommonKeyEditor.Row2_1Text);
            SetEditText(TextBox_Row2_2Text, CrownCommonKeyEditor.Row2_2Text);
            SetEditText(TextBox_Row2_3Text, CrownCommonKeyEditor.Row2_3Text);
            SetEditText(TextBox_Row2_4Text, CrownCommonKeyEditor.Row2_4Text);
            SetEditText(TextBox_Row2_5Text, CrownCommonKeyEditor.Row2_5Text);
            SetEditText(TextBox_Row2_6Text, CrownCommonKeyEditor.Row2_6Text);
            SetEditText(TextBox_Row2_7Text, CrownCommonKeyEditor.Row2_7Text);
            SetEditText(TextBox_Row2_8Text, CrownCommonKeyEditor.Row2_8Text);
            SetUrlText(TextBox_Row2_1Url, CrownCommonKeyEditor.Row2_1Url);
            SetUrlText(TextBox_Row2_2Url, CrownCommonKeyEditor.Row2_2Url);
            SetUrlText(TextBox_Row2_3Url, CrownCommonKeyEditor.Row2_3Url);
            SetUrlText(TextBox_Row2_4Url, CrownCommonKeyEditor.Row2_4Url);
            SetUrlText(TextBox_Row2_5Url, CrownCommonKeyEditor.Row2_5Url);
            SetUrlText(TextBox_Row2_6Url, CrownCommonKeyEditor.Row2_6Url);
            SetUrlText(TextBox_Row2_7Url, CrownCommonKeyEditor.Row2_7Url);
            SetUrlText(TextBox_Row2_8Url, CrownCommonKeyEditor.Row2_8Url);

            SetEditText(TextBox_Row3Name, CrownCommonKeyEditor.Row3Name);
            SetEditText(TextBox_Row3_1Text, CrownCommonKeyEditor.Row3_1Text);
            SetEditText(TextBox_Row3_2Text, CrownCommonKeyEditor.Row3_2Text);
            SetEditText(TextBox_Row3_3Text, CrownCommonKeyEditor.Row3_3Text);
            SetEditText(TextBox_Row3_4Text, CrownCommonKeyEditor.Row3_4Text);
            SetEditText(TextBox_Row3_5Text, CrownCommonKeyEditor.Row3_5Text);
            SetEditText(TextBox_Row3_6Text, CrownCommonKeyEditor.Row3_6Text);
            SetEditText(TextBox_Row3_7Text, CrownCommonKeyEditor.Row3_7Text);
            SetEditText(TextBox_Row3_8Text, CrownCommonKeyEditor.Row3_8Text);
            SetUrlText(TextBox_Row3_1Url, CrownCommonKeyEditor.Row3_1Url);
            SetUrlText(TextBox_Row3_2Url, CrownCommonKeyEditor.Row3_2Url);
            SetUrlText(TextBox_Row3_3Url, CrownCommonKeyEditor.Row3_3Url);
            SetUrlText(TextBox_Row3_4Url, CrownCommonKeyEditor.Row3_4Url);
            SetUrlText(TextBox_Row3_5Url, CrownCommonKeyEditor.Row3_5Url);
            SetUrlText(TextBox_Row3_6Url, CrownCommonKeyEditor.Row3_6Url);
            SetUrlText(TextBox_Row3_7Url, CrownCommonKeyEditor.Row3_7Url);
            SetUrlText(TextBox_Row3_8Url, CrownCommonKeyEditor.Row3_8Url);

            SetEditText(TextBox_Row4Name, CrownCommonKeyEditor.Row4Name);
            SetEditText(TextBox_Row4_1Text, CrownCommonKeyEditor.Row4_1Text);
            SetEditText(TextBox_Row4_2Text, CrownCommonKeyEditor.Row4_2Text);
            SetEditText(TextBox_Row4_3Text, CrownCommonKeyEditor.Row4_3Text);
            SetEditText(TextBox_Row4_4Text, CrownCommonKeyEditor.Row4_4Text);
            SetEditText(TextBox_Row4_5Text, CrownCommonKeyEditor.Row4_5Text);
            SetEditText(TextBox_Row4_6Text, CrownCommonKeyEditor.Row4_6Text);
            SetEditText(TextBox_Row4_7Text, CrownCommonKeyEditor.Row4_7Text);
            SetEditText(TextBox_Row4_8Text, CrownCommonKeyEditor.Row4_8Text);
            SetUrlText(TextBox_Row4_1Url, CrownCommonKeyEditor.Row4_1Url);
            SetUrlText(TextBox_Row4_2Url, CrownCommonKeyEditor.Row4_2Url);
            SetUrlText(TextBox_Row4_3Url, CrownCommonKeyEditor.Row4_3Url);
            SetUrlText(TextBox_Row4_4Url, CrownCommonKeyEditor.Row4_4Url);
            SetUrlText(TextBox_Row4_5Url, CrownCommonKeyEditor.Row4_5Url);
            SetUrlText(TextBox_Row4_6Url, CrownCommonKeyEditor.Row4_6Url);
            SetUrlText(TextBox_Row4_7Url, CrownCommonKeyEditor.Row4_7Url);
            SetUrlText(TextBox_Row4_8Url, CrownCommonKeyEditor.Row4_8Url);

            // Pause is read as an int, but the combo box selects by string key, hence the
            // ToString.
            int pause = (int)aItem[CrownCommonKeyEditor.Pause];
            ComboBox_Pause.SetSelectedByKey(new string[] { pause.ToString() });

            string picOnlineUrl = aItem[CrownCommonKeyEditor.PicOnlineUrl].ToString();
            // Only http or https addresses are looked up. The local path comes from the
            // ImageInfoList rows whose OnLineUrl equals the address, in the table DBKeyHelper
            // picks for this account. With no matching row the selector receives null, the same
            // value SetControlByEmpty gives it.
            if (picOnlineUrl.StartsWith("http://") || picOnlineUrl.StartsWith("https://"))
            {
                // 网络图片改用本地路径显示
                var command = ImageInfoList.Select(new SqlColumn[] { (SqlColumn)ImageInfoList.LocalPath });
                command.WhereBuilder = (WhereBuilder)(ImageInfoList.OnLineUrl == picOnlineUrl);
                picOnlineUrl = command.ExecuteScalar(DBKeyHelper.GetTableIndex(aAccId))?.ToString();
            }
            Image_PicOnlineUrl.SetValue(picOnlineUrl);

            TextBox_PicUrl.Watermark = "";
            TextBox_PicUrl.Text = (string)aItem[CrownCommonKeyEditor.PicUrl];

            // Status 1000 shows the fixed 新增 label and ends the method. Any other status is parsed
            // as an int, with 0 when unparsable, cast to ECrownStatus and shown through the text
            // attached to that enum value.
            if ((int)aItem[CrownCommonKeyEditor.Status] == 1000)
            {
                Label_Status.Content = "新增";
                return;
            }
            int status = Prilarix.Common.MyConvert.ToInt((string)aItem[CrownCommonKeyEditor.Status], 0);
            Label_Status.Content = EnumExtensions.GetAttachBinderData((ECrownStatus)status);
        }


        /// <summary>
        /// Builds the error list for a record. A non-zero RepeatStatus gives one message, and
        /// LocalStatus, a JSON array of LocalStatusModel, gives one message per entry through
        /// ErrorManager for the Crown platform. A null record clears the list. The list is assigned
        /// through InvokeHelper.Invoke.
        /// </summary>
        private void ShowErrorMsg(DataReaderItem? aItem)
        {
            try
            {
                if (aItem is null)
                {
                    InvokeHelper.Invoke(() =>
                    {
                        Record_Error.ErrorSource = new List<string>();
                    });
                    return;
                }
                List<string> oErrors = new List<string>();
                if ((int)aItem.Value[CrownCommonKeyEditor.RepeatStatus] != 0)
                {
                    oErrors.Add(ErrorManager.GetErrorMessage(EPlatform.Crown, (long)aItem.Value[CrownCommonKeyEditor.RepeatStatus]));
                }
                // LocalStatus is read as a JSON string. A null or empty deserialization result
                // adds no messages.
                var objM = MyJson.Deserialize<List<LocalStatusModel>>((string)aItem.Value[CrownCommonKeyEditor.LocalStatus]);
                if (objM is not null && objM.Count > 0)
                {
                    foreach (var x in objM)
                    {
                        oErrors.Add(ErrorManager.GetErrorMessage(EPlatform.Crown, x.ErrorCode));
                    }
                }

                InvokeHelper.Invoke(() =>
                {
                    Record_Error.ErrorSource = oErrors;
                });
            }
            catch (Exception ex)
            {
                _MyLogger.Error(nameof(ShowErrorMsg), ex);
            }
        }
        /// <summary>
        /// Clears the form for the no-record case: errors, every watermark and text, the picture,
        /// the pause selection and the status label. Unlike the overload that takes a watermark,
        /// this one does not touch _Item, so its callers set _Item themselves.
        /// </summary>
        private void SetControlByEmpty()
        {
            try
            {
                ShowErrorMsg(null);
                InvokeHelper.Invoke(() =>
                {
                    // Watermarks are cleared as well as texts, so no _SugguestDW hint from
                    // multi-record mode remains.
                    TextBox_Row1Name.Watermark = "";
                    TextBox_Row1_1Text.Watermark = "";
                    TextBox_Row1_2Text.Watermark = "";
                    TextBox_Row1_3Text.Watermark = "";
                    TextBox_Row1_4Text.Watermark = "";
                    TextBox_Row1_5Text.Watermark = "";
                    TextBox_Row1_6Text.Watermark = "";
                    TextBox_Row1_7Text.Watermark = "";
                    TextBox_Row1_8Text.Watermark = "";
                    TextBox_Row1_1Url.Watermark = "";
                    TextBox_Row1_2Url.Watermark = "";
                    TextBox_Row1_3Url.Watermark = "";
                    TextBox_Row1_4Url.Watermark = "";
                    TextBox_Row1_5Url.Watermark = "";
                    TextBox_Row1_6Url.Watermark = "";
                    TextBox_Row1_7Url.Watermark = "";
                    TextBox_Row1_8Url.Watermark = "";

                    TextBox_Row1Name.Text = "";
                    TextBox_Row1_1Text.Text = "";
                    TextBox_Row1_2Text.Text = "";
                    TextBox_Row1_3Text.Text = "";
                    TextBox_Row1_4Text.Text = "";
                    TextBox_Row1_5Text.Text = "";
                    TextBox_Row1_6Text.Text = "";
                    TextBox_Row1_7Text.Text = "";
                    TextBox_Row1_8Text.Text = "";
                    TextBox_Row1_1Url.Text = "";
                    TextBox_Row1_2Url.Text = "";
                    TextBox_Row1_3Url.Text = "";
                    TextBox_Row1_4Url.Text = "";
                    TextBox_Row1_5Url.Text = "";
                    TextBox_Row1_6Url.Text = "";
                    TextBox_Row1_7Url.Text = "";
                    TextBox_Row1_8Url.Text = "";

                    TextBox_Row2Name.Watermark = "";
                    TextBox_Row2_1Text.Watermark = "";
                    TextBox_Row2_2Text.Watermark = "";
                    TextBox_Row2_3Text.Watermark = "";
                    TextBox_Row2_4Text.Watermark = "";
                    TextBox_Row2_5Text.Watermark = "";
                    TextBox_Row2_6Text.Watermark = "";
                    TextBox_Row2_7Text.Watermark = "";
                    TextBox_Row2_8Text.Watermark = "";
                    TextBox_Row2_1Url.Watermark = "";
                    TextBox_Row2_2Url.Watermark = "";
                    TextBox_Row2_3Url.Watermark = "";
                    TextBox_Row2_4Url.Watermark = "";
                    TextBox_Row2_5Url.Watermark = "";
                    TextBox_Row2_6Url.Watermark = "";
                    TextBox_Row2_7Url.Watermark = "";
                    TextBox_Row2_8Url.Watermark = "";

                    TextBox_Row2Name.Text = "";
                    TextBox_Row2_1Text.Text = "";
                    TextBox_Row2_2Text.Text = "";
                    TextBox_Row2_3Text.Text = "";
                    TextBox_Row2_4Text.Text = "";
                    TextBox_Row2_5Text.Text = "";
                    TextBox_Row2_6Text.Text = "";
                    TextBox_Row2_7Text.Text = "";
                    TextBox_Row2_8Text.Text = "";
                    TextBox_Row2_1Url.Text = "";
                    TextBox_Row2_2Url.Text = "";
                    TextBox_Row2_3Url.Text = "";
                    TextBox_Row2_4Url.Text = "";
                    TextBox_Row2_5Url.Text = "";
                    TextBox_Row2_6Url.Text = "";
                    TextBox_Row2_7Url.Text = "";
                    TextBox_Row2_8Url.Text = "";

                    TextBox_Row3Name.Watermark = "";
                    TextBox_Row3_1Text.Watermark = "";
                    TextBox_Row3_2Text.Watermark = "";
                    TextBox_Row3_3Text.Watermark = "";
                    TextBox_Row3_4Text.Watermark = "";
                    TextBox_Row3_5Text.Watermark = "";
                    TextBox_Row3_6Text.Watermark = "";
                    TextBox_Row3_7Text.Watermark = "";
                    TextBox_Row3_8Text.Watermark = "";
                    TextBox_Row3_1Url.Watermark = "";
                    TextBox_Row3_2Url.Watermark = "";
                    TextBox_Row3_3Url.Watermark = "";
                    TextBox_Row3_4Url.Watermark = "";
                    TextBox_Row3_5Url.Watermark = "";
                    TextBox_Row3_6Url.Watermark = "";
                    TextBox_Row3_7Url.Watermark = "";
                    TextBox_Row3_8Url.Watermark = "";

                    TextBox_Row3Name.Text = "";
                    TextBox_Row3_1Text.Text = "";
                    TextBox_Row3_2Text.Text = "";
                    TextBox_Row3_3Text.Text = "";
                    TextBox_Row3_4Text.Text = "";
                    TextBox_Row3_5Text.Text = "";
                    TextBox_Row3_6Text.Text = "";
                    TextBox_Row3_7Text.Text = "";
                    TextBox_Row3_8Text.Text = "";
                    TextBox_Row3_1Url.Text = "";
                    TextBox_Row3_2Url.Text = "";
                    TextBox_Row3_3Url.Text = "";
                    TextBox_Row3_4Url.Text = "";
                    TextBox_Row3_5Url.Text = "";
                    TextBox_Row3_6Url.Text = "";
                    TextBox_Row3_7Url.Text = "";
                    TextBox_Row3_8Url.Text = "";

                    TextBox_Row4Name.Watermark = "";
                    TextBox_Row4_1Text.Watermark = "";
                    TextBox_Row4_2Text.Watermark = "";
                    TextBox_Row4_3Text.Watermark = "";
                    TextBox_Row4_4Text.Watermark = "";
                    TextBox_Row4_5Text.Watermark = "";
                    TextBox_Row4_6Text.Watermark = "";
                    TextBox_Row4_7Text.Watermark = "";
                    TextBox_Row4_8Text.Watermark = "";
                    TextBox_Row4_1Url.Watermark = "";
                    TextBox_Row4_2Url.Watermark = "";
                    TextBox_Row4_3Url.Watermark = "";
                    TextBox_Row4_4Url.Watermark = "";
                    TextBox_Row4_5Url.Watermark = "";
                    TextBox_Row4_6Url.Watermark = "";
                    TextBox_Row4_7Url.Watermark = "";
                    TextBox_Row4_8Url.Watermark = "";

                    TextBox_Row4Name.Text = "";
                    TextBox_Row4_1Text.Text = "";
                    TextBox_Row4_2Text.Text = "";
                    TextBox_Row4_3Text.Text = "";
                    TextBox_Row4_4Text.Text = "";
                    TextBox_Row4_5Text.Text = "";
                    TextBox_Row4_6Text.Text = "";
                    TextBox_Row4_7Text.Text = "";
                    TextBox_Row4_8Text.Text = "";
                    TextBox_Row4_1Url.Text = "";
                    TextBox_Row4_2Url.Text = "";
                    TextBox_Row4_3Url.Text = "";
                    TextBox_Row4_4Url.Text = "";
                    TextBox_Row4_5Url.Text = "";
                    TextBox_Row4_6Url.Text = "";
                    TextBox_Row4_7Url.Text = "";
                    TextBox_Row4_8Url.Text = "";

                    // The picture selector and the pause selection are reset to nothing chosen.
                    Image_PicOnlineUrl.SetValue(null);
                    TextBox_PicUrl.Watermark = "";
                    TextBox_PicUrl.Text = "";

                    ComboBox_Pause.SelectedItem = null;

                    Label_Status.Content = "";
                });
            }
            catch (Exception ex)
            {
                _MyLogger.Error(nameof(SetControlByEmpty), ex);
            }
        }
        /// <summary>
        /// Prepares the form for multi-record editing. _Item is cleared so commits take the
        /// scratch-model path, every field is emptied and shows Default as its watermark, and
        /// Label_Status displays Default too.
        /// </summary>
        private void SetControlByEmpty(string Default)
        {
            try
            {
                _Item = null;
                ShowErrorMsg(null);

                InvokeHelper.Invoke(() =>
                {
                    // Same field order as the parameterless overload, so a new field has to be
                    // added to both overloads.
                    TextBox_Row1Name.Watermark = Default;
                    TextBox_Row1_1Text.Watermark = Default;
                    TextBox_Row1_2Text.Watermark = Default;
                    TextBox_Row1_3Text.Watermark = Default;
                    TextBox_Row1_4Text.Watermark = Default;
                    TextBox_Row1_5Text.Watermark = Default;
                    TextBox_Row1_6Text.Watermark = Default;
                    TextBox_Row1_7Text.Watermark = Default;
                    TextBox_Row1_8Text.Watermark = Default;
                    TextBox_Row1_1Url.Watermark = Default;
                    TextBox_Row1_2Url.Watermark = Default;
                    TextBox_Row1_3Url.Watermark = Default;
                    TextBox_Row1_4Url.Watermark = Default;
                    TextBox_Row1_5Url.Watermark = Default;
                    TextBox_Row1_6Url.Watermark = Default;
                    TextBox_Row1_7Url.Watermark = Default;
                    TextBox_Row1_8Url.Watermark = Default;

                    TextBox_Row1Name.Text = "";
                    TextBox_Row1_1Text.Text = "";
                    TextBox_Row1_2Text.Text = "";
                    TextBox_Row1_3Text.Text = "";
                    TextBox_Row1_4Text.Text = "";
                    TextBox_Row1_5Text.Text = "";
                    TextBox_Row1_6Text.Text = "";
                    TextBox_Row1_7Text.Text = "";
                    TextBox_Row1_8Text.Text = "";
                    TextBox_Row1_1Url.Text = "";
                    TextBox_Row1_2Url.Text = "";
                    TextBox_Row1_3Url.Text = "";
                    TextBox_Row1_4Url.Text = "";
                    TextBox_Row1_5Url.Text = "";
                    TextBox_Row1_6Url.Text = "";
                    TextBox_Row1_7Url.Text = "";
                    TextBox_Row1_8Url.Text = "";

                    TextBox_Row2Name.Watermark = Default;
                    TextBox_Row2_1Text.Watermark = Default;
                    TextBox_Row2_2Text.Watermark = Default;
                    TextBox_Row2_3Text.Watermark = Default;
                    TextBox_Row2_4Text.Watermark = Default;
                    TextBox_Row2_5Text.Watermark = Default;
                    TextBox_Row2_6Text.Watermark = Default;
                    TextBox_Row2_7Text.Watermark = Default;
                    TextBox_Row2_8Text.Watermark = Default;
                    TextBox_Row2_1Url.Watermark = Default;
                    TextBox_Row2_2Url.Watermark = Default;
                    TextBox_Row2_3Url.Watermark = Default;
                    TextBox_Row2_4Url.Watermark = Default;
                    TextBox_Row2_5Url.Watermark = Default;
                    TextBox_Row2_6Url.Watermark = Default;
                    TextBox_Row2_7Url.Watermark = Default;
                    TextBox_Row2_8Url.Watermark = Default;

                    TextBox_Row2Name.Text = "";
                    TextBox_Row2_1Text.Text = "";
                    TextBox_Row2_2Text.Text = "";
                    TextBox_Row2_3Text.Text = "";
                    TextBox_Row2_4Text.Text = "";
                    TextBox_Row2_5Text.Text = "";
                    TextBox_Row2_6Text.Text = "";
                    TextBox_Row2_7Text.Text = "";
                    TextBox_Row2_8Text.Text = "";
                    TextBox_Row2_1Url.Text = "";
                    TextBox_Row2_2Url.Text = "";
                    TextBox_Row2_3Url.Text = "";
                    TextBox_Row2_4Url.Text = "";
                    TextBox_Row2_5Url.Text = "";
                    TextBox_Row2_6Url.Text = "";
                    TextBox_Row2_7Url.Text = "";
                    TextBox_Row2_8Url.Text = "";

                    TextBox_Row3Name.Watermark = Default;
                    TextBox_Row3_1Text.Watermark = Default;
                    TextBox_Row3_2Text.Watermark = Default;
                    TextBox_Row3_3Text.Watermark = Default;
                    TextBox_Row3_4Text.Watermark = Default;
                    TextBox_Row3_5Text.Watermark = Default;
                    TextBox_Row3_6Text.Watermark = Default;
                    TextBox_Row3_7Text.Watermark = Default;
                    TextBox_Row3_8Text.Watermark = Default;
                    TextBox_Row3_1Url.Watermark = Default;
                    TextBox_Row3_2Url.Watermark = Default;
                    TextBox_Row3_3Url.Watermark = Default;
                    TextBox_Row3_4Url.Watermark = Default;
                    TextBox_Row3_5Url.Watermark = Default;
                    TextBox_Row3_6Url.Watermark = Default;
                    TextBox_Row3_7Url.Watermark = Default;
                    TextBox_Row3_8Url.Watermark = Default;

                    TextBox_Row3Name.Text = "";
                    TextBox_Row3_1Text.Text = "";
                    TextBox_Row3_2Text.Text = "";
                    TextBox_Row3_3Text.Text = "";
                    TextBox_Row3_4Text.Text = "";
                    TextBox_Row3_5Text.Text = "";
                    TextBox_Row3_6Text.Text = "";
                    TextBox_Row3_7Text.Text = "";
                    TextBox_Row3_8Text.Text = "";
                    TextBox_Row3_1Url.Text = "";
                    TextBox_Row3_2Url.Text = "";
                    TextBox_Row3_3Url.Text = "";
                    TextBox_Row3_4Url.Text = "";
                    TextBox_Row3_5Url.Text = "";
                    TextBox_Row3_6Url.Text = "";
                    TextBox_Row3_7Url.Text = "";
                    TextBox_Row3_8Url.Text = "";

                    TextBox_Row4Name.Watermark = Default;
                    TextBox_Row4_1Text.Watermark = Default;
                    TextBox_Row4_2Text.Watermark = Default;
                    TextBox_Row4_3Text.Watermark = Default;
                    TextBox_Row4_4Text.Watermark = Default;
                    TextBox_Row4_5Text.Watermark = Default;
                    TextBox_Row4_6Text.Watermark = Default;
                    TextBox_Row4_7Text.Watermark = Default;
                    TextBox_Row4_8Text.Watermark = Default;
                    TextBox_Row4_1Url.Watermark = Default;
                    TextBox_Row4_2Url.Watermark = Default;
                    TextBox_Row4_3Url.Watermark = Default;
                    TextBox_Row4_4Url.Watermark = Default;
                    TextBox_Row4_5Url.Watermark = Default;
                    TextBox_Row4_6Url.Watermark = Default;
                    TextBox_Row4_7Url.Watermark = Default;
                    TextBox_Row4_8Url.Watermark = Default;

                    TextBox_Row4Name.Text = "";
                    TextBox_Row4_1Text.Text = "";
                    TextBox_Row4_2Text.Text = "";
                    TextBox_Row4_3Text.Text = "";
                    TextBox_Row4_4Text.Text = "";
                    TextBox_Row4_5Text.Text = "";
                    TextBox_Row4_6Text.Text = "";
                    TextBox_Row4_7Text.Text = "";
                    TextBox_Row4_8Text.Text = "";
                    TextBox_Row4_1Url.Text = "";
                    TextBox_Row4_2Url.Text = "";
                    TextBox_Row4_3Url.Text = "";
                    TextBox_Row4_4Url.Text = "";
                    TextBox_Row4_5Url.Text = "";
                    TextBox_Row4_6Url.Text = "";
                    TextBox_Row4_7Url.Text = "";
                    TextBox_Row4_8Url.Text = "";

                    // The picture URL box gets the watermark as well, while the picture selector
                    // is only cleared.
                    Image_PicOnlineUrl.SetValue(null);
                    TextBox_PicUrl.Watermark = Default;
                    TextBox_PicUrl.Text = "";
                    ComboBox_Pause.SelectedItem = null;

                    Label_Status.Content = Default;
                });
            }
            catch (Exception ex)
            {
                _MyLogger.Error(nameof(SetControlByEmpty), ex);
            }
        }

        /// <summary>
        /// Turns a control name into row and field slots of the scratch model. indexMain is 1 to 3
        /// when the name starts with TextBox_Row2Name, TextBox_Row3Name or TextBox_Row4Name, 4 for
        /// TextBox_PicUrl, 5 for TextBox_PicVisitURL, and 0 otherwise. indexVice is 1 to 8 for
        /// names ending in Row1_NText or Row2_NText and 0 otherwise, so names ending in Url keep 0.
        /// Every comparison is case-sensitive.
        /// </summary>
        private void _GetTabIndex(string srcName, out int indexMain, out int indexVice)
        {
            indexMain = 0;
            indexVice = 0;
            if (srcName.StartsWith(nameof(TextBox_Row1Name)))
            {
                indexMain = 0;
            }
            if (srcName.StartsWith(nameof(TextBox_Row2Name)))
            {
                indexMain = 1;
            }
            if (srcName.StartsWith(nameof(TextBox_Row3Name)))
            {
                indexMain = 2;
            }
            if (srcName.StartsWith(nameof(TextBox_Row4Name)))
            {
                indexMain = 3;
            }

            // Exact matches that return early, so picture fields always keep indexVice 0.
            if (srcName == "TextBox_PicUrl")
            {
                indexMain = 4;
                return;
            }
            if (srcName == "TextBox_PicVisitURL")
            {
                indexMain = 5;
                return;
            }

            // Row name boxes get indexVice 0, the slot of the row title.
            if (srcName.EndsWith(nameof(TextBox_Row1Name)) || srcName.EndsWith(nameof(TextBox_Row2Name)))
            {
                indexVice = 0;
                return;
            }

            // Each test accepts the Row1 or Row2 form of the name. Example: TextBox_Row2_5Text
            // ends with Row2_5Text and gets indexVice 5.
            if (srcName.EndsWith("Row1_1Text") || srcName.EndsWith("Row2_1Text"))
            {
                indexVice = 1;
                return;
            }

            if (srcName.EndsWith("Row1_2Text") || srcName.EndsWith("Row2_2Text"))
            {
                indexVice = 2;
                return;
            }

            if (srcName.EndsWith("Row1_3Text") || srcName.EndsWith("Row2_3Text"))
            {
                indexVice = 3;
                return;
            }

            if (srcName.EndsWith("Row1_4Text") || srcName.EndsWith("Row2_4Text"))
            {
                indexVice = 4;
                return;
            }

            if (srcName.EndsWith("Row1_5Text") || srcName.EndsWith("Row2_5Text"))
            {
                indexVice = 5;
                return;
            }

            if (srcName.EndsWith("Row1_6Text") || srcName.EndsWith("Row2_6Text"))
            {
                indexVice = 6;
                return;
            }

            if (srcName.EndsWith("Row1_7Text") || srcName.EndsWith("Row2_7Text"))
            {
                indexVice = 7;
                return;
            }

            if (srcName.EndsWith("Row1_8Text") || srcName.EndsWith("Row2_8Text"))
            {
                indexVice = 8;
                return;
            }
        }
    }
}
