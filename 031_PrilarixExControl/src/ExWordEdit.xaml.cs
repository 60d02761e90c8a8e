/*
 * Shows a tabbed editor with four word-edit sub-editors (insert, replace, delete, common) and
 * converts between their controls and one WordEditModel. InitControl tags each tab with its edit
 * type, gives every sub-editor the same range list, and, when a saved model is passed, selects its
 * tab and refills that sub-editor's fields. GetDataModel then reads the selected tab's Tag to
 * decide which sub-editor to query. It depends on the Tag values assigned in InitControl, so
 * InitControl should run first.
 */
using System;
using System.Collections.Generic;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExWordEdit.xaml 的交互逻辑
    /// </summary>

    public partial class ExWordEdit
    {
        public ExWordEdit()
        {
            InitializeComponent();
        }

        #region Methods

        public void InitControl(List<JwComboBoxItem> aSource, Boolean aIsShow = false, Boolean aIsSkip = true, WordEditModel aModel = null)
        {
            // These Tag values are what GetDataModel casts back to EWordEditType, so each tab must
            // carry the type matching its sub-editor.
            InsertTab.Tag = EWordEditType.WordInsert;
            ReplaceTab.Tag = EWordEditType.WordReplace;
            DeleteTab.Tag = EWordEditType.WordDelete;
            CommonTab.Tag = EWordEditType.WordCommon;

            // Only the insert and common editors get aIsSkip; delete and replace are called
            // without it.
            MyWordInsert.InitControl(aSource, aIsShow, aIsSkip);
            MyWordCommon.InitControl(aSource, aIsShow, aIsSkip);
            MyWordDelete.InitControl(aSource, aIsShow);
            MyWordReplace.InitControl(aSource, aIsShow);


            if (aModel != null)
            {
                // For an enum, GetHashCode returns its underlying integer, so a member with value
                // 2 selects the third tab; the tab order must follow the enum's numeric order.
                tabControl.SelectedIndex = aModel.EWordEditType.GetHashCode();

                // Only the block matching the saved type runs; the other sub-editors keep the
                // state their own InitControl left.
                if (aModel.EWordEditType == EWordEditType.WordInsert)
                {
                    MyWordInsert.TextBox_Insert.Text = aModel.WordInsertEditModel.InsertString;

                    MyWordInsert.CheckBoxBackup.IsChecked = aModel.WordInsertEditModel.NeedBackup;

                    // A Post value outside Start, End and Both changes no radio button, so the
                    // current selection stays.
                    if (aModel.WordInsertEditModel.Post == EWordInsertPost.Start)
                    {
                        MyWordInsert.RadioButton_Start.IsChecked = true;
                    }
                    else if (aModel.WordInsertEditModel.Post == EWordInsertPost.End)
                    {
                        MyWordInsert.RadioButton_End.IsChecked = true;
                    }
                    else if (aModel.WordInsertEditModel.Post == EWordInsertPost.Both)
                    {
                        MyWordInsert.RadioButton_Both.IsChecked = true;
                    }

                    MyWordInsert.CheckBoxSkipNull.IsChecked = aModel.WordInsertEditModel.IsSkipNull;

                    // Restores the range choice from the saved key in the list passed as aSource.
                    MyWordInsert.ComboBox_Range_Insert.SetSelectedByKey(aModel.WordInsertEditModel.Key);
                }

                if (aModel.EWordEditType == EWordEditType.WordReplace)
                {
                    MyWordReplace.TextBox_Find_Replace.Text =
                        aModel.WordReplaceEditModel.FindString;
                    MyWordReplace.TextBox_Replace.Text = aModel.WordReplaceEditModel.ReplaceString;

                    // ROpt combines the two checkboxes; every branch sets both explicitly so no
                    // earlier check survives, e.g. MatchWord gives case unchecked and match-word
                    // checked.
                    if (aModel.WordReplaceEditModel.ROpt == EWordReplaceOpt.Both)
                    {
                        MyWordReplace.CheckBox_Case.IsChecked = true;
                        MyWordReplace.CheckBox_MatchWord.IsChecked = true;
                    }
                    else if (aModel.WordReplaceEditModel.ROpt == EWordReplaceOpt.Case)
                    {
                        MyWordReplace.CheckBox_Case.IsChecked = true;
                        MyWordReplace.CheckBox_MatchWord.IsChecked = false;
                    }
                    else if (aModel.WordReplaceEditModel.ROpt == EWordReplaceOpt.MatchWord)
                    {
                        MyWordReplace.CheckBox_MatchWord.IsChecked = true;
                        MyWordReplace.CheckBox_Case.IsChecked = false;
                    }
                    else
                    {
                        // Any other ROpt value clears both options.
                        MyWordReplace.CheckBox_Case.IsChecked = false;
                        MyWordReplace.CheckBox_MatchWord.IsChecked = false;
                    }

                    MyWordReplace.CheckBox_Backup.IsChecked = aModel.WordReplaceEditModel.NeedBackup;

                    MyWordReplace.ComboBox_Range_Replace.SetSelectedByKey(aModel.WordReplaceEditModel
                        .Key);
                }

                if (aModel.EWordEditType == EWordEditType.WordDelete)
                {
                    MyWordDelete.CheckBox_Backup_Delete.IsChecked =
                        aModel.WordDeleteEditModel.NeedBackup;
                    MyWordDelete.ComboBox_Range_Delete.SetSelectedByKey(aModel.WordDeleteEditModel.Key);
                }

                if (aModel.EWordEditType == EWordEditType.WordCommon)
                {
                    MyWordCommon.TextBox_Common.Text = aModel.WordCommonEditModel.CommonString;


                    MyWordCommon.CheckBox_Backup_Common.IsChecked =
                        aModel.WordCommonEditModel.NeedBackup;
                    MyWordCommon.CheckBox_SkipNull_Common.IsChecked = aModel.WordCommonEditModel.IsSkipNull;

                    MyWordCommon.ComboBox_Range_Common.SetSelectedByKey(aModel.WordCommonEditModel
                        .Key);
                }
            }
        }

        /// <summary>
        /// Builds a fresh model each call, so changing the returned object does not alter the
        /// controls.
        /// </summary>
        public WordEditModel GetDataModel()
        {
            var vm = new WordEditModel();

            // The selected tab must be a JwTabControlItem whose Tag holds an EWordEditType,
            // otherwise the cast fails.
            var selectedItem = (JwTabControlItem)tabControl.SelectedItem;
            vm.EWordEditType = (EWordEditType)selectedItem.Tag;

            // Only the sub-model for the selected type is filled; the others keep whatever the new
            // WordEditModel starts with.
            switch (vm.EWordEditType)
            {
                case EWordEditType.WordInsert:
                    vm.WordInsertEditModel = MyWordInsert.GetDataModel();
                    // The top-level IsSkipNull copies the sub-editor's flag, so callers can read
                    // it without knowing the edit type.
                    vm.IsSkipNull = vm.WordInsertEditModel.IsSkipNull;
                    break;
                case EWordEditType.WordCommon:
                    vm.WordCommonEditModel = MyWordCommon.GetDataModel();
                    vm.IsSkipNull = vm.WordCommonEditModel.IsSkipNull;
                    break;
                case EWordEditType.WordDelete:
                    vm.WordDeleteEditModel = MyWordDelete.GetDataModel();
                    // Delete and replace have no skip-null option here, so the flag is always
                    // false for them.
                    vm.IsSkipNull = false;
                    break;
                case EWordEditType.WordReplace:
                    vm.WordReplaceEditModel = MyWordReplace.GetDataModel();
                    vm.IsSkipNull = false;
                    break;
            }

            return vm;
        }

        #endregion
    }
}
