/*
 * Hosts a two-page wizard in a drawer. Page one shows a SmartCreateMain editor, page two a preview
 * built from its validated value, and the submit button publishes and then becomes a close button.
 * The control relays the editor's events: it opens nested right-docked drawers to show a popup the
 * editor hands over, and it forwards tree-refresh requests to RefreshLeftTreeEvent. Drafts are
 * kept as one JSON list in a single local storage slot, and saving, importing, restoring and
 * deleting each reload that list from storage before acting on it. Publishing and preview building
 * run off the UI thread and return through the dispatcher to update controls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using log4net;
using Prilarix.Baidu.Client.Controls.SmartCreate.Model;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate
{
	/// <summary>
	/// SmartCreateDrawer.xaml 的交互逻辑
	/// </summary>
	public partial class SmartCreateDrawer : UserControlPopup, IResultFilter<object>
	{
		/// <summary>
		/// The outer drawer that hosts this control; its Closing and Closed events gate and end the
		/// session.
		/// </summary>
		private JwDrawer jwDrawer { get; set; }
		/// <summary>
		/// The editor shown on page one, created in the constructor and reused for validation,
		/// publishing, clearing and draft restore.
		/// </summary>
		private SmartCreateMain _SmartCreateMain { get; set; }
		/// <summary>
		/// Account map passed in through SetValue and forwarded to the editor.
		/// </summary>
		private Dictionary<long, string> _Accids = new Dictionary<long, string>();
		/// <summary>
		/// Set only after a successful publish; once true, Submit closes the drawer and closing
		/// asks for no confirmation.
		/// </summary>
		private bool isPublishSucessed { get; set; }
		public ModelLevel ModelLevel { get; set; }
		/// <summary>
		/// Popup handed over by the editor's events; it must be set before Drawer or Drawer2 runs,
		/// because their Opened handlers add it to the new drawer's grid.
		/// </summary>
		public SmartCreateControlPopup mDrawerWindow;
		/// <summary>
		/// Working list for draft storage, refilled from storage by SaveSmartCreateTemp and
		/// item_Delete before being written back.
		/// </summary>
		private List<MSmartCreateDraft> _Temps = new List<MSmartCreateDraft>();

		public SmartCreateDrawer(JwDrawer jwDrawer, ModelLevel modelLevel)
		{
			this.jwDrawer = jwDrawer;
			ModelLevel=modelLevel;
			_SmartCreateMain = new SmartCreateMain(modelLevel);
			// ChangedEvent and Opendrawer2EVent both store the popup and open a nested drawer;
			// they differ only in which host control and handlers the drawer uses.
			_SmartCreateMain.ChangedEvent += new Action<ModelLevel, SmartCreateControlPopup>(SmartCreateUploadAction_ChangedEvent);
			_SmartCreateMain.Opendrawer2EVent +=new Action<SmartCreateControlPopup>(_SmartCreateMain_Opendrawer2EVent);
			_SmartCreateMain.RefreshLeftTreeEvent += new Action<int, long>(RefreshLeftTreeFormSmartCreate);
			_SmartCreateMain.ChangedListEvent += new Action<ModelLevel>(_SmartCreateMain_ChangedListEvent);
            // The editor's events are wired before InitializeComponent, but BindMainEvent must
            // follow it because it touches named XAML elements, which are null until then.
            InitializeComponent();
			BindMainEvent();
		}

		private void _SmartCreateMain_ChangedListEvent(ModelLevel list_type)
		{
			
		}
		#region Drawer2
		void _SmartCreateMain_Opendrawer2EVent(Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.SmartCreateControlPopup mSmartCreateControlPopup)
		{
			mDrawerWindow = mSmartCreateControlPopup;
			Drawer2();
		}
		#endregion

		#region 抽屉
		void SmartCreateUploadAction_ChangedEvent(ModelLevel obj, SmartCreateControlPopup mSmartCreateControlPopup)
		{
			mDrawerWindow = mSmartCreateControlPopup;
			Drawer();
		}
		#endregion

		#region 事件

		private void BindMainEvent()
		{
			try
			{
				// The wizard starts on page one; page two holds the preview.
				StackPanel_Page1.Visibility = Visibility.Visible;
				StackPanel_Page2.Visibility = Visibility.Collapsed;
				// These handlers on the outer drawer are removed again in JwDrawer_Closed.
				jwDrawer.Closing += new CancelEventHandler(JwDrawer_Closing);
				jwDrawer.Closed += new RoutedEventHandler(JwDrawer_Closed);
				JwButtonImage_Close.Click += new RoutedEventHandler(JwButtonImage_Close_Click);
				Loaded += new RoutedEventHandler(SmartCreateDrawer_Loaded);
				JwButton_Clear.Click += new RoutedEventHandler(JwButton_Clear_Click);
				JwButton_Next.Click += new RoutedEventHandler(JwButton_Next_Click);
				JwButton_Prev.Click += new RoutedEventHandler(JwButton_Prev_Click);
				JwButton_Submit.Click += new RoutedEventHandler(JwButton_Submit_Click);
				JwButtonBoxItem_Save.Click+=new RoutedEventHandler(JwButtonBoxItem_Save_Click);
				JwCheckBox_Temp.Click+=new RoutedEventHandler(JwCheckBox_Temp_Click);
				// PreviewMouseDown lets the draft menu be rebuilt from storage before the box
				// reacts to the press.
				JwButtonBoxItem_Import.PreviewMouseDown+=new MouseButtonEventHandler(JwButtonBoxItem_Import_PreviewMouseDown);
				// The default name follows the pattern 直投草稿_MM_dd_HH_mm, stamped when the control
				// is bound.
				draftName.Text="直投草稿_"+System.DateTime.Now.ToString("MM_dd_HH_mm");
				// A local list that shadows the _Temps field; here it only feeds the last-save
				// label.
				List<MSmartCreateDraft> _Temps=ReadSmartCreateTemps();
		        // With no stored drafts the label and the Import menu are hidden; otherwise the
		        // label shows the Time of the first entry in stored order.
		        if(_Temps==null || _Temps.Count==0){
		        	JwLabel_TempTime.Content=string.Empty;
		        	JwLabel_TempTime.Visibility=Visibility.Collapsed;
		        	JwButtonBoxItem_Import.Visibility=Visibility.Collapsed;
		        }else{
		        	JwLabel_TempTime.Content=string.Format("上次保存时间：{0}",_Temps[0].Time);
		        }
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("BindMainEvent_Error", ex);
			}
		}
		void JwButton_Submit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// After a successful publish the button reads 关闭, so another click just closes the
				// outer drawer, and with isPublishSucessed set JwDrawer_Closing does not prompt.
				if(isPublishSucessed)
				{
					jwDrawer.Close();
					return;
				}
				TrackingManager.ClickAsync(ETrackCode.XiaoluSmartCreate, 2018000, "发布");
				// Prev and Submit are disabled while publishing, so the step cannot change and
				// Publish cannot start twice.
				JwButton_Prev.IsEnabled = false;
				JwButton_Submit.IsLoading = true;
				JwButton_Submit.IsEnabled = false;
				ThreadHelper.Pool((() =>
										{
											bool isSucessed = false;
											try
											{
												// isSucessed stays false if Publish throws, so an
												// exception counts as a failed publish.
												isSucessed= _SmartCreateMain.Publish();
											}
											catch (Exception ex)
											{
												ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
												log.Error("PublishError", ex);
											}
											finally
											{
												// The finally block always marshals back to the UI
												// thread, so the submit button is re-enabled and its
												// spinner stopped even when Publish throws. On
												// failure Prev is re-enabled.
												InvokeHelper.BeginInvoke((() =>
																	{
																		if (isSucessed)
																	     {
																            JwButton_Submit.Content= "关闭";
																	        isPublishSucessed = true;
																	        // On success Prev stays disabled, so the user cannot
																	        // step back after publishing.
																	        JwButton_Prev.IsEnabled =false;
																	        
																	     }
																		
																		if (!isSucessed) JwButton_Prev.IsEnabled = true;
																		TrackingManager.ClickAsync(ETrackCode.XiaoluSmartCreate, 2018001, "明细");
																		JwButton_Submit.IsEnabled = true;
																	    JwButton_Submit.IsLoading = false;
																		
																	}),
																	this.JwButton_Submit, true);
											}
										}), "PublishThread");
			}
			catch(Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("PublishThread",ex);
			}
			
		}
		void JwButton_Prev_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.XiaoluSmartCreate, 2017000, "某一步");
				// If the editor refuses to step back, the pages stay as they are and the second
				// tracking call is skipped.
				if (_SmartCreateMain.SetPreStep() == false) return;
				// Going back restores page one, including the draft panel that Next hid.
				ContentControl_SmartCreate.Visibility = Visibility.Visible;
				StackPanel_Temp.Visibility = Visibility.Visible;
				StackPanel_Page1.Visibility = Visibility.Visible;
				StackPanel_Page2.Visibility = Visibility.Collapsed;
				TrackingManager.ClickAsync(ETrackCode.XiaoluSmartCreate, 2017001, "上一步");
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("JwButton_Prev_Click", ex);
			}
			
		}
		void JwButton_Next_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TrackingManager.ClickAsync(ETrackCode.XiaoluSmartCreate, 2002000, "下一步");
				var _SmartCreateMainResult = _SmartCreateMain.GetValue();
				// State 0 is the editor's success value; any other state shows an error and stays
				// on page one.
				if ((int)_SmartCreateMainResult.State == 0)
				{
					TextBlock_Error.Text = "";
					StackPanel_Temp.Visibility = Visibility.Collapsed;
					StackPanel_Page1.Visibility = Visibility.Collapsed;
					StackPanel_Page2.Visibility = Visibility.Visible;
					// When the checkbox is ticked the draft is saved before the preview is built,
					// so it is stored even if the preview turns out empty.
					if(JwCheckBox_Temp.IsChecked==true)
					{
						
			            SaveSmartCreateTemp();
			            
					}
					TrackingManager.ClickAsync(ETrackCode.XiaoluSmartCreate, 2002001, "下一步");
					// Next is re-enabled only when the preview has items, so an empty preview
					// leaves it disabled with the error text shown.
					JwButton_Next.IsEnabled = false;
					ThreadHelper.NewThread((() =>
											{
												// The preview is built on a new thread from the
												// validated data and the current ModelLevel, then
												// handed to the UI thread at ApplicationIdle
												// priority.
												var _Source = PreviewItemData.GetPreview(_SmartCreateMainResult.Data, ModelLevel);


												Dispatcher.BeginInvoke((Action)(() =>
																				{
																					if (_Source == null || _Source.Count == 0)
																					{
																						TextBlock_Error.Text="您没有编辑预览项，请退出SmartCreate。";
																						return;
																					}
																					_SmartCreateMain.SetNewStep(_Source);
																				    JwButton_Next.IsEnabled = true;
																				}),
																	   System.Windows.Threading.DispatcherPriority.
																		   ApplicationIdle);
											}), "");
				    return;
				}
				// Only the first failure message is shown; with no failure list the generic
				// "不符合规则" text is used.
				if (_SmartCreateMainResult.Fails != null && _SmartCreateMainResult.Fails.Length > 0)
				{
					TextBlock_Error.Text = _SmartCreateMainResult.Fails[0].Message;
				}
				else
				{
					TextBlock_Error.Text = "不符合规则";
				}
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("JwButton_Next_Click_Error", ex);
			}
		}
		/// <summary>
		/// 清空
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void JwButton_Clear_Click(object sender, RoutedEventArgs e)
		{
			
			try
			{
				TrackingManager.ClickAsync(ETrackCode.XiaoluSmartCreate, 2015000,"重做");
				// Clear runs only on Yes; the closing tracking call fires either way.
				if (JwMessageBox.Show("确认重做吗?", "确认", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
				{
					_SmartCreateMain.Clear();
				}
				TrackingManager.ClickAsync(ETrackCode.XiaoluSmartCreate, 2015001,"重做");
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("JwButton_Clear_Click", ex);
			}
		}
		/// <summary>
		/// 载入识图 函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void SmartCreateDrawer_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				// Loaded can fire more than once in WPF, so the null check makes sure the editor
				// is attached only the first time.
				if (ContentControl_SmartCreate.Content == null)
				{
					// The assignment is posted at ApplicationIdle, so the editor is attached after
					// the dispatcher has finished higher-priority work such as layout and
					// rendering.
					ThreadHelper.NewThread((() =>
											{
												Dispatcher.BeginInvoke((Action)(() =>
																				{
																					ContentControl_SmartCreate.Content =
																						_SmartCreateMain;
																				}),
																	   System.Windows.Threading.DispatcherPriority.
																		   ApplicationIdle);
											}), "");
				}
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("SmartCreateDrawer_Loaded", ex);
			}

		}
		void JwButtonImage_Close_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// IsOpen is checked after Close because JwDrawer_Closing may cancel the close; the
				// preview tree items in PreviewItemData are cleared only when the drawer reports
				// itself closed.
				jwDrawer.Close();
				if (jwDrawer.IsOpen == false)
				{
					PreviewItemData.ClearJwTreeViewItems();
				}
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("JwButtonImage_Close_Click", ex);
			}

		}
		void JwDrawer_Closed(object sender, RoutedEventArgs e)
		{
			try
			{
				// Unsubscribing releases the outer drawer's references to this control's handlers
				// once it has closed.
				jwDrawer.Closing -= new CancelEventHandler(JwDrawer_Closing);
		   		jwDrawer.Closed -= new RoutedEventHandler(JwDrawer_Closed);
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("JwDrawer_Closed", ex);
			}
		}
		void JwDrawer_Closing(object sender, CancelRoutedEventArgs e)
		{
			try
			{
				// Only an unpublished session asks; any answer but Yes cancels the close.
				if (!isPublishSucessed) //未发布
				{
					if (JwMessageBox.Show("您有未保存的数据确认退出吗? 你可以将草稿保存，下次直接继续", "确认",JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
					{
						e.Cancel = true;
					}
				}
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("JwDrawer_Closing", ex);
			}
		}
		void JwCheckBox_Temp_Click(object sender, RoutedEventArgs e)
		{
			// Each tick shows the name box and replaces any typed name with a fresh timestamped
			// default; unticking only hides the box.
			if(JwCheckBox_Temp.IsChecked==true)
			{
				
				draftName.Visibility=Visibility.Visible;
				string data=DateTime.Now.ToString("MM_dd_HH_mm");
				draftName.Text="直投草稿_"+ data;
			}else{
				draftName.Visibility=Visibility.Collapsed;
			}
		}
		#endregion

		#region 初始化
		/// <summary>
		/// 创建抽屉
		/// </summary>
		public void Drawer()
		{
			try
			{
				// The parent must be a Grid, since its Height sizes the drawer content; a null
				// parent ends in the catch block with only a log entry.
				var maxControlPopup = Parent as Grid;
				// Clearing the host first drops any previous nested drawer before the new one
				// takes its place.
				ContentControl_JwDrawer.Content = null;
				JwDrawer jwdrawer = new JwDrawer
				{
					Dock = Dock.Right,
					MaskCanClose = true,
					ShowMask = true,
					ShowMode = 0
				};
				jwdrawer.Opened += new RoutedEventHandler(JwDrawer_Opened);
				jwdrawer.Closed += new RoutedEventHandler(SmartCreateMain_Closed);
				// The grid that will receive mDrawerWindow is as high as the parent minus 33,
				// floored at 650 by MinHeight; for example a parent 900 high gives a grid 867
				// high.
				jwdrawer.Content = new Grid()
				{
					HorizontalAlignment = HorizontalAlignment.Center,
					VerticalAlignment = VerticalAlignment.Center,
					Height = maxControlPopup.Height - 33,
					MinHeight = 650,
					MinWidth = 700,
					Background = System.Windows.Media.Brushes.White
				};

				ContentControl_JwDrawer.Content = jwdrawer;
				jwdrawer.IsOpen = true;
				// The outer close button stays disabled while a nested drawer is open;
				// SmartCreateMain_Closed enables it again.
				JwButtonImage_Close.IsEnabled = false;

				// Removing before adding keeps at most one size handler even when Drawer runs many
				// times, because delegates to the same method on the same instance compare equal.
				maxControlPopup.SizeChanged -= new SizeChangedEventHandler(maxControlPopup_SizeChanged);
				maxControlPopup.SizeChanged += new SizeChangedEventHandler(maxControlPopup_SizeChanged);

				VisualHelper.GetParentSkipTemplate<JwDrawer>(this);
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("drawer", ex);
			}
		}
		void maxControlPopup_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Once the nested drawer has closed the host is empty, and resizes are ignored.
			if (ContentControl_JwDrawer.Content == null) return;
			// Keeps the inner grid at the parent's height minus 33 as the parent resizes.
			Grid maxControlPopup = sender as Grid;
			(((Grid)((JwDrawer)ContentControl_JwDrawer.Content).Content).Height) = maxControlPopup.Height - 33;
		}

		/// <summary>
		/// 创建抽屉2
		/// </summary>
		public void Drawer2()
		{
			// Works like Drawer but uses ContentControl_JwDrawer2 and its own handlers; there is
			// no try block, so a parent that is not a Grid throws to the caller.
			var maxControlPopup = Parent as Grid;
			ContentControl_JwDrawer2.Content = null;
			JwDrawer jwdrawer = new JwDrawer
			{
				Dock = Dock.Right,
				MaskCanClose = true,
				ShowMask = true,
				ShowMode = 0
			};
			jwdrawer.Opened += new RoutedEventHandler(JwDrawer2_Opened);
			jwdrawer.Closed += new RoutedEventHandler(JwDrawer2_Closed);
			jwdrawer.Content = new Grid()
			{
				HorizontalAlignment = HorizontalAlignment.Center,
				VerticalAlignment = VerticalAlignment.Center,
				Height = maxControlPopup.Height - 33,
				MinHeight = 650,
				MinWidth = 700,
				Background = System.Windows.Media.Brushes.White
			};

			ContentControl_JwDrawer2.Content = jwdrawer;
			jwdrawer.IsOpen = true;
			JwButtonImage_Close.IsEnabled = false;

			maxControlPopup.SizeChanged -= new SizeChangedEventHandler(maxControlPopup2_SizeChanged);
			maxControlPopup.SizeChanged += new SizeChangedEventHandler(maxControlPopup2_SizeChanged);
		}
		void maxControlPopup2_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			if (ContentControl_JwDrawer2.Content == null) return;
			Grid maxControlPopup = sender as Grid;
			(((Grid)((JwDrawer)ContentControl_JwDrawer2.Content).Content).Height) = maxControlPopup.Height - 33;
		}
		void JwDrawer2_Opened(object sender, RoutedEventArgs e)
		{
			try
			{
				JwDrawer mJwDrawer = sender as JwDrawer;
				if (mJwDrawer.Content == null) return;
				// The popup is added through a pooled thread's BeginInvoke at ApplicationIdle, so
				// it enters the grid after the dispatcher's pending layout and render work.
				ThreadHelper.Pool((() =>
										{
											Action ac = () =>
											{
												Grid mGrid = mJwDrawer.Content as Grid;
												mDrawerWindow.mJwDrawer = mJwDrawer;
										        mGrid.Children.Add(mDrawerWindow);
											};
											
											InvokeHelper.BeginInvoke(ac, this, true, System.Windows.Threading.DispatcherPriority.ApplicationIdle);
										}), "Thread_WriteToForm_2Step");
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("WriteToForm_2Step", ex);
			}


		}
		void JwDrawer2_Closed(object sender, RoutedEventArgs e)
		{
			var mJwDrawer = sender as JwDrawer;
			var mGrid = (mJwDrawer.Content as Grid).Children[0];
			// Emptying the host makes maxControlPopup2_SizeChanged ignore later resizes, and the
			// outer close button is enabled again.
			ContentControl_JwDrawer2.Content = null;
			JwButtonImage_Close.IsEnabled = true;
		}
		void JwDrawer_Opened(object sender, RoutedEventArgs e)
		{
			try
			{
				JwDrawer mJwDrawer = sender as JwDrawer;
				if (mJwDrawer.Content == null) return;
				// Uses the same deferred insertion of mDrawerWindow as JwDrawer2_Opened, for the
				// drawer created by Drawer.
				ThreadHelper.Pool((() =>
										{
											Action ac = () =>
											{
												Grid mGrid = mJwDrawer.Content as Grid;
												mDrawerWindow.mJwDrawer = mJwDrawer;
										        mGrid.Children.Add(mDrawerWindow);
											};
											
											InvokeHelper.BeginInvoke(ac, this, true, System.Windows.Threading.DispatcherPriority.ApplicationIdle);
										}), "Thread_WriteToForm_2Step");
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("WriteToForm_2Step", ex);
			}

		}
		void SmartCreateMain_Closed(object sender, RoutedEventArgs e)
		{
			try
			{
				var mJwDrawer = sender as JwDrawer;
				var mGrid = (mJwDrawer.Content as Grid).Children[0];
				// Emptying the host stops maxControlPopup_SizeChanged from resizing, and the outer
				// close button works again.
				ContentControl_JwDrawer.Content = null;
				JwButtonImage_Close.IsEnabled = true;

			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error(string.Format("SmartCreateMain_Closed:{0}",ex));
			}
		}
		#endregion


		#region Result 回车返回值
		public Result<object> Result { get; private set; } = new Result<object>();
		/// <summary>
		/// ResultFilter returns GetValue, which only returns Result.Success() and does no checks of
		/// its own.
		/// </summary>
		public override IResult ResultFilter()
		{
			return GetValue();
		}
		public Result<object> GetValue()
		{
			return Result.Success();
		}
		#endregion

		#region SetValue
		public void SetValue(object data)
		{
			// data must be a Dictionary<long, string> or null; anything else throws
			// InvalidCastException out of this method. The accounts and the current ModelLevel are
			// then pushed into the editor.
			_Accids = (Dictionary<long, string>) data;
			_SmartCreateMain.SetAccids(_Accids);
			_SmartCreateMain._ModelLevel=this.ModelLevel;
		}
		#endregion

		/// <summary>
		/// 传递给树
		/// </summary>
		public System.Action<int, long> RefreshLeftTreeEvent;
		private void RefreshLeftTreeFormSmartCreate(int selfIndex, long accid)
		{
			// Relays the editor's tree-refresh request; with no subscriber it is dropped.
			if (RefreshLeftTreeEvent != null)
				RefreshLeftTreeEvent(selfIndex, accid);
		}
		

		#region 存储到dbs
		private void SaveSmartCreateTemp()
		{
			try
			{
				// The draft takes its accounts from the editor and its preview data from
				// PreviewItemData, and is stamped with the current time and the ModelLevel's three
				// types so Import can filter by them.
				MSmartCreateDraft _Temp=new MSmartCreateDraft();
			   	_Temp.Accids=_SmartCreateMain.GetAccids();
			   	_Temp.Method=PreviewItemData.Method;
			   	_Temp.Time=System.DateTime.Now;
			   	string currTime=System.DateTime.Now.ToString("MM_dd_HH_mm");
			   	// A blank or whitespace-only name becomes the timestamped default. A name longer
			   	// than 20 characters is cut to its first 10 plus "..", so a 25-character name is
			   	// stored as 12 characters. A name of 20 characters or fewer is kept as typed.
			   	if(draftName.Text.Trim()=="")
			   	{
			   		_Temp.draftName="直投草稿_"+currTime;
			   	}else if(draftName.Text.Length>20)
			   	{
			   		_Temp.draftName=draftName.Text.Substring(0,10)+"..";
			   	}else{
			   		_Temp.draftName=draftName.Text;
			   	}
			   	_Temp.CampaignType=this.ModelLevel.CampaignType;
			   	_Temp.SubjectType=this.ModelLevel.SubjectType;
			   	_Temp.OptType=this.ModelLevel.OptType;
			   	_Temp.Data=new SmartCreateTemps(){
			   		PlanData=PreviewItemData.PlanData,
       				GroupStrategyData=PreviewItemData.GroupStrategyData,
				    TargetingData=PreviewItemData.TargetingData,
				    IdeaData=PreviewItemData.IdeaData,
			        PubData=PreviewItemData.PubData
			   	};
			   	// The list is reloaded from storage rather than taken from memory, so the
			   	// write-back starts from the stored state.
			   	_Temps= MyJson.Deserialize<List<MSmartCreateDraft>>(DataManager.Methods.GetSmartCreatTempEvent(304));
		        if(_Temps==null){
		        	_Temps=new List<MSmartCreateDraft>();
		        }
		        // Names are compared after truncation across all model types; a clash shows an
		        // error and nothing is written, so stored names stay unique.
		        if( _Temps.Find(temp=>temp.draftName==_Temp.draftName)!=null)
		        {
		        	TextBlock_Error.Text="草稿名称不能重复";
		        	TextBlock_Error.Visibility=Visibility.Visible;
		        	return;
		        }
			   	_Temps.Add(_Temp);
			  
			    // The whole list is serialised and replaces the stored value.
			    DataManager.Methods.SetSmartCreatTempEvent(304, MyJson.SerializeObject(_Temps, ""));
				 
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("SaveSmartCreateTemp", ex);
			}
		}
		private List<MSmartCreateDraft> ReadSmartCreateTemps()
		{
		    try
			{
			     // Returns null when nothing is stored or reading fails, and callers treat null as
			     // no drafts.
			     string _localvalue = DataManager.Methods.GetSmartCreatTempEvent(304);
			
			     if (string.IsNullOrEmpty(_localvalue)) return null;
			     return  MyJson.Deserialize<List<MSmartCreateDraft>>(_localvalue);
			     
				
			}
			catch(Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("ReadSmartCreateTemps", ex);
				return null;
			}
		}
		
        private void JwButtonBoxItem_Import_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
        	try
        	{
        	    // The list is rebuilt on each press, so the menu reflects storage; only drafts
        	    // whose SubjectType, OptType and CampaignType all match this ModelLevel are
        	    // listed.
        	    List<JwButtonBoxItem> obj = new List<JwButtonBoxItem>();
		        JwButtonBoxItem item = new JwButtonBoxItem();
        	    var _Temps=ReadSmartCreateTemps();
        	    if(_Temps!=null)
        	    {
        	    	foreach (var Temp in _Temps)
				    {
        	    		if(Temp.SubjectType==this.ModelLevel.SubjectType && Temp.OptType==this.ModelLevel.OptType &&Temp.CampaignType==this.ModelLevel.CampaignType)
        	    		{
        	    			 // Each item gets a random five-character key, shows the draft name
        	    			 // and carries the draft itself, which the sort below reads back from
        	    			 // Tag.
        	    			 item = new JwButtonBoxItem(new KeyValueItem(
												(MyGuid.NewGuid()).Substring(0, 5),
												Temp.draftName,
												Temp), null);
        	    			item.RightImage = FindResource("Flat_BlackTableDeleteButton") as BitmapImage;
				            item.Click += new RoutedEventHandler(item_Click);
				            item.RightButtonClick += new RoutedEventHandler(item_Delete);
						    item.RightToolTip = "删除";
				            obj.Add(item);
        	    		}
				       
				    }
				    // A bubble sort by Time, newest first: drafts saved at times 1, 3, 2 end as 3,
				    // 2, 1. With zero or one item the outer loop does not run.
				    for (int i = 0; i < obj.Count-1; i++)
				    {
				        for (int j = 0; j < obj.Count - 1 - i; j++)
				        {
				            if (((MSmartCreateDraft)obj[j + 1].Tag).Time> ((MSmartCreateDraft)obj[j].Tag).Time)
				            {
							    item = obj[j + 1];
				                obj[j + 1] = obj[j];
				                obj[j] = item;
				            }
				        }
				    }
        	    }
        	    
        	    // When nothing matches, an empty list is assigned, which clears any earlier items.
        	    JwButtonBoxItem_Import.ItemsSource = obj;
			    
        	}
        	catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("JwButtonBoxItem_Import_PreviewMouseDown", ex);
			}
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_Delete(object sender, RoutedEventArgs e)
        {
            try
            {
            	var item = sender as JwButtonBoxItem;
            	var _Temps=ReadSmartCreateTemps();
            	this._Temps.Clear();
            	if(_Temps!=null){
            		foreach (var Temp in _Temps)
				    {
            			// item.Value is compared with draftName, so every stored draft with that
            			// name is dropped whatever its model type, and the rest are written back
            			// from the _Temps field.
            			if(Temp.draftName!=item.Value)
            			{
            				this._Temps.Add(Temp);
            			}
            		}
            	}else{
            		// With nothing stored the menu is emptied and an empty list is written;
            		// otherwise the menu stays as it is until the next press rebuilds it.
            		JwButtonBoxItem_Import.ItemsSource=null;
            	}
			    DataManager.Methods.SetSmartCreatTempEvent(304, MyJson.SerializeObject(this._Temps, ""));
			    
            }
            catch (Exception ex)
			{
				ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("item_Delete", ex);
			}
        }

        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_Click(object sender, RoutedEventArgs e)
        {
            try
            {
            	var item = sender as JwButtonBoxItem;
            	if(_SmartCreateMain==null)
			   {
			   	return;
			   }
            	// Restores the first stored draft whose name matches the clicked item, calling
            	// SetSelectedValue before SetValue. If storage is empty the editor is cleared
            	// instead, and a name with no match changes nothing.
            	var _Temps=ReadSmartCreateTemps();
            	if(_Temps==null){
            		_SmartCreateMain.Clear();
            	}else{
            		foreach (var Temp in _Temps)
				    {
            			if(Temp.draftName==item.Value)
            			{
            				_SmartCreateMain.SetSelectedValue(Temp);
            				_SmartCreateMain.SetValue(Temp);
            				break;
            			}
            		}
            	}
            }
            catch (Exception ex)
            {
            	ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("item_Click", ex);
            }
        }


        private void JwButtonBoxItem_Save_Click(object sender, RoutedEventArgs e)
        {
        	try
        	{
        		if(_SmartCreateMain==null)
			   {
			   	return;
			   }
        		// Saves whether or not the checkbox is ticked, then refreshes the last-save label
        		// from storage as BindMainEvent does; a rejected duplicate name still refreshes
        		// the label.
        		SaveSmartCreateTemp();
			    List<MSmartCreateDraft> _Temps=ReadSmartCreateTemps();
			    if(_Temps==null){
		        	JwLabel_TempTime.Content=string.Empty;
		        	JwLabel_TempTime.Visibility=Visibility.Collapsed;
		        	JwButtonBoxItem_Import.Visibility=Visibility.Collapsed;
		        }else{
		        	JwLabel_TempTime.Content=string.Format("上次保存时间：{0}",_Temps[0].Time);
		        }
			   
        	}
        	catch(Exception ex)
            {
            	ILog log = LogManager.GetLogger(TaskModelHelper.LogAppenderNameKeyword);
				log.Error("JwButtonBoxItem_Save_Click", ex);
            }
        }
        #endregion
        
        #region 设置搜索条件，给上一级传值
        private FastCreateCondition fastCreateCondition = null;
        public void SetCondition(FastCreateCondition aCondition)
        {
            this.fastCreateCondition = aCondition;

        }
        #endregion
	}
}
