/*
 * Edits the properties of one or more selected idea rows from a single form. LoadData passes a
 * list of unique IDs to _GetInfoTimer, which calls _DoWork. _DoWork clears the form when the list
 * is empty, shows blank fields with a "multiple" watermark when several rows are selected, or
 * loads and fills the one row when a single row is selected. The text boxes commit on LostFocus
 * and the combo boxes on SelectionChanged. Each handler is gated by EditCheck and compared against
 * _SelectedModel, then DoSet writes the value to every selected row in parallel behind a progress
 * dialog. After a completed write, DoSet bolds the affected groups and plans and calls
 * RefreshGrid, so the host must assign GetExSelectedModel, GetSelectedCount and RefreshGrid before
 * any edit.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using LIFOTaskTimer = Prilarix.Editor.SogouSEM.Helper.LIFOTaskTimer;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// SEMIdeaEdit.xaml 的交互逻辑
    /// </summary>
    public partial class SEMIdeaEdit
    {
        /// <summary>
        /// Text used as the watermark of every text box and as the status label when more than one
        /// row is selected, in place of per-row values.
        /// </summary>
        readonly string _memberclient = "多个";
        /// <summary>
        /// 选中的行索引
        /// </summary>
        public Func<List<SelectedIndex<long>>> GetSelectedKey;
        /// <summary>
        /// Delegates supplied by the host grid: DoSet calls GetExSelectedModel for the rows to
        /// update, GetSelectedCount for the progress maximum and RefreshGrid after a completed
        /// write.
        /// </summary>
        public Func<GetExSelectedModel> GetExSelectedModel;
        public Func<ConcurrentDictionary<long,List<long>>> GetSelectedGroupIds;
        public Func<ConcurrentDictionary<long,List<long>>> GetSelectedPlanIds;
        public Func<int> GetSelectedCount;
        public Action RefreshGrid;
        /// <summary>
        /// 数据是否已填充完成，以防止发生数据对不上的情况
        /// </summary>
        bool _bisFill = false;
        /// <summary>
        /// 控件初始化完成后才允许编辑
        /// </summary>
        bool isCheck = false;
        /// <summary>
        /// Unique IDs of the rows currently loaded into the form. A single-row ID has the form
        /// "XID_Key", and EditCheck requires at least one entry.
        /// </summary>
        private List<string> SelectedUniqueID=new List<string>();
        /// <summary>
        /// Field values of the single loaded row, used to skip writes whose value equals the stored
        /// one. It is null when zero or several rows are loaded or the lookup found nothing.
        /// </summary>
        DataReaderItem? _SelectedModel;
        /// <summary>
        /// isCheck is set only after all handlers and combo data sources are wired, so EditCheck
        /// rejects edits until construction has finished.
        /// </summary>
        public SEMIdeaEdit()
        {
            InitializeComponent();
            base.MouseLeftButtonDown+=SEMIdeaEdit_MouseLeftButtonDown;
            TextBox_Title.LostFocus+=TextBox_Title_LostFocus;
            TextBox_Desc1.LostFocus+=TextBox_Desc1_LostFocus;
            TextBox_VisitUrl.LostFocus+=TextBox_VisitUrl_LostFocus;
            TextBox_ShowUrl.LostFocus+=TextBox_ShowUrl_LostFocus;
            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            ComboBox_Pause.SelectionChanged+=ComboBox_Pause_SelectionChanged;
            ComboBox_ShowModel.SetDataSource(CommonDataSource.GetShowModelDataSource());
            ComboBox_ShowModel.SelectionChanged+=ComboBox_ShowModel_SelectionChanged;
            // The timer is given _DoWork as its callback; each task queued by LoadData carries the
            // ID list as TaskParam[0].
            _GetInfoTimer=new LIFOTaskTimer(_DoWork);
            isCheck=true;
        }
        private void ComboBox_Pause_SelectionChanged(object sender,SelectionChangedEventArgs e)
        {
            try
            {
                // EditCheck rejects the change while a load is in progress (_bisFill is false),
                // before construction ends, or when nothing is selected.
                if (!EditCheck()) return;
                string bkeyString = ComboBox_Pause.GetSelectedKey();
                if (string.IsNullOrEmpty(bkeyString)) return;
                if (_SelectedModel.HasValue)
                {
                    // With one row loaded, choosing the key it already holds writes nothing. With
                    // several rows _SelectedModel is null, so any non-empty key is written to all
                    // of them.
                    if(bkeyString== (string)_SelectedModel.Value[HuiChuan.SEMIdeaEditor.Pause])return;
                }
                // DoSet applies the new key to every selected row, not only the one shown.
                DoSet(HuiChuan.SEMIdeaEditor.Pause,bkeyString);
            }
            catch (Exception ex)
            {

                MyLogger.FullLogger.Error("__uz(sd.cuLNy8qOY:25626)".__nz(),ex);
            }
        }
        private void ComboBox_ShowModel_SelectionChanged(object sender,SelectionChangedEventArgs e)
        {
            try
            {
                if (!EditCheck()) return;
                string bkeyString = ComboBox_ShowModel.GetSelectedKey();
                if (string.IsNullOrEmpty(bkeyString)) return;
                if (_SelectedModel.HasValue)
                {
                    // Same no-op check as Pause, against the stored ShowMode value.
                    if(bkeyString== (string)_SelectedModel.Value[HuiChuan.SEMIdeaEditor.ShowMode])return;
                }
                DoSet(HuiChuan.SEMIdeaEditor.ShowMode,bkeyString);
            }
            catch (Exception ex)
            {

                MyLogger.FullLogger.Error("__uz(sd.cuLNy8qOY:25626)".__nz(),ex);
            }
        }
        private void TextBox_Title_LostFocus(object sender,RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck()) return;
                string backString = TextBox_Title.Text;
                if (_SelectedModel.HasValue)
                {
                    // Leaving the box with the loaded row's text unchanged writes nothing.
                    if(backString.Equals((string)_SelectedModel.Value[HuiChuan.SEMIdeaEditor.Title]))return;
                }
                // With several rows the box starts empty behind the watermark, so empty text on
                // leave means no edit and is not written. With a single row, empty text is written
                // and clears the field.
                if (SelectedUniqueID is not null && SelectedUniqueID.Count>1)
                    if (string.IsNullOrEmpty(backString)) return;
                DoSet(HuiChuan.SEMIdeaEditor.Title,backString);
            }
            catch (Exception ex)
            {

                MyLogger.FullLogger.Error("__uz(sd.cuLNy8qOY:25413)".__nz(),ex);
            }
        }

        private void TextBox_Desc1_LostFocus(object sender,RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck()) return;
                string backString = TextBox_Desc1.Text;
                if (_SelectedModel.HasValue)
                {
                    // Unchanged description on a single row is not written back.
                    if(backString.Equals((string)_SelectedModel.Value[HuiChuan.SEMIdeaEditor.Desctext]))return;
                }
                if (SelectedUniqueID is not null && SelectedUniqueID.Count>1)
                    if (string.IsNullOrEmpty(backString)) return;
                DoSet(HuiChuan.SEMIdeaEditor.Desctext,backString);
            }
            catch (Exception ex)
            {

                MyLogger.FullLogger.Error("__uz(sd.cuLNy8qOY:25413)".__nz(),ex);
            }
        }

        private void TextBox_VisitUrl_LostFocus(object sender,RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck()) return;
                string backString = TextBox_VisitUrl.Text;
                if (_SelectedModel.HasValue)
                {
                    // The unchanged check compares the raw text before the prefix below is added.
                    if(backString.Equals((string)_SelectedModel.Value[HuiChuan.SEMIdeaEditor.Targeturl]))return;
                }
                if (SelectedUniqueID is not null && SelectedUniqueID.Count>1)
                    if (string.IsNullOrEmpty(backString)) return;
                // Non-empty text that starts with neither of the two accepted prefixes gets the
                // first prefix prepended before writing. Text that already starts with either
                // prefix is written as typed.
                if(!backString.Equals(string.Empty)&&!backString.StartsWith("__uz(sd.cuLNy8qOY:23606)".__nz())&&!backString.StartsWith("__uz(sd.cuLNy8qOY:25583)".__nz()))
                    backString="__uz(sd.cuLNy8qOY:23606)".__nz()+backString;
                DoSet(HuiChuan.SEMIdeaEditor.Targeturl,backString);
            }
            catch (Exception ex)
            {

                MyLogger.FullLogger.Error("__uz(sd.cuLNy8qOY:25413)".__nz(),ex);
            }
        }
        private void TextBox_ShowUrl_LostFocus(object sender,RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck()) return;
                string backString = TextBox_ShowUrl.Text;
                if (_SelectedModel.HasValue)
                {
                    // Unchanged display address on a single row is not written back.
                    if(backString.Equals((string)_SelectedModel.Value[HuiChuan.SEMIdeaEditor.Showurl]))return;
                }
                if (SelectedUniqueID is not null && SelectedUniqueID.Count>1)
                    if (string.IsNullOrEmpty(backString)) return;
                DoSet(HuiChuan.SEMIdeaEditor.Showurl,backString);
            }
            catch (Exception ex)
            {

                MyLogger.FullLogger.Error("__uz(sd.cuLNy8qOY:25413)".__nz(),ex);
            }
        }
        /// <summary>
        /// A click on the control's own surface moves focus to the nearest focusable ancestor, so a
        /// text box being edited can lose focus and run its LostFocus handler to commit the value.
        /// </summary>
        private void SEMIdeaEdit_MouseLeftButtonDown(object sender,MouseButtonEventArgs e)
        {
            InvokeHelper.Invoke(new Action(()=>
                {
                    FrameworkElement parent = (FrameworkElement)base.Parent;
                    // The walk climbs Parent links until it finds an element whose Focusable is
                    // true. If none exists, parent ends as null and null is passed as the focused
                    // element.
                    while (parent != null && parent is IInputElement && !((IInputElement)((object)parent)).Focusable)
                    {
                        parent = (FrameworkElement)parent.Parent;
                    }

                    FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this),(IInputElement)parent);
                }),null,true,DispatcherPriority.Normal);
        }
        /// <summary>
        /// 将属性值写入所有选中的创意
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>

        private void DoSet(Column aColumn,object aValue)
        {

            try
            {
                // Parallel.ForEach bodies run concurrently, so _Count, the sum of UpdataEditor's
                // per-row results, is only updated under this local lock.
                object _lock="__uz(sd.cuLNy8qOY:29130)".__nz();
                int _Count=0;
                // Upper bound passed to the progress report at start.
                int? _MaxCount=GetSelectedCount?.Invoke();
                Prilarix.Common.Progress _Progress=new Prilarix.Common.Progress("__uz(sd.cuLNy8qOY:12417)".__nz(),null);
                GetExSelectedModel _Indexs=null;
                // These collect, per row ID, the plan and group ID lists that UpdataEditor returns
                // through ref. Concurrent dictionaries are needed because workers add from several
                // threads, and TryAdd keeps the first entry if an ID repeats.
                ConcurrentDictionary<long,List<long>> GroupIds=new ConcurrentDictionary<long,List<long>>();
                ConcurrentDictionary<long,List<long>> PlanIds=new ConcurrentDictionary<long,List<long>>();
                // ShowProgress runs the lambda with a progress reporter; the update loop and the
                // dialog's closing both happen inside it.
                IndexActions.ShowProgress(_Progress,"__uz(sd.cuLNy8qOY:12417)".__nz(),"__uz(sd.cuLNy8qOY:29162)".__nz(),
                                          customprogress=>
                                          {
                                              customprogress.ReportProgress(0,_MaxCount.Value);
                                              _Indexs=this.GetExSelectedModel?.Invoke();
                                              // If the host returns no selection model, nothing is
                                              // written, and the check after ShowProgress skips
                                              // the font marking and refresh.
                                              if(_Indexs==null)return;
                                              Parallel.ForEach(_Indexs.mIndexs,item =>
                                                                               {
                                                                                   // Cancellation is checked per row: rows not yet
                                                                                   // started are skipped, while rows already inside
                                                                                   // UpdataEditor still finish.
                                                                                   if (_Progress.IsCancel) return;
                                                                                   List<long> planids=null,groupids=null;
                                                                                   var flag = BSEMIdea.UpdataEditor(item.Index.ID,_Indexs,aColumn,aValue,
                                                                                                                    _Progress,ref planids,ref groupids);
                                                                                   GroupIds.TryAdd(item.Index.ID,groupids);
                                                                                   PlanIds.TryAdd(item.Index.ID,planids);
                                                                                   lock (_lock) 
                                                                                   {
                                                                                       _Count+=flag;
                                                                                   }
                                                                               });
                                              // On cancel the lambda returns before Close, and the
                                              // outer check stops before any marking or refresh.
                                              if(_Progress.IsCancel) return;
                                              customprogress.Close();
                                          },null,100);
                if(_Progress.IsCancel) return;
                if(_Indexs==null) return;
                // Groups and plans touched by the edit are set bold in the host views, then the
                // grid is refreshed to show the new values.
                DeleteManager.SetFont(ELocalMateriayType.Group,GroupIds,
                                      FontWeights.Bold);
                DeleteManager.SetFont(ELocalMateriayType.Plan,PlanIds,
                                      FontWeights.Bold);
                RefreshGrid?.Invoke();


            }
            catch (Exception ex)
            {
                MyLogger.FullLogger.Error("__uz(sd.cuLNy8qOY:29116)".__nz(),ex);
            }
        }
        /// <summary>
        /// 编辑状态检查
        /// </summary>
        /// <returns></returns>

        public bool EditCheck()
        {
            try
            {
                // All four conditions are required: load finished, constructor done, a non-null
                // list and at least one selected ID.
                if (_bisFill&&isCheck&&SelectedUniqueID is not null&&SelectedUniqueID.Count>0) 
                    return true;
                return false;
            }
            catch (Exception e)
            {

                MyLogger.FullLogger.Error(e);
                return false;
            }
        }
        public void LoadData(List<string> obj)
        {
            // _bisFill is cleared immediately, so edits are refused from this call until the
            // queued _DoWork has refreshed the form for obj.
            _bisFill=false;
            _GetInfoTimer.AddTask(new TaskQueueState()
                                  {
                                      TaskParam=new object[]
                                                {
                                                    obj
                                                }
                                  });
        }

        LIFOTaskTimer _GetInfoTimer;
        private readonly object _lock = MyGuid.NewGuid();
        private void _DoWork(TaskQueueState queue)
        {
            try
            {
                // Tasks that are cancelled or carry no parameter are dropped; TaskCancel is
                // checked again after reading the ID list.
                if(queue==null||queue.TaskCancel||queue.TaskParam==null)return;
                List<string> uniqueids=((object[])queue.TaskParam)[0] as List<string>;
                if (queue.TaskCancel) return;
                SelectedUniqueID.Clear();
                lock (_lock)
                {
                    // An empty or null list clears every field and forgets the model. _bisFill
                    // still becomes true, but EditCheck keeps refusing edits because the count is
                    // zero.
                    if (uniqueids == null||uniqueids.Count==0)
                    {
                        _clearAll();
                        _SelectedModel=null;
                        _bisFill=true;
                        return;
                    }
                    SelectedUniqueID.AddRange(uniqueids);
                    // Several rows show blank fields with watermarks; _ShowMore also nulls
                    // _SelectedModel so later edits skip the unchanged check.
                    if (SelectedUniqueID.Count > 1)
                    {
                        _ShowMore();
                    }
                    else
                    {
                        // A single ID is split on '_'. For example, "12_345" calls _DoFill(12,
                        // 345), a non-numeric part becomes 0 through ToLong(0), and an ID without
                        // exactly one underscore is not filled.
                        var str=uniqueids[0].Split('_');
                        if (str is not null && str.Length == 2)
                        {
                            _DoFill(str[0].ToLong(0),str[1].ToLong(0));
                        }
                    }
                    _bisFill=true;
                }
            }
            catch (Exception e)
            {
                MyLogger.FullLogger.Error("__uz(sd.cuLNy8qOY:28467)".__nz(),e);
            }
        }
        private void _DoFill(long aXID,long aKey)
        {
            try
            {
                // The looked-up row is stored even when null, so the handlers' unchanged checks
                // use whatever this lookup returned.
                DataReaderItem? item=BSEMIdea.GetSelectedItem(aXID,aKey);
                _SelectedModel=item;
                if (item == null)
                {
                    _clearAll();
                    return;
                }
                // Only a found row reaches _Fill; a missing one clears the form instead.
                _Fill(item.Value);
            }
            catch (Exception e)
            {
                MyLogger.FullLogger.Error("__uz(sd.cuLNy8qOY:28590)".__nz(),e);
            }
        }
        /// <summary>
        /// 只选中一条时填充其内容
        /// </summary>
        /// <param name="aItem"></param>
        private void _Fill(DataReaderItem aItem)
        {
            try
            {
                // The error list is refreshed from the same row before the text fields and combos
                // are filled.
                _FillStatus(aItem);
                InvokeHelper.Invoke(new Action(()=>
                                  {
                                      // Watermarks left over from a multi-row display are removed
                                      // before the real values are shown.
                                      TextBox_Title.Watermark="";
                                      TextBox_Desc1.Watermark="";
                                      TextBox_ShowUrl.Watermark="";
                                      TextBox_VisitUrl.Watermark="";
                                      TextBox_Title.Text=(string)aItem[HuiChuan.SEMIdeaEditor.Title];
                                      TextBox_Desc1.Text=(string)aItem[HuiChuan.SEMIdeaEditor.Desctext];
                                      TextBox_VisitUrl.Text=(string)aItem[HuiChuan.SEMIdeaEditor.Targeturl];
                                      TextBox_ShowUrl.Text=(string)aItem[HuiChuan.SEMIdeaEditor.Showurl];
                                      // Pause and ShowMode are stored as integers, and the combo
                                      // keys are their decimal strings; for example, a stored 1
                                      // selects key "1".
                                      int bpause = (int)aItem[HuiChuan.SEMIdeaEditor.Pause];
                                      ComboBox_Pause.SetSelectedByKey(bpause.ToString());
                                      int bshowmode = (int)aItem[HuiChuan.SEMIdeaEditor.ShowMode];
                                      ComboBox_ShowModel.SetSelectedByKey(bshowmode.ToString());

                                      int? nullableInt =null;
                                      DataReaderValue bvalue = aItem[HuiChuan.SEMIdeaEditor.State];
                                      // State may hold DBNull, which leaves the status label
                                      // empty. Otherwise it is parsed as an int with 0 as the
                                      // fallback and shown as that EIdeaStatus value's
                                      // description.
                                      if (!bvalue.Value.Equals(DBNull.Value))
                                      {
                                          nullableInt=MyConvert.ToInt((string)bvalue,0);
                                      }
                                      Label_Status.Content=nullableInt==null?"":(((EIdeaStatus)nullableInt.Value).ToDesc());
                                  }),null,true,DispatcherPriority.Normal);
            }
            catch (Exception e)
            {
                MyLogger.FullLogger.Error(e);
            }
        }

        private void _FillStatus(DataReaderItem? aItem)
        {
            try
            {
                // The default action empties the error list and is used when no row is given.
                Action customa=()=>
                               {
                                   Record_Error.ErrorSource=new List<string>();
                               };
                if (!aItem.HasValue)
                {
                    InvokeHelper.Invoke(customa,null,true,DispatcherPriority.Normal);
                    return;
                }
                var item=aItem.Value;
                List<string> errors=new();
                // A non-zero RepeatTag is itself passed as the error code, and its message is
                // added to the list.
                if ((int)item[HuiChuan.SEMIdeaEditor.RepeatTag] != 0 )
                {
                    errors.Add(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, (long)item[HuiChuan.SEMIdeaEditor.RepeatTag], ""));
                }
                // LocalStatus holds a JSON list of LocalStatusModel, and each entry's ErrorCode
                // adds one message. A null or empty list adds nothing.
                List<LocalStatusModel> localstatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[HuiChuan.SEMIdeaEditor.LocalStatus]);
                if (localstatus != null && localstatus.Count > 0) 
                {
                    foreach (var statusitem in localstatus) 
                    {
                        errors.Add(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, statusitem.ErrorCode, ""));
                    }
                }
                // The filled list replaces the default empty one and is assigned to Record_Error
                // in a single step.
                customa=()=>
                        {
                            Record_Error.ErrorSource=errors;
                        };
                InvokeHelper.Invoke(customa,null,true,DispatcherPriority.Normal);
            }
            catch (Exception e)
            {
                MyLogger.FullLogger.Error(e);
            }
        }
        /// <summary>
        /// Resets every field, watermark, combo selection, the status label and the error list, for
        /// an empty selection or a row that was not found.
        /// </summary>
        private void _clearAll()
        {
            try
            {
                _FillStatus(null);
                InvokeHelper.Invoke(new Action(()=>
                                  {
                                      TextBox_Title.Text="";
                                      TextBox_Desc1.Text="";
                                      TextBox_VisitUrl.Text="";
                                      TextBox_ShowUrl.Text="";
                                      TextBox_Title.Watermark="";
                                      TextBox_Desc1.Watermark="";
                                      TextBox_VisitUrl.Watermark="";
                                      TextBox_ShowUrl.Watermark="";
                                      ComboBox_Pause.SelectedItem=null;
                                      ComboBox_ShowModel.SelectedItem=null;
                                      Label_Status.Content="";
                                  }),null,true,DispatcherPriority.Normal);
            }
            catch (Exception e)
            {
                MyLogger.FullLogger.Error(e);
            }
        }

        /// <summary>
        /// Shown when several rows are selected: values are blanked, the watermark marks them as
        /// mixed, and the error list is emptied because it describes no single row.
        /// </summary>
        private void _ShowMore()
        {
            try
            {
                _SelectedModel=null;
                _FillStatus(null);
                InvokeHelper.Invoke(new Action(()=>
                                  {
                                      TextBox_Title.Text="";
                                      TextBox_Desc1.Text="";
                                      TextBox_VisitUrl.Text="";
                                      TextBox_ShowUrl.Text="";
                                      TextBox_Title.Watermark=_memberclient;
                                      TextBox_Desc1.Watermark=_memberclient;
                                      TextBox_VisitUrl.Watermark=_memberclient;
                                      TextBox_ShowUrl.Watermark=_memberclient;
                                      ComboBox_Pause.SelectedItem=null;
                                      ComboBox_ShowModel.SelectedItem=null;
                                      Label_Status.Content=_memberclient;
                                  }),null,true,DispatcherPriority.Normal);
            }
            catch (Exception e)
            {
                MyLogger.FullLogger.Error(e);
            }
        }
    }

}
