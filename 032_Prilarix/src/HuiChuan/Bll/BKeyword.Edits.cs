using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Prilarix.HuiChuan.Bll
{
    // Moved from BKeyword.WordEdits.cs (out): the per-row word edits BKeyword.EditWorkers's workers call. Mended: the keyword and link
    // cells are read with (string) where the rows were read "as string" (a DataReaderValue is a struct, never a string).
    public partial class BKeyword
    {
        /// <summary>
        /// Builds the column updates for one row and rewrites its local status JSON for every
        /// column it changes. Returns false when no column changed or when any step throws, and in
        /// both cases the caller skips the row.
        /// </summary>
        static bool ApplyCommonEdit (long aSourceAccount, string aSource, DataReaderItem pRow, WordCommonEditModel model,ref ParameterArray setArray)
        {
            bool result = true;
            try {
                List<LocalStatusModel> localStatusModel = MyJson.Deserialize<List<LocalStatusModel>> (aSource);
                bool edit = false;

                for (int i = 0; i < model.Columns.Count; i++) {
                    // The column name is lowered before matching, so the looked-up message text
                    // must itself be lowercase for a case to match.
                    switch (model.Columns [i].Name.ToLower()) {

                        case string key when key == StringResources.StringLookup.GetMessage(4524):
                        // Keyword edits apply only to rows whose editor tag is 1, unless the model
                        // asks for a backup.
                        if (1 != (int)pRow[KeywordEditor.EditorTag] && model.NeedBackup==false)
                            break;

                        // With skip-null on, an empty keyword is left empty rather than filled
                        // with the common string.
                        if (model.IsSkipNull && string.IsNullOrEmpty ((string)pRow [KeywordEditor.Keyword])) {
                            break;
                        }
                        var result1 = WordEditHelper.WordEditCommon((string)pRow[KeywordEditor.Keyword], model.CommonString);
                        if (result1.Result == false) {
                            break;
                        }
                        // Keyword, Repeat and length are written together so the stored duplicate
                        // tag and length always match the new text.
                        setArray.Add (KeywordEditor.Keyword, model.CommonString);
                        setArray.Add (KeywordEditor.Repeat, BTag.ComputeRepeatTag (model.CommonString));
                            setArray.Add(KeywordEditor.KeywordLength, BTag.GetLength (model.CommonString));
                            // The validation result for the new value replaces this column's entry
                            // in the local status list, and the list is written back once after
                            // the loop.
                            localStatusModel = ValidCommon.GetLocalStatusModel (
                            KeywordValid.ValidColumn (
                                KeywordEditor.Keyword,
                                model.CommonString 
                                ),
                            localStatusModel,
                            KeywordEditor.Keyword.Name
                            );

                        // The result variable is never changed from true, so any column that
                        // reaches this line marks the row as edited.
                        edit |= result;

                        break;
                    case string key when key == StringResources.StringLookup.GetMessage(4556):
                        if (model.IsSkipNull && string.IsNullOrEmpty ((string)pRow [KeywordEditor.DestinationUrl])) {
                            break;
                        }
                        var result2 = WordEditHelper.WordEditCommonHttp((string)pRow[KeywordEditor.DestinationUrl], model.CommonString);
                        if (result2.Result == false)
                            continue;

                        setArray.Add (KeywordEditor.DestinationUrl, model.CommonString);

                        localStatusModel = ValidCommon.GetLocalStatusModel (
                            KeywordValid.ValidColumn (
                                KeywordEditor.DestinationUrl,
                                 model.CommonString,
                                aSourceAccount
                                ),
                            localStatusModel,
                            KeywordEditor.DestinationUrl.Name
                            );
                        edit |= result;

                        break;

                    }
                }

                // Returning before serialising keeps the local status column untouched on rows
                // with no change.
                if (!edit)
                    return edit;

                aSource = MyJson.SerializeObject (localStatusModel);
                setArray.Add (KeywordEditor.LocalStatus, aSource);

                return edit;
            }
            catch (Exception err) {
                AppLogger.Logger.Error (StringResources.StringLookup.GetMessage (125590), err);

                return false;
            }
        }

        /// <summary>
        /// Blanks the chosen columns. Columns that are already empty are left out, so a row whose
        /// chosen columns are all empty gives false and is not updated.
        /// </summary>
        static bool ApplyDeleteEdit (string aSource, DataReaderItem pRow, WordDeleteEditModel model,ref ParameterArray setArray)
        {
            try {
                List<LocalStatusModel> localStatusModel = MyJson.Deserialize<List<LocalStatusModel>> (aSource);
                bool edit = false;

                for (int i = 0; i < model.Columns.Count; i++) {
                    switch (model.Columns [i].Name.ToLower())
                    {

                        case string key when key == StringResources.StringLookup.GetMessage(4524):
                        if (1 != (int)pRow [KeywordEditor.EditorTag] && model.NeedBackup==false)
                            break;
                        // Unlike the set edit, the empty check here does not depend on skip-null,
                        // because clearing an empty value would change nothing.
                        if (string.IsNullOrEmpty ((string)pRow [KeywordEditor.Keyword])) {
                            break;
                        }

                        setArray.Add (KeywordEditor.Keyword, "");
                        // The Repeat tag and length are computed from the empty string, so a
                        // blanked keyword carries the same tag and length values as any other
                        // empty keyword.
                        setArray.Add (KeywordEditor.Repeat, BTag.ComputeRepeatTag (""));
                            setArray.Add(KeywordEditor.KeywordLength, BTag.GetLength (""));
                            localStatusModel = ValidCommon.GetLocalStatusModel (
                            KeywordValid.ValidColumn (
                                KeywordEditor.Keyword,
                                ""
                                ),
                            localStatusModel,
                            KeywordEditor.Keyword.Name
                            );

                        edit |= true;

                        break;
                    case string key when key == StringResources.StringLookup.GetMessage(4556):
                        if (string.IsNullOrEmpty ((string)pRow [KeywordEditor.DestinationUrl])) {
                            break;
                        }

                        setArray.Add (KeywordEditor.DestinationUrl, "");

                        localStatusModel = ValidCommon.GetLocalStatusModel (
                            KeywordValid.ValidColumn (
                                KeywordEditor.DestinationUrl,
                                ""
                                ),
                            localStatusModel,
                            KeywordEditor.DestinationUrl.Name
                            );

                        edit |= true;

                        break;
                    }
                }

                if (!edit)
                    return edit;

                aSource = MyJson.SerializeObject (localStatusModel);
                setArray.Add (KeywordEditor.LocalStatus, aSource);

                return edit;
            }
            catch (Exception err) {
                AppLogger.Logger.Error (StringResources.StringLookup.GetMessage (125590), err);

                return false;
            }
        }

        /// <summary>
        /// A column changes only when the replace helper reports a result; rows with no match give
        /// false and are skipped by the caller.
        /// </summary>
        static bool ApplyReplaceEdit (long aSourceAccount, string aSource, DataReaderItem pRow, WordReplaceEditModel model, Regex mRegex,ref ParameterArray setArray)
        {
            bool result = true;
            try {

                List<LocalStatusModel> localStatusModel = MyJson.Deserialize<List<LocalStatusModel>> (aSource);
                bool edit = false;

                for (int i = 0; i < model.Columns.Count; i++) {
                    switch (model.Columns [i].Name.ToLower()) {

                        case string key when key == StringResources.StringLookup.GetMessage(4524):
                        if (1 != (int)pRow [KeywordEditor.EditorTag] && model.NeedBackup==false)
                            break;
                        var r = WordEditHelper.WordEditReplace ((string)pRow [KeywordEditor.Keyword], model.ReplaceString, mRegex);
                        if (r.Result == false)
                            break;
                        setArray.Add (KeywordEditor.Keyword, r.NewValue);
                        setArray.Add (KeywordEditor.Repeat, BTag.ComputeRepeatTag (r.NewValue));
                            setArray.Add(KeywordEditor.KeywordLength, BTag.GetLength (r.NewValue));
                            localStatusModel = ValidCommon.GetLocalStatusModel (
                            KeywordValid.ValidColumn (
                                KeywordEditor.Keyword,
                                r.NewValue
                                ),
                            localStatusModel,
                            KeywordEditor.Keyword.Name
                            );

                        edit |= result;

                        break;
                    case string key when key == StringResources.StringLookup.GetMessage(4556):
                        // The link case passes the account to validation, as the keyword case does
                        // not, so link checks can depend on account settings.
                        var r2 = WordEditHelper.WordEditReplaceHttp ((string)pRow [KeywordEditor.DestinationUrl], model.ReplaceString, mRegex);
                        if (r2.Result == false)
                            break;
                        setArray.Add (KeywordEditor.DestinationUrl, r2.NewValue);

                        localStatusModel = ValidCommon.GetLocalStatusModel (
                            KeywordValid.ValidColumn (
                                KeywordEditor.DestinationUrl,
                                r2.NewValue,
                                aSourceAccount
                                ),
                            localStatusModel,
                            KeywordEditor.DestinationUrl.Name
                            );

                        edit |= result;
                        break;
                    }
                }

                if (!edit)
                    return edit;

                aSource = MyJson.SerializeObject (localStatusModel);
                setArray.Add (KeywordEditor.LocalStatus, aSource);

                return edit;
            }
            catch (Exception err) {
                AppLogger.Logger.Error (StringResources.StringLookup.GetMessage (125768), err);

                return false;
            }
        }

        /// <summary>
        /// Unlike the other edits, the validator and the local status entry are keyed by the
        /// model's own column and name, not fixed editor columns.
        /// </summary>
        static bool ApplyInsertEdit (long aSourceAccount,string aSource, DataReaderItem pRow, WordInsertEditModel model, ref ParameterArray setArray)
        {
            try {
              
                List<LocalStatusModel> localStatusModel = MyJson.Deserialize<List<LocalStatusModel>> (aSource);
                bool edit = false;

                for (int i = 0; i < model.Columns.Count; i++) {
                    var columnName = model.Columns[i].Name;
                    switch (columnName.ToLower()) {

                        case string key when key == StringResources.StringLookup.GetMessage(4524):
                        if (1 != (int)pRow [PlanEditor.EditorTag] && model.NeedBackup == false)
                            break;
                        // The emptiness test reads the row through the model's column rather than
                        // a fixed keyword column.
                        if (model.IsSkipNull && string.IsNullOrEmpty ((string)pRow [model.Columns [i]])) {
                            break;
                        }
                        var result1 = WordEditHelper.WordEditInsert ((string)pRow [KeywordEditor.Keyword], model.InsertString, model.Post);

                        if (!result1.Result) {
                                break;
                            }
                        setArray.Add (KeywordEditor.Keyword, result1.NewValue);
                        setArray.Add (KeywordEditor.Repeat, BTag.ComputeRepeatTag (result1.NewValue));
                            setArray.Add(KeywordEditor.KeywordLength, BTag.GetLength (result1.NewValue));

                            localStatusModel = ValidCommon.GetLocalStatusModel (
                            KeywordValid.ValidColumn (
                                model.Columns[i].Column,
                                result1.NewValue
                                ),
                            localStatusModel,
                            columnName
                            );

                        edit |= true;

                        break;
                    case string key when key == StringResources.StringLookup.GetMessage(4556):
                        if (model.IsSkipNull && string.IsNullOrEmpty ((string)pRow [model.Columns [i]])) {
                            break;
                        }

                        var r2 = WordEditHelper.WordEditInsertHttp ((string)pRow [KeywordEditor.DestinationUrl], model.InsertString, model.Post);
                        if (r2.Result == false)
                            break;
                        setArray.Add (KeywordEditor.DestinationUrl, r2.NewValue);

                        localStatusModel = ValidCommon.GetLocalStatusModel (
                            KeywordValid.ValidColumn (
                                model.Columns[i].Column,
                                r2.NewValue,
                                aSourceAccount
                                ),
                            localStatusModel,
                            columnName
                            );

                        edit |= true;
                        break;
                    }
                }

                if (!edit)
                    return edit;

                aSource = MyJson.SerializeObject (localStatusModel);
                setArray.Add (KeywordEditor.LocalStatus, aSource);

                return edit;
            }
            catch (Exception err) {
                AppLogger.Logger.Error (StringResources.StringLookup.GetMessage (125768), err);
                return false;
            }
        }
    }
}
