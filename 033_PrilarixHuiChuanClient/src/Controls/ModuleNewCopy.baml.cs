/*
 * Implements the per-cell edit handlers of an ad-copy popup. Each handler takes one
 * NewCopyDataItem row, opens a modal editor seeded with the row's IdeaEdit or KeywordEdit, and on
 * confirmation writes the result into TargetValue.Value of every CopyRows entry with the same
 * MaterialId. When the editor's all-set checkbox is ticked, the change is also pushed to every
 * idea group (for idea fields) or every keyword group (for keyword fields). Most handlers change
 * the existing IdeaEdit or KeywordEdit object in place and then assign that same object to the
 * matching rows. Apart from early exits for rows holding no KeywordEdit, each handler calls
 * EnableSubmit before returning the row's TargetValue.
 */
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Common;
using Prilarix.Common;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Runtime.CompilerServices;
using Logger = QuaveNor.Logger;

namespace Prilarix.HuiChuan.Client.Controls {
    /// <summary>
    /// ModuleNewCopy.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// Opens a text editor for one ad field (title, description, display URL or landing URL)
        /// and writes the entered text to every row in CopyRows that shares this row's
        /// MaterialId. It always returns the row's own TargetValue, whether the dialog was
        /// confirmed or cancelled.
        /// </summary>
        INewCopyValue FilterIdea(NewCopyDataItem dataItem)
        {
            // Collected before the dialog opens; it includes dataItem itself whenever dataItem is
            // one of CopyRows, since it matches its own MaterialId.
            IEnumerable<NewCopyDataItem> updateds = CopyRows.FindAll(dgc => dgc.TargetValue.MaterialId == dataItem.TargetValue.MaterialId);
            var idea = dataItem.TargetValue.Value as IdeaEdit;
            // These defaults stay in force for any field the switch does not match: empty text and
            // title, length 1 to 1024, and allow false.
            string data = "";
            string title = "";
            int minLength = 1;
            int maxLength = 1024;
            bool allow = false;
            switch (dataItem.Filed)
            {
                case ENewCopyField.SEMIdea:
                    title="创意";
                    minLength = 16;
                    // Integer division, so the maximum length for this field is 70.
                    maxLength = (560 / 8);
                    data = idea.Content.Title;
                    allow = true;
                    break;
                case ENewCopyField.Desc:
                    title = "描述";
                    minLength = 16;
                    maxLength = 136;
                    data = idea.Content.Desctext;
                    allow = true;
                    break;
                // Both URL fields keep the default length range of 1 to 1024.
                case ENewCopyField.ShowUrl:
                    title = "展示Url";
                    data = idea.Content.ShowUrl;
                    allow = true;
                    break;
                case ENewCopyField.SEMIdeaTargetUrl:
                    title = "访问Url";
                    data = idea.Content.TargetUrl;
                    allow = true;
                    break;
                // Other fields keep the defaults; the private overload then changes nothing, so
                // confirming only reassigns the unchanged idea to the rows.
                default:
                    break;
            }
            ModuleName editor = new ModuleName();
            // The fourth argument receives allow, which is true for the four handled fields and
            // false otherwise.
            editor.SetTipName( string.Format( @"变更[{0}]", title),maxLength,false, allow, @"允许的输入字符:A-Z、a-z、0-9、中文");
            editor.MinLength(minLength);
            editor.SetValue(data);
            
            // Only a true result counts as confirmation; false or null leaves every row untouched,
            // though EnableSubmit still runs below.
            if (ShellWindow.PopupShowDialog( $"变更[{title}]",editor, Window.GetWindow(this)) == true)
            {
                var result = editor.GetValue();
                // The overload edits idea in place and returns that same instance, so newidea is
                // the object dataItem already holds.
                var newidea = FilterIdea(dataItem.Filed, idea, result.Data);

                foreach (var item in updateds)
                {
                    item.TargetValue.Value = newidea;
                }
                // Ticking all-set extends the edit to every idea group, not just this MaterialId.
                // The field changed is still dataItem.Filed, so editing the description with the
                // box ticked sets Desctext on every idea row's IdeaEdit.
                if (editor.JwCheckBox_AllSet.IsChecked == true)
                {
                    // Idea rows serve only to find each group's MaterialId; the assignment below
                    // then covers every row in that group, whatever its field.
                    var data2 = CopyRows.FindAll(dgc => dgc.Filed == ENewCopyField.SEMIdea);
                    foreach (var d in data2)
                    {
                        var newIdeaId = d.TargetValue.MaterialId;
                        var e = d.TargetValue.Value as IdeaEdit;
                        var e1 = CopyRows.FindAll(dgc => dgc.TargetValue.MaterialId == newIdeaId);
                        foreach (var item2 in e1)
                        {
                            // This runs once per row of the group on the same e, so every call
                            // after the first writes the same text again.
                            var newidea2 = FilterIdea(dataItem.Filed, e, result.Data);
                            item2.TargetValue.Value = newidea2;
                        }
                    }
                }
            }
            EnableSubmit();
            return dataItem.TargetValue;
        }

        /// <summary>
        /// Opens the show-mode editor for an idea row and copies the chosen ShowMode onto the
        /// IdeaEdit shared by rows with this MaterialId, and onto every idea group when all-set is
        /// ticked. Exceptions are logged rather than propagated.
        /// </summary>
        INewCopyValue SetViewer(NewCopyDataItem dataItem)
        {
            try
            {
                IEnumerable<NewCopyDataItem> updateds = CopyRows.FindAll(dgc => dgc.TargetValue.MaterialId == dataItem.TargetValue.MaterialId);

                int outData = 0;
                var idea = dataItem.TargetValue.Value as IdeaEdit;
                SEMIdeaShowModeEditor editor = new SEMIdeaShowModeEditor();
                editor.SetValue(idea);
                if (ShellWindow.PopupShowDialog("变更[创意展示]", editor, Window.GetWindow(this)) == true)
                {
                    var result = new IdeaEdit();
                    // newidea refers to the original idea, so setting ShowMode changes the object
                    // every matching row already holds.
                    var newidea = idea;
                    // If the editor returns no ShowMode, .Value throws before any row is touched,
                    // and the catch below logs it.
                    outData = editor.Result.Data.ShowMode.Value;
                    newidea.ShowMode = outData;

                    foreach (var item in updateds)
                    {
                        item.TargetValue.Value = newidea;
                    }
                    if (editor.JwCheckBox_AllSet.IsChecked == true)
                    {
                        var data2 = CopyRows.FindAll(dgc => dgc.Filed == ENewCopyField.SEMIdea);
                        foreach (var d in data2)
                        {
                            var newIdeaId = d.TargetValue.MaterialId;
                            var e = d.TargetValue.Value as IdeaEdit;
                            var e1 = CopyRows.FindAll(dgc => dgc.TargetValue.MaterialId == newIdeaId);
                            foreach (var item2 in e1)
                            {
                                // e itself is changed; the ShowMode assignment simply repeats for
                                // each row of its group.
                                var newidea2 = e;
                                newidea2.ShowMode = outData;
                                item2.TargetValue.Value = newidea2;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("变更创意展示模式", ex);
            }

            // Reached both after a successful or cancelled edit and after a logged exception.
            EnableSubmit();
            return dataItem.TargetValue;
        }

        /// <summary>
        /// Writes data into the Content property selected by the field argument and returns the
        /// instance it was given, not a copy. For example, ENewCopyField.Desc sets
        /// Content.Desctext. Fields other than the four listed leave the idea unchanged.
        /// </summary>
        private IdeaEdit FilterIdea(ENewCopyField defaultText, IdeaEdit idea, string data)
        {
            IdeaEdit newidea = new IdeaEdit();
            newidea = idea;
            switch (defaultText)
            {
                case ENewCopyField.SEMIdea:
                    newidea.Content.Title = data;
                    break;
                case ENewCopyField.Desc:
                    newidea.Content.Desctext = data;
                    break;
                case ENewCopyField.ShowUrl:
                    newidea.Content.ShowUrl = data;
                    break;
                case ENewCopyField.SEMIdeaTargetUrl:
                    newidea.Content.TargetUrl = data;
                    break;
                default:
                    break;
            }
            return newidea;
        }

        /// <summary>
        /// Opens the full keyword editor for a keyword row and, on confirmation, assigns the
        /// editor's result to every row with the same MaterialId; there is no all-set branch here.
        /// </summary>
        INewCopyValue KeywordPhrase(NewCopyDataItem dataItem)
        {
            try
            {
                IEnumerable<NewCopyDataItem> updateds = CopyRows.FindAll(dgc => dgc.TargetValue.MaterialId == dataItem.TargetValue.MaterialId);
                var keyword = dataItem.TargetValue.Value as KeywordEdit;
                // A row without a KeywordEdit returns at once, before any dialog opens and without
                // calling EnableSubmit.
                if (keyword == null)
                {
                    return dataItem.TargetValue;
                }
                KeywordEditor editor = new KeywordEditor(TargetAccount, null);
                editor.SetValue(keyword);
                if (ShellWindow.PopupShowDialog("变更关键词", editor, Window.GetWindow(this)) == true)
                {
                    var newKeyword = new KeywordEdit();
                    // Unlike the other keyword handlers, the rows receive the editor's Result.Data
                    // object rather than the original keyword changed in place.
                    newKeyword = editor.Result.Data;
                    foreach (var item in updateds)
                    {
                        item.TargetValue.Value = newKeyword;
                    }
                }

                EnableSubmit();

                return dataItem.TargetValue;
            }
            catch (Exception ex)
            {
                // After logging, control falls through to the EnableSubmit call below the catch.
                Logger.Error("变更关键词", ex);
            }

            EnableSubmit();

            return dataItem.TargetValue;
        }

        /// <summary>
        /// Edits only the keyword text through the plain text editor, limited to 100 characters by
        /// SetTipName. It writes the text into the existing KeywordEdit and, with all-set ticked,
        /// puts the same text into every keyword group.
        /// </summary>
        INewCopyValue KeywordPhrase2(NewCopyDataItem dataItem)
        {
            try
            {
                IEnumerable<NewCopyDataItem> updateds = CopyRows.FindAll(dgc => dgc.TargetValue.MaterialId == dataItem.TargetValue.MaterialId);
                var keyword = dataItem.TargetValue.Value as KeywordEdit;
                if (keyword == null)
                {
                    return dataItem.TargetValue;
                }
                ModuleName editor = new ModuleName();
                editor.SetValue(keyword.Keyword);
                editor.SetTipName(@"变更关键词", 100, false, true, @"变更关键词");
                if (ShellWindow.PopupShowDialog("变更关键词", editor, Window.GetWindow(this)) == true)
                {
                    var data = editor.GetValue().Data;
                    var newKeyword = new KeywordEdit();
                    // newKeyword is the original keyword object, so the new text is visible
                    // through every row that already shares it.
                    newKeyword = keyword;
                    newKeyword.Keyword = data;
                    foreach (var item in updateds)
                    {
                        item.TargetValue.Value = newKeyword;
                    }

                    if (editor.JwCheckBox_AllSet.IsChecked == true)
                    {
                        // Keyword rows serve only to find each group's MaterialId; every row in
                        // that group is then given k carrying the new text.
                        var data2 = CopyRows.FindAll(dgc => dgc.Filed == ENewCopyField.Keyword);
                        foreach (var d in data2)
                        {
                            var keywordid = d.TargetValue.MaterialId;
                            var k = d.TargetValue.Value as KeywordEdit;
                            var k1 = CopyRows.FindAll(dgc => dgc.TargetValue.MaterialId == keywordid);
                            foreach (var item2 in k1)
                            {
                                var newKeyword2 = k;
                                newKeyword2.Keyword = data;
                                item2.TargetValue.Value = newKeyword2;
                            }
                        }
                    }

                }

                EnableSubmit();

                return dataItem.TargetValue;
            }
            catch (Exception ex)
            {
                // Any exception, including one raised partway through the all-set loop, is logged
                // here; groups updated before it keep their new values.
                Logger.Error("变更关键词", ex);
            }

            EnableSubmit();

            return dataItem.TargetValue;
        }

        /// <summary>
        /// Same flow as the keyword-text handler, but the entered text replaces DestinationUrl on
        /// the shared KeywordEdit, and all-set applies it to every keyword group.
        /// </summary>
        INewCopyValue KeywordDestinationUrl(NewCopyDataItem dataItem)
        {
            try
            {
                IEnumerable<NewCopyDataItem> updateds = CopyRows.FindAll(dgc => dgc.TargetValue.MaterialId == dataItem.TargetValue.MaterialId);
                var keyword = dataItem.TargetValue.Value as KeywordEdit;
                if (keyword == null)
                {
                    return dataItem.TargetValue;
                }
                ModuleName editor = new ModuleName();
                editor.SetValue(keyword.DestinationUrl);
                editor.SetTipName(@"变更URL", 100, false, true, @"变更关键词");
                if (ShellWindow.PopupShowDialog("变更URL", editor, Window.GetWindow(this)) == true)
                {
                    var data = editor.GetValue().Data;
                    var newKeyword = new KeywordEdit();
                    newKeyword = keyword;
                    // Only DestinationUrl changes; the other keyword properties on the shared
                    // object stay as they were.
                    newKeyword.DestinationUrl = data;
                    foreach (var item in updateds)
                    {
                        item.TargetValue.Value = newKeyword;
                    }
                    if (editor.JwCheckBox_AllSet.IsChecked == true)
                    {
                        // Each keyword row's MaterialId selects a group, and all rows of that
                        // group receive its KeywordEdit with the new URL.
                        var data2 = CopyRows.FindAll(dgc => dgc.Filed == ENewCopyField.Keyword);
                        foreach (var d in data2)
                        {
                            var keywordid = d.TargetValue.MaterialId;
                            var k = d.TargetValue.Value as KeywordEdit;
                            var k1 = CopyRows.FindAll(dgc => dgc.TargetValue.MaterialId == keywordid);
                            foreach (var item2 in k1)
                            {
                                var newKeyword2 = k;
                                newKeyword2.DestinationUrl = data;
                                item2.TargetValue.Value = newKeyword2;
                            }
                        }
                    }
                }

                EnableSubmit();

                return dataItem.TargetValue;
            }
            catch (Exception ex)
            {
                // Logged failures still reach EnableSubmit after the catch, and rows changed
                // before the exception are not rolled back.
                Logger.Error("变更关键词", ex);
            }

            EnableSubmit();

            return dataItem.TargetValue;
        }

        /// <summary>
        /// Opens the bid editor, copies the chosen Price onto the row's KeywordEdit for its
        /// MaterialId group and, with all-set ticked, onto every keyword group.
        /// </summary>
        INewCopyValue KeywordPrice(NewCopyDataItem dataItem)
        {
            try
            {
                IEnumerable<NewCopyDataItem> updateds = CopyRows.FindAll(dgc => dgc.TargetValue.MaterialId == dataItem.TargetValue.MaterialId);
                // The initial 0 is never written to a row; outdata is read only after it has been
                // set from the editor's result.
                double? outdata = 0d;
                var keyword = dataItem.TargetValue.Value as KeywordEdit;
                KeywordPriceEditor editor = new KeywordPriceEditor();
                editor.SetValue(keyword);
                if (ShellWindow.PopupShowDialog("变更关键词出价", editor, Window.GetWindow(this)) == true)
                {
                    var newKeyword = new KeywordEdit();
                    newKeyword = keyword;
                    // Price is carried as a nullable double, so a null from the editor is copied
                    // to the rows as is rather than throwing.
                    outdata = editor.Result.Data.Price;
                    newKeyword.Price = outdata;
                    foreach (var item in updateds)
                    {
                        item.TargetValue.Value = newKeyword;
                    }

                    if (editor.JwCheckBox_AllSet.IsChecked == true)
                    {
                        // Every keyword group receives the same Price, so one confirmed dialog can
                        // reset bids across all copied keywords.
                        var data = CopyRows.FindAll(dgc => dgc.Filed == ENewCopyField.Keyword);
                        foreach (var d in data)
                        {
                            var keywordid = d.TargetValue.MaterialId;
                            var k = d.TargetValue.Value as KeywordEdit;
                            var k1 = CopyRows.FindAll(dgc => dgc.TargetValue.MaterialId == keywordid);
                            foreach (var item2 in k1)
                            {
                                var newKeyword2 = k;
                                newKeyword2.Price = outdata;
                                item2.TargetValue.Value = newKeyword2;
                            }
                        }
                    }
                }

                EnableSubmit();

                return dataItem.TargetValue;
            }
            catch (Exception ex)
            {
                Logger.Error("变更关键词", ex);
            }

            EnableSubmit();
            return dataItem.TargetValue;
        }

        /// <summary>
        /// Opens the match-type editor and copies the chosen match type onto the row's KeywordEdit
        /// group and, with all-set ticked, onto every keyword group.
        /// </summary>
        INewCopyValue KeywordMatchType(NewCopyDataItem dataItem)
        {
            try
            {
                IEnumerable<NewCopyDataItem> updateds = CopyRows.FindAll(dgc => dgc.TargetValue.MaterialId == dataItem.TargetValue.MaterialId);
                int outdata = 0;
                var keyword = dataItem.TargetValue.Value as KeywordEdit;
                KeywordMatchTypeEditor editor = new KeywordMatchTypeEditor();
                editor.SetValue(keyword);
                if (ShellWindow.PopupShowDialog("变更关键词匹配模式", editor, Window.GetWindow(this)) == true)
                {
                    var newKeyword = new KeywordEdit();
                    newKeyword = keyword;
                    // If the editor returns no MatchType, .Value throws before any row changes,
                    // and the catch below logs it.
                    outdata = editor.Result.Data.MatchType.Value;
                    newKeyword.MatchType = outdata;
                    foreach (var item in updateds)
                    {
                        item.TargetValue.Value = newKeyword;
                    }
                    if (editor.JwCheckBox_AllSet.IsChecked == true)
                    {
                        // As in the other keyword handlers, keyword rows only supply group ids;
                        // all rows in each group get the updated KeywordEdit.
                        var data = CopyRows.FindAll(dgc => dgc.Filed == ENewCopyField.Keyword);
                        foreach (var d in data)
                        {
                            var keywordid = d.TargetValue.MaterialId;
                            var k = d.TargetValue.Value as KeywordEdit;
                            var k1 = CopyRows.FindAll(dgc => dgc.TargetValue.MaterialId == keywordid);
                            foreach (var item2 in k1)
                            {
                                var newKeyword2 = k;
                                newKeyword2.MatchType = outdata;
                                item2.TargetValue.Value = newKeyword2;
                            }
                        }
                    }
                }

                EnableSubmit();

                return dataItem.TargetValue;
            }
            catch (Exception ex)
            {
                Logger.Error("变更关键词", ex);
            }

            // Reached after a logged exception, so the submit state is refreshed on the failure
            // path too.
            EnableSubmit();
            return dataItem.TargetValue;
        }
    }
}
