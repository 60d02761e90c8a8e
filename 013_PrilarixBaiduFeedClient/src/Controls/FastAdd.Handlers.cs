/*
 * Nested helper classes for the FastAdd popup, each holding the values one callback needs as
 * fields. RowSelectors gathers one-line predicates and projections over rows, poster types and
 * image files. The edit handlers run when a child popup is confirmed: each reads the popup's
 * Result, writes the value into every selected MFastAdd row (and, for some, into that row's
 * ideas), calls Verify on the row with its plan subject and group bid type, and returns the
 * Result. Others import rows, switch the loading icon or import button, match items by account id
 * or idea name, load cell templates, or hold platform tallies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Login.V3;
using System.Linq.Expressions;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using ImageFileInfoBase = QuaveNor.Baidu.Feed.Model.ImageFileInfo;
using QuaveNor.Ellanix;
using Prilarix.Common;
using System.Text.RegularExpressions;
using Prilarix.Baidu.Feed.Client.Common;
using System.Windows.Threading;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls {
    /// <summary>
    /// FastAdd.xaml 的交互逻辑
    /// </summary>
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo> {
        private sealed partial class RowSelectors {
            /// <summary>
            /// Each member is a single expression over one row, poster type or image file, written
            /// as a named method so it can be passed where a delegate is expected.
            /// </summary>
            internal bool IsAndroidApp(MFastAdd a) {
                return a.Subject == ESubject.AndroidAPP;
            }
            internal bool IsEcommerceStore(MFastAdd a) {
                return a.Subject == ESubject.Ecommercestore;
            }
            internal void DoNothing() {
            }
            internal void ShowNotice() {
                JwMessageBox.Show("Notice");
            }
            internal bool IsProgramming(MFastAdd x) {
                return x.ideatype == EIdeatype.Programming;
            }
            internal long GetAccountId(MFastAdd p) {
                return p.AccountId;
            }
            internal EFtype ToFtype(int types) {
                return (EFtype)types;
            }
            internal bool HasNoFtypes(MFastAdd p) {
                return p.Group.Ftypes == null;
            }
            internal bool IsBidtypeThree(MFastAdd a) {
                return a.Group.Bidtype == 3;
            }
            /// <summary>
            /// A row whose group has no Ocpc settings counts as having no pay mode, so this returns
            /// true both for a null Ocpc and for an Ocpc whose PayMode is unset.
            /// </summary>
            internal bool HasNoPayMode(MFastAdd p) {
                if (p.Group.Ocpc != null) {
                    return !p.Group.Ocpc.PayMode.HasValue;
                }
                return true;
            }
            internal ESubject GetSubject(MFastAdd p) {
                return p.Subject;
            }
            internal ELinkType GetLinktype(MFastAdd p) {
                return p.Linktype;
            }
            /// <summary>
            /// Reads through Group.Ocpc with no null check, so it needs Ocpc to be present;
            /// HasNoPayMode reports the case where it is not.
            /// </summary>
            internal int? GetPayMode(MFastAdd p) {
                return p.Group.Ocpc.PayMode;
            }
            /// <summary>
            /// Sorting before joining with "/" gives the same text for the same set of types
            /// whatever order they were stored in; Ftypes must be non-null, which HasNoFtypes
            /// tests.
            /// </summary>
            internal object JoinFtypes(MFastAdd a) {
                return string.Join("/", a.Group.Ftypes.OrderBy(d => d));
            }
            internal EIdeatype GetIdeatype(MFastAdd p) {
                return p.ideatype;
            }
            internal int ToInt(EFtype ftype) {
                return (int)ftype;
            }
            internal BatchAddRuleIdeaGridItem CopyItem(BatchAddRuleIdeaGridItem p) {
                return p.Copy(true);
            }
            internal long GetAccountIdAsLong(MFastAdd p) {
                return MyConvert.ToLong(p.AccountId, 0L);
            }
            internal string ReplaceSpecialChar(string data) {
                return Common.StringHelper.ReplaceSpecialChar(data);
            }
            /// <summary>
            /// Used to pick poster images by exact width; any other width matches neither this nor
            /// IsWidth1140.
            /// </summary>
            internal bool IsWidth640(PosterImageType a) {
                return a.Width == 640;
            }
            internal bool IsWidth1140(PosterImageType a) {
                return a.Width == 1140;
            }
            internal string GetUrl(PosterImageType a) {
                return a.Url;
            }
            internal string GetFullFile(ImageFileInfoBase a) {
                return a.FullFile;
            }
        }

        /// <summary>
        /// Carries the selected rows, the idea-list popup and whether its default selection
        /// applies, so OnConfirm can copy the chosen ideas onto every row.
        /// </summary>
        private sealed class IdeaListApplyHandler {
            /// <summary>
            /// When true, every idea in the popup's Result.Data is used; when false, only the ideas
            /// ticked in the popup's list.
            /// </summary>
            public bool aDefaultSelect;
            public List<MFastAdd> aSelectedItems;
            public ModuleAddIdeaList win;

            internal IResult OnConfirm(UserControlPopup.ButtonType a, UserControlPopup data) {
                List<BatchAddRuleIdeaGridItem> ideas = null;
                if (!aDefaultSelect) {
                    ideas = win.GetSelectedIdeas();
                }
                else {
                    ideas = win.Result.Data;
                }
                // An empty or null choice fails before any row is changed.
                if (ideas == null || ideas.Count == 0) {
                    return win.Result.Fail("No idea selected");
                }
                foreach (MFastAdd item in aSelectedItems) {
                    // A row that has no idea name yet takes the name of the first chosen idea; a
                    // row that already has one keeps it.
                    if (string.IsNullOrEmpty(item.IdeaName)) {
                        item.IdeaName = ideas[0].IdeaName;
                    }
                    // Each selected row's idea list is rebuilt from copies of the chosen ideas,
                    // so the brand, portrait and URL written from one row stay on that row.
                    item.IdeaGridItems.Clear();
                    // One-based position of the current idea, used only in the error text.
                    int index = 0;
                    foreach (BatchAddRuleIdeaGridItem idea in ideas.Select(p => p.Copy(true))) {
                        index++;
                        // Style 102 needs both Image2 and Image3. On failure the method returns at
                        // once, so rows handled earlier keep their new ideas and the current row
                        // keeps only the ideas added before the failing one.
                        if (idea.Style == 102) {
                            if (string.IsNullOrEmpty(idea.Image3) || string.IsNullOrEmpty(idea.Image2)) {
                                return win.Result.Fail(string.Format("Idea {0}: image missing", index));
                            }
                        }
                        // Non-empty row values for brand, user portrait and URL overwrite the
                        // copied idea's content; an empty row value leaves the idea's own value in
                        // place.
                        if (!string.IsNullOrEmpty(item.brand)) {
                            idea.IdeaContent.Brand = item.brand;
                        }
                        if (!string.IsNullOrEmpty(item.userportrait)) {
                            idea.IdeaContent.UserPortrait = item.userportrait;
                        }
                        if (!string.IsNullOrEmpty(item.url)) {
                            idea.IdeaContent.Url = item.url;
                        }
                        item.IdeaGridItems.Add(idea);
                    }
                    // For custom ideas the summary also counts the titles, parsed as a JSON string
                    // array from the first idea's IdeaTitle. For example, 2 ideas whose first
                    // title is a 3-item array give "2 ideas, 3 titles".
                    if (item.ideatype == EIdeatype.Custom) {
                        item.ideacontent = string.Format("{0} ideas, {1} titles", item.IdeaGridItems.Count, MyJson.Deserialize<string[]>(item.IdeaGridItems[0].IdeaTitle).Length);
                    }
                    else {
                        item.ideacontent = string.Format("{0} ideas", item.IdeaGridItems.Count);
                    }
                    // Plan.Subject and Group.Bidtype are read with .Value, so both must be set on
                    // each row.
                    item.Verify(item.Plan.Subject.Value, item.Group.Bidtype.Value);
                }
                return win.Result;
            }
        }

        /// <summary>
        /// Applies a brand typed in a name popup to one row and to all of its ideas.
        /// </summary>
        private sealed class BrandEditHandler {
            public ModuleName updateControl;
            public MFastAdd item;

            internal IResult OnConfirm(UserControlPopup.ButtonType a, UserControlPopup data) {
                Result<string> result = updateControl.Result;
                // The brand is stored lower-cased and trimmed, so " Acme " becomes "acme".
                // Result.Data must not be null.
                string brand = result.Data.ToLower().Trim();
                item.brand = brand;
                foreach (BatchAddRuleIdeaGridItem idea in item.IdeaGridItems) {
                    // Ideas without content are skipped rather than given a content object.
                    if (idea.IdeaContent != null) {
                        idea.IdeaContent.Brand = brand;
                    }
                }
                item.Verify(item.Plan.Subject.Value, item.Group.Bidtype.Value);
                return result;
            }
        }

        private sealed class LinkEditHandler {
            public List<MFastAdd> selectedItems;
            public ModuleObjectLinkSelectorItem updateControl;

            /// <summary>
            /// LinkType 0 means typed URLs: SelectType 1 gives one URL in Value.Value, and
            /// SelectType 2 gives a list of URLs in Value.Tag. Any other LinkType means site pages:
            /// SitePageType 1 gives one page in Tag, and any other value gives a list. The first
            /// URL that fails IsHttpHeader ends the confirm before any row is written.
            /// </summary>
            internal IResult OnConfirm(UserControlPopup.ButtonType a, UserControlPopup data) {
                Result<ModuleObjectLinkSelectorItem> result = updateControl.Result;
                List<long> pageIds = new List<long>();
                List<string> pageNames = new List<string>();
                List<string> urls = new List<string>();
                if (result.Data == null || result.Data.Value == null) {
                    return result.Fail("No link selected");
                }
                if (result.Data.LinkType == 0) {
                    if (result.Data.SelectType == 1) {
                        if (!Common.StringHelper.IsHttpHeader(result.Data.Value.Value)) {
                            return result.Fail("(invalid URL)");
                        }
                        urls.Add(result.Data.Value.Value);
                    }
                    else if (result.Data.SelectType == 2) {
                        foreach (string url in (List<string>)result.Data.Value.Tag) {
                            if (!Common.StringHelper.IsHttpHeader(url)) {
                                return result.Fail(url + "(invalid URL)");
                            }
                            urls.Add(url);
                        }
                    }
                }
                else if (result.Data.SitePageType == 1) {
                    ModuleSitePageItem page = result.Data.Value.Tag as ModuleSitePageItem;
                    if (page == null) {
                        return result.Fail("No site page selected");
                    }
                    // PageId is read with .Value, so each page must carry an id.
                    pageIds.Add(page.PageId.Value);
                    pageNames.Add(page.PageName);
                    urls.Add(page.OnlineUrl);
                }
                else {
                    List<ModuleSitePageItem> pages = result.Data.Value.Tag as List<ModuleSitePageItem>;
                    if (pages == null) {
                        return result.Fail("No site page selected");
                    }
                    foreach (ModuleSitePageItem page in pages) {
                        pageIds.Add(page.PageId.Value);
                        pageNames.Add(page.PageName);
                        urls.Add(page.OnlineUrl);
                    }
                }
                // Each selected row i takes urls[i] when several links or pages were chosen
                // (SelectType 2 or SitePageType 2), so the choice must hold at least as many
                // entries as there are selected rows. With 3 rows and 2 URLs, the confirm fails
                // before any row is touched.
                if (urls.Count < selectedItems.Count && ((result.Data.LinkType == 0 && result.Data.SelectType == 2) || (result.Data.LinkType == 1 && result.Data.SitePageType == 2))) {
                    return result.Fail("Not enough links selected");
                }
                // In single modes every row gets urls[0], so 3 rows and one URL all share it. In
                // indexed modes, URLs beyond the number of rows are ignored. Only LinkType 0 or 1
                // writes a URL, though Verify runs for every row.
                for (int i = 0; i < selectedItems.Count; i++) {
                    if (result.Data.LinkType == 0) {
                        if (result.Data.SelectType == 2) {
                            selectedItems[i].url = urls[i];
                            foreach (BatchAddRuleIdeaGridItem idea in selectedItems[i].IdeaGridItems) {
                                idea.IdeaContent.Url = urls[i];
                            }
                        }
                        else if (result.Data.SelectType == 1) {
                            selectedItems[i].url = urls[0];
                            foreach (BatchAddRuleIdeaGridItem idea in selectedItems[i].IdeaGridItems) {
                                idea.IdeaContent.Url = urls[0];
                            }
                        }
                    }
                    else if (result.Data.LinkType == 1) {
                        if (result.Data.SitePageType == 1) {
                            selectedItems[i].url = urls[0];
                            foreach (BatchAddRuleIdeaGridItem idea in selectedItems[i].IdeaGridItems) {
                                idea.IdeaContent.Url = urls[0];
                            }
                        }
                        else if (result.Data.SitePageType == 2) {
                            selectedItems[i].url = urls[i];
                            foreach (BatchAddRuleIdeaGridItem idea in selectedItems[i].IdeaGridItems) {
                                idea.IdeaContent.Url = urls[i];
                            }
                        }
                    }
                    selectedItems[i].Verify(selectedItems[i].Plan.Subject.Value, selectedItems[i].Group.Bidtype.Value);
                }
                return result;
            }
        }

        /// <summary>
        /// Copies one monitor URL onto every selected row and re-verifies each.
        /// </summary>
        private sealed class MonitorUrlEditHandler {
            public List<MFastAdd> aSelectedItems;
            public ModuleName win;

            internal IResult OnConfirm(UserControlPopup.ButtonType a, UserControlPopup data) {
                Result<string> result = win.Result;
                for (int i = 0; i < aSelectedItems.Count; i++) {
                    aSelectedItems[i].monitorurl = result.Data;
                    // For e-commerce store rows the URL goes into the group's Ocpc settings, so
                    // Ocpc must exist there. For other subjects it goes into the material of each
                    // entry in the row's Idea collection, not IdeaGridItems.
                    if (aSelectedItems[i].Subject == ESubject.Ecommercestore) {
                        aSelectedItems[i].Group.Ocpc.MonitorURL = result.Data;
                    }
                    else {
                        foreach (IdeaEdit idea in aSelectedItems[i].Idea) {
                            idea.Material.MonitorUrl = result.Data;
                        }
                    }
                    aSelectedItems[i].Verify(aSelectedItems[i].Plan.Subject.Value, aSelectedItems[i].Group.Bidtype.Value);
                }
                return result;
            }
        }

        private sealed class NaUrlEditHandler {
            public List<MFastAdd> aSelectedItems;
            public ModuleName win;

            /// <summary>
            /// Same value for every selected row; only the row's naurl field changes before Verify.
            /// </summary>
            internal IResult OnConfirm(UserControlPopup.ButtonType a, UserControlPopup data) {
                Result<string> result = win.Result;
                for (int i = 0; i < aSelectedItems.Count; i++) {
                    aSelectedItems[i].naurl = result.Data;
                    aSelectedItems[i].Verify(aSelectedItems[i].Plan.Subject.Value, aSelectedItems[i].Group.Bidtype.Value);
                }
                return result;
            }
        }

        private sealed class ExposureUrlEditHandler {
            public List<MFastAdd> aSelectedItems;
            public ModuleName win;

            /// <summary>
            /// Same value for every selected row; only the row's exposureurl field changes before
            /// Verify.
            /// </summary>
            internal IResult OnConfirm(UserControlPopup.ButtonType a, UserControlPopup data) {
                Result<string> result = win.Result;
                for (int i = 0; i < aSelectedItems.Count; i++) {
                    aSelectedItems[i].exposureurl = result.Data;
                    aSelectedItems[i].Verify(aSelectedItems[i].Plan.Subject.Value, aSelectedItems[i].Group.Bidtype.Value);
                }
                return result;
            }
        }

        private sealed class ImportHandler {
            public List<MFastAdd> _datas;
            public FastAdd owner;

            /// <summary>
            /// Rows are added only when the import returns a non-empty list. The import button is
            /// still re-enabled, and the grid and counts are refreshed, when nothing was read.
            /// </summary>
            internal void Run() {
                _datas = Common.ExportHelper.Import(owner.ImportFilePath);
                if (_datas != null && _datas.Count > 0) {
                    owner.AddImportedRows(_datas);
                }
                owner.SetImportEnabled(true);
                owner.DataGrid_Import.ToRefreshData();
                owner.UpdateCounts();
            }
        }

        private sealed class AccountMatcher {
            public long _AccountId;

            /// <summary>
            /// Predicate for finding the SelectedIndex entry whose accId equals the captured
            /// account id.
            /// </summary>
            internal bool Matches(SelectedIndex<long> p) {
                return p.accId == _AccountId;
            }
        }

        private sealed class IdeaNameMatcher {
            public IdeaEdit ideaBfEdit;

            /// <summary>
            /// Matches by idea name alone, so different ideas with the same name are treated as
            /// equal.
            /// </summary>
            internal bool Matches(IdeaEdit p) {
                return p.IdeaName == ideaBfEdit.IdeaName;
            }
        }

        private sealed class LoadingIndicatorUpdater {
            public FastAdd owner;
            public bool isLoading;

            /// <summary>
            /// Collapsed, not Hidden, so the icon also gives up its layout space while nothing is
            /// publishing.
            /// </summary>
            internal void Apply() {
                owner.JwImageAwesome_Publish_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private sealed class ImportButtonUpdater {
            public FastAdd owner;
            public bool aIsEnabled;

            /// <summary>
            /// Sets the import button from the captured flag; ImportHandler uses the owner's
            /// SetImportEnabled(true) to turn it back on after an import.
            /// </summary>
            internal void Apply() {
                owner.JwButton_Import.IsEnabled = aIsEnabled;
            }
        }

        private sealed class UlinkEditHandler {
            public List<MFastAdd> aSelectedItems;
            public ModuleName win;

            /// <summary>
            /// Unlike the other URL handlers, this one does not call Verify on the rows after
            /// writing ulink.
            /// </summary>
            internal IResult OnConfirm(UserControlPopup.ButtonType a, UserControlPopup data) {
                Result<string> result = win.Result;
                for (int i = 0; i < aSelectedItems.Count; i++) {
                    aSelectedItems[i].ulink = result.Data;
                }
                return result;
            }
        }

        private sealed class UlinkSchemeEditHandler {
            public List<MFastAdd> aSelectedItems;
            public ModuleName win;

            /// <summary>
            /// Writes the same scheme to every selected row; as with ulink, the rows are not
            /// re-verified.
            /// </summary>
            internal IResult OnConfirm(UserControlPopup.ButtonType a, UserControlPopup data) {
                Result<string> result = win.Result;
                for (int i = 0; i < aSelectedItems.Count; i++) {
                    aSelectedItems[i].ulinkscheme = result.Data;
                }
                return result;
            }
        }

        private sealed class TemplateLoader {
            public FastAdd owner;
            public DataTemplate dataTemplate;

            /// <summary>
            /// Each loader reads the cell template of a DataGridTemplateColumn stored in the
            /// owner's resources under the key templateColumnN. A missing key, or a resource of
            /// another type, makes the "as" cast yield null and then throws NullReferenceException
            /// on CellTemplate.
            /// </summary>
            internal void LoadFirst() {
                dataTemplate = (owner.Resources["templateColumn1"] as DataGridTemplateColumn).CellTemplate;
            }
            internal void LoadSecond() {
                dataTemplate = (owner.Resources["templateColumn2"] as DataGridTemplateColumn).CellTemplate;
            }
            internal void LoadThird() {
                dataTemplate = (owner.Resources["templateColumn3"] as DataGridTemplateColumn).CellTemplate;
            }
            internal void LoadFourth() {
                dataTemplate = (owner.Resources["templateColumn4"] as DataGridTemplateColumn).CellTemplate;
            }
        }

        private sealed partial class PlatformCounter {
            /// <summary>
            /// Holds the owner, the grid items to tally, and four counters named web, adnroid, ios
            /// and shop.
            /// </summary>
            public FastAdd owner;
            public IEnumerable<IJwDataGridItem> data;
            public int web;
            public int adnroid;
            public int ios;
            public int shop;
        }
    }
}
