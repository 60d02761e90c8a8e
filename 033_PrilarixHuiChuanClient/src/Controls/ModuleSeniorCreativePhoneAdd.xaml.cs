/*
 * Adds a phone creative to the plans checked in a plan tree, with one phone chosen for each
 * account. Checking accounts in the tree adds or removes rows in AccountSource, and each row loads
 * its account's phone list from SourceCache or from the phone library database. Picking a phone in
 * a row's combo box records it in Source under the account id. On submit, the title and
 * description are validated and every checked account must have an entry in Source. A progress
 * task then calls BSEMSeniorIndustrySenior.AddNew once per account with the shared form values and
 * that account's phone. SourceCache outlives tree changes and submits, while Source and
 * PhoneModels are cleared after each submit.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.Ellanix.Account;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
// The account row and phone box of the popup are the component phone popup's (same members, same binding).
using SeniorCreativePhoneModel = Prilarix.HuiChuan.Client.Controls.ComponentPhoneModel;
using SeniorCreativePhoneBoxItem = Prilarix.HuiChuan.Client.Controls.ComponentPhoneBoxItem;
// Its log is the client's (Logger is named by two imported namespaces), its result states the client's, its tree type the tree module's.
using Logger = Prilarix.HuiChuan.Client.LogHelper;
using EventState = Prilarix.HuiChuan.Client.Controls.ResultState;
using TreeType = Prilarix.HuiChuan.Client.Controls.Modules.TreeType;

namespace Prilarix.HuiChuan.Client.Controls
{
	/// <summary>
	/// ModuleSeniorCreativePhoneAdd.xaml 的交互逻辑
	/// </summary>
	public partial class ModuleSeniorCreativePhoneAdd : UserControlPopup, IResultFilter<List<MSeniorCreativePhoneAdd>>
	{
		/// <summary>
		/// One row per account checked in the tree, bound to AccountListView in Init; its AccID
		/// values are compared with the tree's selection to find accounts that were added or
		/// removed.
		/// </summary>
		ObservableCollection<SeniorCreativePhoneModel> AccountSource;
		/// <summary>
		/// Phone chosen for each account, keyed by account id; submit refuses to start until every
		/// account from the tree has an entry here.
		/// </summary>
		ConcurrentDictionary<long, SeniorCreativePhoneBoxItem> Source;
		/// <summary>
		/// Per-account sequences of models built from the group/plan map during the add task;
		/// entries are added with TryAdd and the whole map is cleared after submit.
		/// </summary>
		ConcurrentDictionary<long, IEnumerable<MSeniorCreativePhoneAdd>> PhoneModels;
		/// <summary>
		/// Phone list loaded from the phone library for each account, keyed by account id; rows and
		/// the combo-box checks use these same list instances, and entries survive tree changes and
		/// submits.
		/// </summary>
		ConcurrentDictionary<long, List<SeniorCreativePhoneBoxItem>> SourceCache;

		public ModuleSeniorCreativePhoneAdd() : base()
		{
			// Collections and Result are created before InitializeComponent and Init, because Init
			// binds AccountSource to the list view and the handlers it wires read these fields.
			this.AccountSource = new ObservableCollection<SeniorCreativePhoneModel>();
			this.Source = new ConcurrentDictionary<long, SeniorCreativePhoneBoxItem>();
			this.PhoneModels = new ConcurrentDictionary<long, IEnumerable<MSeniorCreativePhoneAdd>>();
			this.SourceCache = new ConcurrentDictionary<long, List<SeniorCreativePhoneBoxItem>>();

			this.Result = new Result<List<MSeniorCreativePhoneAdd>>();

			this.InitializeComponent();
			this.Init();
		}

		/// <summary>
		/// 初始化
		/// </summary>
		void Init()
		{
			// Tree selection changes drive the account rows through MyTree_SelectedChanged.
			this.MyTreeMaterial.MyTreeMaterial.SelectedChanged += this.MyTree_SelectedChanged;
			this.MyTreeMaterial.SetType(ELocalMateriayType.Plan, TreeType.Plan);

			this.AccountListView.ItemsSource = this.AccountSource;

			this.ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
			this.ComboBox_Pause.SetSelectedByKey("0");

			this.ComboBox_ShowModel.SetDataSource(CommonDataSource.GetShowModelDataSource());
			this.ComboBox_ShowModel.SetSelectedByKey("0");

			// The image picker is given an unknown platform, every configured account and the
			// shared ImageFilterHelper handlers.
			this.Button_Image.GetPlatform = () =>
			{
				return EPlatform.Unknow;
			};

			this.Button_Image.GetAccs = () =>
			{
				return AppConfig.AccountList;
			};

			this.Button_Image.FilterImagesByAccountAndSize =
				ImageFilterHelper.GetImageListHandle;

			this.Button_Image.GetVideoConvers =
				ImageFilterHelper.GetDialogListHandle;

			this.Button_Image.GetMaterialNameByPlat = ImageFilterHelper.GetMaterialName;

			this.Button_Image.IsImageCanShow =
				ImageFilterHelper.IsImageCanShow;

			this.Button_Image.GetSelectedAccount = () =>
			{
				// Accounts offered to the image picker are the ids of the tree's current
				// selection, or null when the tree returns no list.
				var list = this.MyTreeMaterial.MyTreeMaterial.GetSelectedDatas(0, true);

				if(list != null)
				{
					return list.Select(a => a.AccId).ToList();
				}
				return null;
			};

			this.Button_Image.GetSize = (width, height) =>
			{
				try
				{
					// The incoming width and height are overwritten, so the picker always gets a
					// single 120 by 120 size whatever it passes in.
					width = 120;
					height = 120;

					return new List<System.Windows.Size>()
					{
						new System.Windows.Size()
						{
							Width = width,
							Height = height,
						}
					};
				}
				catch (Exception ex)
				{
					Logger.Error(ErrorOccur.IDS_UI_COMMON_ERRORorOCUUR, ex);
					return null;
				}
			};
			
			this.Button_Image.SetSingleUpload(true);
			
			this.Button_Image.Height = 120;
			this.Button_Image.Width = 120;

			this.ClickSubmit += this.Init_ClickSubmit;
		}
		
		#region [ UserControlPopup ]

		/// <summary>
		/// 左侧树状发生变化触发
		/// </summary>
		void MyTree_SelectedChanged()
		{
			try
			{
				var tree = this.MyTreeMaterial.MyTreeMaterial.GetSelectedDatas(0, true);

				//判空
				if (tree == null || tree.Count == 0)
				{
					// Only rows and phone choices are dropped; SourceCache keeps the loaded phone
					// lists, so checking an account again reuses them.
					AccountSource.Clear();
					Source.Clear();
					return;
				}

				var acctid = tree.Select(a => a.AccId).ToList();
				//账户记录
				var source = AccountSource.Select(a => a.AccID).ToList();
				// Example: tree ids {1,2,3} and row ids {2,4} give the intersection {2}, so
				// accounts 1 and 3 get new rows, and account 4 loses its row and its chosen phone.
				var intersect = acctid.Intersect(source).ToList();

				//2次都一致停止进程
				if (acctid.Count == source.Count && intersect.Count == acctid.Count)
				{
					return;
				}

				this.ShowLoading(true);

				//左侧勾选
				var except = acctid.Except(intersect).ToList();
				if (except != null && except.Count > 0)
				{
					foreach (var item in except)
					{
						// Each new account is looked up in AppConfig.AccountList by id and turned
						// into a row by AddSource.
						var temp = AppConfig.AccountList.Find(a => a.Aid == item);
						AddSource(temp);
					}
				}

				//右侧取消勾选账户
				var unexcept = source.Except(intersect).ToList();
				if (unexcept != null && unexcept.Count > 0)
				{
					foreach (var item in unexcept)
					{
						var sd = AccountSource.First(a => a.AccID == item);
						AccountSource.Remove(sd);

						var sbi = new SeniorCreativePhoneBoxItem();
						// The chosen phone of a removed account is dropped too, so submit will not
						// see a stale choice; the instance created above is replaced by the out
						// argument.
						Source.TryRemove(item, out sbi);
					}
				}

				this.ShowLoading(false);
			}
			catch (Exception ex)
			{
				Logger.Error(ErrorOccur.IDS_UI_COMMON_ERRORorOCUUR, ex);
			}
		}
		
		#endregion

		#region [ IResultFilter ]

		/// <summary>
		/// Created once in the constructor and returned by submit and GetValue; submit returns it
		/// unchanged while its state is not Success.
		/// </summary>
		public Result<List<MSeniorCreativePhoneAdd>> Result
		{
			get;
			private set;
		}

		/// <summary>
		/// 取值
		/// </summary>
		/// <returns></returns>
		public Result<List<MSeniorCreativePhoneAdd>> GetValue()
		{
			// Marks Result successful with a null list; the inserts themselves are done by the
			// submit handler, not through this value.
			return this.Result.Success(default(List<MSeniorCreativePhoneAdd>));
		}

		/// <summary>
		/// 取值
		/// </summary>
		/// <returns></returns>
		public override IResult ResultFilter()
		{
			return this.GetValue();
		}

		/// <summary>
		/// 赋值
		/// </summary>
		public void SetValue(List<MSeniorCreativePhoneAdd> data)
		{
		}

		#endregion

		/// <summary>
		/// 选择变化触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				var com = sender as ComboBox;
				//获取当前操作元素
				if (com == null)
				{
					return;
				}

				//获取组合框的值
				var item = com.SelectedItem as SeniorCreativePhoneBoxItem;

				if (item == null)
				{
					return;
				}

				// Each row's account is checked, and the picked item is stored only under accounts
				// whose cached phone list contains it.
				var accountList = this.AccountSource.Select(a => a.AccID).ToList();

				var key = new SeniorCreativePhoneBoxItem();
				foreach (var id in accountList)
				{
					if (Source.ContainsKey(id))
					{
						key = Source[id];
						// TryUpdate replaces the earlier choice only while Source still holds key,
						// the value just read; indexing SourceCache throws for an account with no
						// cached list, and that exception lands in the catch below.
						if (SourceCache[id].Contains(item))
						{
							Source.TryUpdate(id, item, key);
						}
					}

					if (SourceCache[id].Contains(item))
					{
						// TryAdd covers an account with no choice yet, and does nothing when the
						// update above has already set one.
						Source.TryAdd(id, item);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ErrorOccur.IDS_UI_COMMON_ERRORorOCUUR, ex);
			}
		}

		/// <summary>
		/// 提交
		/// </summary>
		/// <param name="type"></param>
		/// <param name="popup"></param>
		/// <returns></returns>
		IResult Init_ClickSubmit(ButtonType type, UserControlPopup popup)
		{
			try
			{
				if (this.Result.State != EventState.Success)
				{
					return this.Result;
				}
				
				// The tree's value maps each account id to a dictionary whose keys become GroupId
				// and whose list values become PlanId in GetPhoneModel.
				var datas = this.MyTreeMaterial.GetValue();
				
				if (datas.State != EventState.Success || datas.Data == null)
				{
					return this.Result.Fail(datas.Fails);
				}

				var _Datas = datas.Data;

				var _contains = false;
				var _Progress = default(Progress);
				
				var _Model = new MSeniorCreativePhoneAdd();

				//内部使用
				Dictionary<long, List<long>> groups = null;
				IEnumerable<MSeniorCreativePhoneAdd> Phones = null;
				var Title = this.TextBox_Title.Text;
				var Desc = this.TextBox_Desc.Text;
				var TargetUrl = this.TextBox_TargetUrl.Text;
				var ShowUrl = this.TextBox_ShowUrl.Text;
				var Image = this.Button_Image.GetValue().Value;
				var Pause = this.ComboBox_Pause.GetSelectedKey<int>();
				var ShowModel = this.ComboBox_ShowModel.GetSelectedKey<int>();

				// Title and description go through the column validator; a non-null result carries
				// the message returned as the failure.
				var validResult = SEMSeniorIndustrySeniorValid.ValidColumn(SEMSeniorIndustrySeniorEditor.Title, Title);

				if(validResult != null)
				{
					return this.Result.Fail(validResult.Message);
				}
				
				validResult = SEMSeniorIndustrySeniorValid.ValidColumn(SEMSeniorIndustrySeniorEditor.Desctext, Desc);

				if (validResult != null)
				{
					return this.Result.Fail(validResult.Message);
				}

				//每个账户都需选择电话
				if (_Datas.Keys.Any(k => !this.Source.ContainsKey(k)))
				{
					return this.Result.Fail("请为每个账户选择电话");
				}
				
				// _maxCount is the total number of group/plan pairs and is used as the progress
				// total; for account A with {1:[10,11], 2:[12]} and account B with {3:[13]} it is
				// 4.
				var _maxCount = 0;
				foreach (var item in _Datas)
				{
					foreach (var c in item.Value)
					{
						//统计item.Value数量
						_maxCount += c.Value.Count;
					}
				}

				var lists = _Datas.Keys.ToList();

				//当前进度
				var progressTitle = LanguageManager.Language.IDS_UI_JW_HUICHUAN_CLIENT_CONTROLS_MODULES_MODULECELLADD_ADDPROGRESS;
				_Progress = new Progress(progressTitle, null);
				// Start receives the local Add function below; Add reads Source, SourceCache and
				// the captured form values, so the phone choices must still be in Source when it
				// runs.
				_Progress.Start(progressTitle, LanguageManager.Language.IDS_UI_JW_HUICHUAN_CLIENT_CONTROLS_MODULES_MODULECELLADD_ADDINT, Add, null, 0);

				// Plan views are refreshed for the submitted account ids through the delete
				// manager's callback, if one is set.
				CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.Plan, lists);

				// Choices are cleared so the next submit needs fresh phone picks; SourceCache is
				// kept.
				this.Source.Clear();
				this.PhoneModels.Clear();
				return this.Result;

				//新增操作
				void Add(CustomProgress customProgress)
				{
					//当前进度
					customProgress.ReportProgress(0, _maxCount);

					_Progress.TotalValue = _maxCount;
					_Progress.SetValue(0);

					//停止
					if (_Progress.IsCancel)
					{
						return;
					}

					foreach (var item in _Datas)
					{
						var id = item.Key;
						// _Model is one shared instance whose phone fields are overwritten for
						// each account before that account's columns are built.
						_Model.PhoneId = this.Source[id].Key;
						_Model.Phone = this.Source[id].Content;
						// Phone models are built only when the chosen phone is one of the
						// account's cached list entries; GetPhoneModel is lazy, and TryAdd keeps
						// the first sequence stored for an id.
						_contains = this.SourceCache[id].Contains(this.Source[id]);

						if (_contains)
						{
							groups = item.Value;
							Phones = this.GetPhoneModel(groups, _Model);
							this.PhoneModels.TryAdd(id, Phones);
						}

						Dictionary<long, List<long>> Groups = null;
						Groups = item.Value;

						//数据
						var Column = new Dictionary<SqlColumn, object>();
						Column.Add(SEMSeniorIndustrySeniorEditor.Title, Title);
						Column.Add(SEMSeniorIndustrySeniorEditor.Desctext, Desc);
						Column.Add(SEMSeniorIndustrySeniorEditor.Targeturl, TargetUrl);
						Column.Add(SEMSeniorIndustrySeniorEditor.Showurl, ShowUrl);
						Column.Add(SEMSeniorIndustrySeniorEditor.Picimg, Image);
						Column.Add(SEMSeniorIndustrySeniorEditor.Telphone, _Model.Phone);
						Column.Add(SEMSeniorIndustrySeniorEditor.PhoneLibRelation, _Model.PhoneId);
						Column.Add(SEMSeniorIndustrySeniorEditor.Pause, Pause);
						Column.Add(SEMSeniorIndustrySeniorEditor.ShowMode, ShowModel);
						
						// One AddNew call is made per account, with its whole group/plan map and
						// the shared progress.
						BSEMSeniorIndustrySenior.AddNew(id, Groups, Column, _Progress);
					}

					customProgress.Finish();
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ErrorOccur.IDS_UI_COMMON_ERRORorOCUUR_ADD, ex);
				return this.Result.Fail(ErrorOccur.IDS_HUICHUAN_CLIENT_JW_CONTROLS_MODULES_ECPCLICKTHROUGH_ERROR_ADD);
			}
		}

		/// <summary>
		/// 重新获取账户电话列表
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Button_DeteleAllUnityType_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				//当前操作
				var butt = sender as JwButton;

				//不存在
				if (butt == null)
				{
					return;
				}

				//当前ID
				var id = MyConvert.ToLong(butt.Tag, 0);

				if (id == 0)
				{
					return;
				}

				var model = this.AccountSource.First(a => a.AccID == id);

				if(model == null)
				{
					return;
				}

				//禁用按钮防止重复点击
				model.IsEnable = false;
				butt.IsEnabled = false;
				butt.Content = LanguageManager.Language.IDS_UI_JW_COUNT_COMMON_SEARCHING;

				//获取当前电话列表
				ThreadPool.QueueUserWorkItem(o =>
				{
					// _Source starts as the cached list, so if the reload throws, the row gets its
					// previous list back.
					this.SourceCache.TryGetValue(id, out var _Source);

					try
					{
						Material.ListPhoneLib(id);
						// SearchPhoneList re-reads the library and replaces the SourceCache entry;
						// on its own failure it logs and returns null, and that null then becomes
						// the row's list.
						_Source = this.SearchPhoneList(id);
					}
					catch (Exception ex)
					{
						Logger.Error(ex);
					}
					finally
					{			
						// UI updates are marshalled back through InvokeHelper with the button, and
						// they run in finally so the row and button are re-enabled whether or not
						// the reload failed.
						InvokeHelper.Invoke(() =>
						{
							model.PhoneModels = _Source;
							model.IsEnable = true;
							butt.IsEnabled = true;
							butt.Content = LanguageManager.Language.IDS_UI_CUE_FUNNELBUTTONCONTENT;
						}, butt);
					}
				});

			}
			catch(Exception ex)
			{
				Logger.Error(ErrorOccur.IDS_UI_COMMON_ERRORorOCUUR, ex);
			}
		}

		/// <summary>
		/// 添加到右侧账户
		/// </summary>
		/// <param name="a"></param>
		/// <returns></returns>
		SeniorCreativePhoneModel AddSource(AccItem a)
		{
			// The row gets its id and name here; its phone list and its insertion into
			// AccountSource happen inside InvokeHelper.Invoke, since AccountSource is bound to the
			// list view.
			var _Model = new SeniorCreativePhoneModel();
			_Model.AccID = a.Aid;
			_Model.AccName = a.AName;

			InvokeHelper.Invoke(() =>
			{
				_Model.PhoneModels = this.GetPhoneList(a.Aid);

				this.AccountSource.Add(_Model);
			});

			return _Model;
		}

		/// <summary>
		/// 获取电话列表
		/// </summary>
		/// <returns></returns>
		List<SeniorCreativePhoneBoxItem> GetPhoneList(long id)
		{
			try
			{
				// Both branches return the list instance stored in SourceCache, so the rows and
				// the Contains checks in the selection and submit code work on the same objects;
				// on failure null is returned and nothing is cached.
				if (this.SourceCache.ContainsKey(id))
				{
					return this.SourceCache[id];
				}
				return this.SearchPhoneList(id);
			}
			catch (Exception ex)
			{
				Logger.Error(ErrorOccur.IDS_UI_COMMON_ERRORorOCUUR, ex);
				return default;
			}
		}

		/// <summary>
		/// 搜索当前选定账户电话列表
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		List<SeniorCreativePhoneBoxItem> SearchPhoneList(long id)
		{
			try
			{
				// The phone library is read from the database that DBKeyHelper picks for the
				// account id; each row becomes a box item with PhoneId as Key and Phone as
				// Content.
				var data = MaterialPhoneLib.Select()
					.ExecuteDataReader(DBKeyHelper.GetDBIndex(id)).Read();
				
				var model = new List<SeniorCreativePhoneBoxItem>();

				foreach (var item in data)
				{
					model.Add(new SeniorCreativePhoneBoxItem()
					{
						Key = (long)item[MaterialPhoneLib.PhoneId],
						Content = (string)item[MaterialPhoneLib.Phone],
					});
				}
				// The indexer overwrites any earlier list, which is how the reload button
				// refreshes the cache.
				this.SourceCache[id] = model;
				return model;
			}
			catch (Exception ex)
			{
				Logger.Error(ErrorOccur.IDS_UI_COMMON_ERRORorOCUUR, ex);
				return default;
			}
		}

		/// <summary>
		/// BeginInvoke queues the visibility change without waiting, so the loading image may
		/// update after the caller has moved on.
		/// </summary>
		void ShowLoading(bool aValue)
		{
			InvokeHelper.BeginInvoke((() =>
			{
				this.Image_Loading.Visibility = aValue ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
			}));
		}

		/// <summary>
		/// 按分组和计划生成电话创意模型
		/// </summary>
		/// <param name="Groups"></param>
		/// <param name="_Model"></param>
		/// <returns></returns>
		IEnumerable<MSeniorCreativePhoneAdd> GetPhoneModel(Dictionary<long, List<long>> Groups, MSeniorCreativePhoneAdd _Model)
		{
			// Yields one Copy of _Model per group/plan pair, taken only when the sequence is
			// enumerated; {7:[10,11], 8:[12]} yields (7,10), (7,11) and (8,12) as GroupId and
			// PlanId.
			foreach (var group in Groups.Keys)
			{
				foreach (var item in Groups[group])
				{
					var plan = _Model.Copy();
					
					//方案
					plan.GroupId = group;
				
					plan.PlanId = item;

					yield return plan;
				}
			}
		}
	}
}
