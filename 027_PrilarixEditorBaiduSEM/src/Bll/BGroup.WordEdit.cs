using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BGroup
    {
        // BGroup.WordContent's word edits take their select list under this name: GetColumn (BGroup.EditPrice), the
        // group's base columns followed by the edited ones.
        private static List<SqlColumn> _GetColumns(List<SqlColumn> aColumns) => GetColumn(aColumns);

        /// <summary>
        /// The insert step of BGroup.WordContent's WordEditInsert, written as its siblings (GroupEditor_ReplaceContent):
        /// for each edited column (group name, PC and mobile final URL) the text is inserted where the model
        /// says, the value and its check go into the parameters, and the local status is rewritten when
        /// any column changed. Returns whether any column changed; false on an exception, which is logged.
        /// </summary>
        private static bool GroupEditor_InsertContent(string _Value, DataReaderItem _DataReaderItem, WordInsertEditModel _WordInsertEditModel, ref ParameterArray _Parameters)
        {
            try
            {
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(_Value);
                bool _Success = false;
                for (int i = 0; i < _WordInsertEditModel.Columns.Count; i++)
                {
                    switch (_WordInsertEditModel.Columns[i].Name.ToLower())
                    {
                        case "groupname":
                            WordEditResult _GroupNameResult = WordEditHelper.WordEditInsert(_DataReaderItem[GroupEditor.GroupName] + "", _WordInsertEditModel.InsertString, _WordInsertEditModel.Post);
                            if (!_GroupNameResult.Result)
                                continue;
                            _Parameters.Add(GroupEditor.GroupName, _GroupNameResult.NewValue);
                            _Parameters.Add(GroupEditor.Repeat, BTag.CalculateHash(_GroupNameResult.NewValue));
                            localStatusModels = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(GroupEditor.GroupName, _GroupNameResult.NewValue, null, null, 0), localStatusModels, GroupEditor.GroupName.Name);
                            _Success = true;
                            break;
                        case "pcfinalurl":
                            WordEditResult _PcFinalUrlResult = WordEditHelper.WordEditInsertHttp(_DataReaderItem[GroupEditor.PcFinalUrl] + "", _WordInsertEditModel.InsertString, _WordInsertEditModel.Post);
                            if (!_PcFinalUrlResult.Result)
                                continue;
                            _Parameters.Add(GroupEditor.PcFinalUrl, _PcFinalUrlResult.NewValue);
                            localStatusModels = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(GroupEditor.PcFinalUrl, _PcFinalUrlResult.NewValue, null, null, 0), localStatusModels, GroupEditor.PcFinalUrl.Name);
                            _Success = true;
                            break;
                        case "mobilefinalurl":
                            WordEditResult _MobileFinalUrlResult = WordEditHelper.WordEditInsertHttp(_DataReaderItem[GroupEditor.MobileFinalUrl] + "", _WordInsertEditModel.InsertString, _WordInsertEditModel.Post);
                            if (!_MobileFinalUrlResult.Result)
                                continue;
                            _Parameters.Add(GroupEditor.MobileFinalUrl, _MobileFinalUrlResult.NewValue);
                            localStatusModels = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(GroupEditor.MobileFinalUrl, _MobileFinalUrlResult.NewValue, null, null, 0), localStatusModels, GroupEditor.MobileFinalUrl.Name);
                            _Success = true;
                            break;
                        default:
                            continue;
                    }
                }
                if (_Success)
                {
                    _Parameters.Add(GroupEditor.LocalStatus, MyJson.SerializeObject(localStatusModels, ""));
                }
                return _Success;
            }
            catch (Exception _Exception)
            {
                LogHelper.Error(MyResource.BGroup_EditorGroupName_推广组名批量插入异常信息_, _Exception);
                return false;
            }
        }
    }
}
