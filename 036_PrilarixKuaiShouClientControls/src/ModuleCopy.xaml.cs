/*
 * Shows a popup that copies chosen Kuaishou plans, with their checked ad groups and creatives,
 * from a source account into a target account, possibly several times over. SetValue fills
 * StackPanel_Child with one ModuleCopyPlan row per source plan. The account button's handler sets
 * AccId and pushes it into every row. The submit path (ResultFilter to GetValue) counts the
 * checked items and starts PublishDirect on a pool thread. PublishDirect creates plans, then
 * groups, then creatives through the API, marks each row's outcome and sets IsFinish when its
 * pending count reaches zero, after which the next submit returns success. Worker threads reach
 * the rows only through InvokeHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Common;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
// The Kuaishou API's Plan, Group and Idea, and the account's plan and account look-ups (KuaiShouDataHelper).
using Plan = QuaveNor.Feed.Kuaishou.Plan;
using Group = QuaveNor.Feed.Kuaishou.Group;
using Idea = QuaveNor.Feed.Kuaishou.Idea;
using MAccount = KuaiShouClient.Data.KuaiShouDataHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
	/// <summary>
	/// ModuleCopy.xaml 的交互逻辑
	/// </summary>
	public partial class ModuleCopy : UserControlPopup, IResultFilter<MAccountCopyItem>
	{
		/// <summary>
		/// Status icons shared by every instance, loaded once by the static constructor from
		/// relative resource URIs.
		/// </summary>
		public static ImageSource ImageFinishBrush;
		public static ImageSource ImageErroBrush;
		public static ImageSource ImageWarnBrush;

		/// <summary>
		/// 复制份数面板
		/// </summary>
		public StackPanel StarkPanel_CopyNum;
		/// <summary>
		/// 复制份数标题
		/// </summary>
		public JwTextBlock JwTextBlock_CopyNum;
		/// <summary>
		/// 复制份数
		/// </summary>
		public JwTextBoxNumberInteger JwTextBoxNumberInteger_CopyNum;

		/// <summary>
		/// 账户ID
		/// </summary>
		private long AccId = 0;
		/// <summary>
		/// Number of copy rounds; read from the number box in GetValue and used by PublishDirect
		/// both as the loop bound and as the multiplier of every counter.
		/// </summary>
		private int CopyNum = 1;
		private bool _isFresh = false;
		/// <summary>
		/// Set by PublishDirect when nothing counted is left pending; it makes GetValue return
		/// success and makes SetLoading label the button "关闭".
		/// </summary>
		private bool _isFinish = false;
		public bool IsFresh
		{
			get { return _isFresh; }
			set { _isFresh = value; }
		}
		public bool IsFinish
		{
			get { return _isFinish; }
			set { _isFinish = value; }
		}
		/// <summary>
		/// Static, so it is shared by every ModuleCopy instance; guards the batch subtraction of
		/// creative counts from publishCount.
		/// </summary>
		private static readonly object lockObj = new object();

		private Result<MAccountCopyItem> _result = new Result<MAccountCopyItem>();
		public Result<MAccountCopyItem> Result
		{
			get { return _result; }
			private set { _result = value; }
		}

		static ModuleCopy()
		{
			ImageFinishBrush = new BitmapImage(new Uri("/Resources/Images/copy_finish.png", UriKind.RelativeOrAbsolute));
			ImageErroBrush = new BitmapImage(new Uri("/Resources/Images/copy_error.png", UriKind.RelativeOrAbsolute));
			ImageWarnBrush = new BitmapImage(new Uri("/Resources/Images/copy_warn.png", UriKind.RelativeOrAbsolute));
		}

		/// <summary>
		/// Wires the account button and builds the copy-count controls. The integer box starts at 1
		/// and is limited to 1–20. SetLoading(false) gives the submit button its idle "复制" label,
		/// since IsFinish is still false.
		/// </summary>
		public ModuleCopy()
		{
			InitializeComponent();

			//账户
			JwButton_Edit_Account.Click += JwButton_Edit_Account_Click;

			JwButton_Edit_Account.HorizontalAlignment = HorizontalAlignment.Center;
			JwButton_Edit_Account.Content = "选择账户";
			JwButton_Edit_Account.ToolTip = "选择账户";

			//数量
			StarkPanel_CopyNum = new StackPanel();
			StarkPanel_CopyNum.Orientation = Orientation.Horizontal;

			JwTextBlock_CopyNum = new JwTextBlock();
			JwTextBlock_CopyNum.Text = "复制份数";
			JwTextBlock_CopyNum.FontWeight = FontWeights.Bold;

			JwTextBoxNumberInteger_CopyNum = new JwTextBoxNumberInteger();
			JwTextBoxNumberInteger_CopyNum.Value = 1;
			JwTextBoxNumberInteger_CopyNum.MinValue = 1;
			JwTextBoxNumberInteger_CopyNum.MaxValue = 20;
			JwTextBoxNumberInteger_CopyNum.Width = 50;
			JwTextBoxNumberInteger_CopyNum.Margin = new Thickness(10, 0, 0, 0);
			JwTextBoxNumberInteger_CopyNum.IsIncDecButtonsVisible = true;
			CopyNum = 1;
			SetButton(ButtonType.Submit, "复制");
			SetLoading(false);
		}

		/// <summary>
		/// 获取结果
		/// </summary>
		/// <returns></returns>
		public Result<MAccountCopyItem> GetValue()
		{
			// Runs on submit, and the order of checks matters. A finished copy returns success at
			// once. A missing target account, or a panel disabled by SetLoading while publishing,
			// refuses a new run. The walk below counts each checked plan, each checked group and
			// each checked creative under them; unchecked plans and groups are skipped with all
			// their children. Example: one plan with two groups holding three checked creatives
			// gives count 6.
			TrackingManager.ClickAsync(ETrackCode.点击, 1001001, "计划复制页转换", "CopyNum");
			try
			{
				if (IsFinish)
				{
					return Result.Success();
				}
				if (string.IsNullOrEmpty(JwTextBlock_TargetAccount.Text))
				{
					return Result.Fail("请选择账户");
				}
				if (!StackPanel_Main.IsEnabled)
				{
					return Result.Fail("网络操作中");
				}
				// Falls back to 0 when the value cannot be read. With 0, PublishDirect runs no
				// rounds, publishCount is 0 and the copy is marked finished.
				CopyNum = Prilarix.Common.MyConvert.ToInt(JwTextBoxNumberInteger_CopyNum.Value, 0);
				// Set before the selection check below, so it is true even when that check then
				// fails.
				IsFresh = true;

				List<ModuleCopyPlan> planCopyItems = new List<ModuleCopyPlan>();
				int count = 0;
				foreach (object objItemPlanControl in StackPanel_Child.Children)
				{
					if (objItemPlanControl is ModuleCopyPlan itemPlanControl)
					{
						if (!itemPlanControl.IsPublishChecked)
						{
							continue;
						}
						planCopyItems.Add(itemPlanControl);
						count++;
						foreach (object objItemGroupControl in itemPlanControl.StackPanel_Child.Children)
						{
							if (objItemGroupControl is ModuleCopyGroup itemGroupControl)
							{
								if (!itemGroupControl.IsPublishChecked)
								{
									continue;
								}
								count++;
								// Unit type 7 groups hold ModuleCopyAdvProgramIdea children and
								// other groups hold ModuleCopyIdea, so only the matching type is
								// counted.
								if (itemGroupControl.SourceUnitType == 7)
								{
									foreach (object objIdeaControl in itemGroupControl.StackPanel_Child.Children)
									{
										if (objIdeaControl is ModuleCopyAdvProgramIdea itemAdvIdeaControl)
										{
											if (!itemAdvIdeaControl.IsPublishChecked)
											{
												continue;
											}
											count++;
										}
									}
								}
								else
								{
									foreach (object objIdeaControl in itemGroupControl.StackPanel_Child.Children)
									{
										if (objIdeaControl is ModuleCopyIdea itemIdeaControl)
										{
											if (!itemIdeaControl.IsPublishChecked)
											{
												continue;
											}
											count++;
										}
									}
								}
							}
						}
					}
				}
				// Only plans are tested here: a checked plan with no checked groups still starts a
				// publish.
				if (planCopyItems.Count <= 0)
				{
					return Result.Fail("没有选择要转换的计划");
				}

				// Hiding the account button keeps AccId fixed while the worker thread uses it.
				JwButton_Edit_Account.Visibility = Visibility.Hidden;
				SetLoading(true);
				// SetLoading(false) runs only after PublishDirect returns, so the button is
				// re-enabled and relabelled from IsFinish once every round has ended.
				ThreadHelper.Pool(() =>
				{
					PublishDirect(planCopyItems, count);
					SetLoading(false);
				}, "发布线程");


				// The empty failure reports the work as not done while the background publish
				// runs; the next submit after IsFinish is set returns success.
				return Result.Fail("");
			}
			catch (Exception ex)
			{
				Logger.Error("转换账户异常", ex);
				return Result.Fail("转换账户失败");
			}
		}

		/// <summary>
		/// 发布
		/// </summary>
		private void PublishDirect(List<ModuleCopyPlan > planCopyItems, int count)
		{
			// Every counter is the per-round count times CopyNum. publishCount tracks items still
			// pending and decides IsFinish. currCount drives the progress bar, and allCount is its
			// fixed total, kept as a double for the percentage. Example: count 6 and CopyNum 2
			// give 12 for all three. Rounds run one after another; within a round, plans run in
			// parallel and each handles its groups and creatives in order, which is why the shared
			// counters use Interlocked.
			int publishCount = count;
			int currCount = count;
			double allCount = currCount * CopyNum;
			publishCount = publishCount * CopyNum;
			currCount = currCount * CopyNum;//进度条显示
			for (int i = 0; i < CopyNum; i++)
			{
				List<Result<MAccountCopyItem>> results = new List<Result<MAccountCopyItem>>();
				Parallel.ForEach(planCopyItems, (itemPlanControl) =>
				{
					try
					{
						long planId = 0;
						// From the second round on, the plan is recreated even if it was published
						// in round one, and names get a time suffix in yyMMddHHmmss form.
						if (i > 0)
						{
							itemPlanControl.IsPublish = false;
							itemPlanControl.TarPlanId = 0;
						}

						if (!itemPlanControl.IsPublish)
						{
							// A validation failure marks the plan failed and returns, so none of
							// its groups or creatives are tried in this round.
							Result<PlanEdit> planEditResult = itemPlanControl.GetValue();
							if (planEditResult.State != ResultState.Ok)
							{
								results.Add(new Result<MAccountCopyItem>().Fail(planEditResult.Fails));
								itemPlanControl.SetPublisState(ECopyLocalStatus.Falied, planEditResult.Fails[0].Message);
								return;
							}
							// No data yields a warning state and counts the plan as done without
							// calling the API.
							if (planEditResult.Data == null)
							{
								Interlocked.Decrement(ref publishCount);
								itemPlanControl.SetPublisState(ECopyLocalStatus.Warn, "");
							}
							else
							{
								string message = string.Empty;
								try
								{
									if (i > 0)
									{
										planEditResult.Data.PlanName = planEditResult.Data.PlanName + "_" + DateTime.Now.ToString("yyMMddHHmmss");
									}
									// An API failure returns from the lambda. The finally block
									// still marks the row failed with the API message, and
									// publishCount is left unchanged, so the copy cannot finish.
									Return<PlanInfo> retPlan = Plan.Add(AccId, planEditResult.Data);
									if (retPlan.Status != SDK.EStatus.成功)
									{
										message = retPlan.Message;
										results.Add(new Result<MAccountCopyItem>().Fail(message));
										return;
									}
									Interlocked.Decrement(ref publishCount);
									// The new plan id becomes the parent for its groups. The plan
									// is then switched to the 投放中 put status and requested again
									// by its id.
									itemPlanControl.TarPlanId = retPlan.Data.PlanId.GetValueOrDefault();
									Plan.EditPutStatus(AccId, new long[] { retPlan.Data.PlanId.Value }, EPutStatus.投放中);
									Plan.List(AccId, new PlanList { Id = itemPlanControl.TarPlanId }, true);
								}
								catch (Exception ex)
								{
									Logger.Error($"计划投放失败", ex);
									// An empty exception message falls back to a fixed text, so
									// the finally block still sees a non-empty message and marks
									// the row failed.
									message = string.IsNullOrEmpty(ex.Message) ? "计划投放失败" : ex.Message;
									results.Add(new Result<MAccountCopyItem>().Fail(message));
									return;
								}
								finally
								{
									if (!string.IsNullOrEmpty(message))
									{
										itemPlanControl.SetPublisState(ECopyLocalStatus.Falied, message);
									}
									else
									{
										itemPlanControl.SetPublisState(ECopyLocalStatus.Sucessed, "");
									}
								}
							}
						}
						else
						{
							// Only possible in the first round, since later rounds clear
							// IsPublish; the plan counts as done and its existing TarPlanId is
							// reused.
							Interlocked.Decrement(ref publishCount);
						}
						//请求单元
						planId = itemPlanControl.TarPlanId;
						List<ModuleCopyGroup> groupCopyItems = new List<ModuleCopyGroup>();
						// The children are read on the UI thread through InvokeHelper; the
						// collected list is then walked on this worker thread.
						InvokeHelper.Invoke(itemPlanControl, () =>
						{
							foreach (object objItemGroupControl in itemPlanControl.StackPanel_Child.Children)
							{
								if (objItemGroupControl is ModuleCopyGroup itemGroupControl)
								{
									if (!itemGroupControl.IsPublishChecked)
									{
										continue;
									}
									groupCopyItems.Add(itemGroupControl);
								}
							}
						});
						foreach (ModuleCopyGroup itemGroupControl in groupCopyItems)
						{
							// currCount drops once per group and once per creative, never per
							// plan, so the bar tracks groups and creatives only.
							Interlocked.Decrement(ref currCount);
							SetLoadingContent(allCount, currCount);
							long groupId = 0;
							if (i > 0)
							{
								itemGroupControl.IsPublish = false;
								itemGroupControl.TarGroupId = 0;
							}
							if (!itemGroupControl.IsPublish)
							{
								Result<GroupEdit> groupEditResult = null;
								// The group row's GetValue runs through InvokeHelper before its
								// result is checked on this thread.
								InvokeHelper.Invoke(itemGroupControl, () =>
								{
									groupEditResult = itemGroupControl.GetValue();
								});
								// A failed group is marked and skipped together with its
								// creatives; the next group still runs.
								if (groupEditResult.State != ResultState.Ok)
								{
									results.Add(new Result<MAccountCopyItem>().Fail(groupEditResult.Fails));
									itemGroupControl.SetPublisState(ECopyLocalStatus.Falied, groupEditResult.Fails[0].Message);
									continue;
								}
								if (groupEditResult.Data == null)
								{
									Interlocked.Decrement(ref publishCount);
									itemGroupControl.SetPublisState(ECopyLocalStatus.Warn, "");
								}
								else
								{
									GroupEdit group = groupEditResult.Data;
									// Links the group to the plan created or reused above.
									group.PlanId = planId;
									if (i > 0)
									{
										group.GroupName = group.GroupName + "_" + DateTime.Now.ToString("yyMMddHHmmss");
									}
									Return<GroupInfo> retGroup = Group.Add(AccId, group);
									if (retGroup.Status != SDK.EStatus.成功)
									{
										string message = retGroup.Message;
										itemGroupControl.SetPublisState(ECopyLocalStatus.Falied, message);
										results.Add(new Result<MAccountCopyItem>().Fail(message));
										continue;
									}
									Interlocked.Decrement(ref publishCount);
									itemGroupControl.SetPublisState(ECopyLocalStatus.Sucessed, "");
									// The returned group id becomes the parent for its creatives;
									// it is 0 if the API returned none.
									itemGroupControl.TarGroupId = retGroup.Data.GroupId.GetValueOrDefault();

									Group.List(AccId, new GroupList { Ids = new long[] { itemGroupControl.TarGroupId } }, SDK.DataOperation.数据库);
								}
							}
							else
							{
								Interlocked.Decrement(ref publishCount);
							}
							groupId = itemGroupControl.TarGroupId;
							//请求创意
							if (itemGroupControl.SourceUnitType == 7)
							{
								List<ModuleCopyAdvProgramIdea> ideaCopyItems = new List<ModuleCopyAdvProgramIdea>();
								InvokeHelper.Invoke(itemGroupControl, () =>
								{
									foreach (object objIdeaControl in itemGroupControl.StackPanel_Child.Children)
									{
										if (objIdeaControl is ModuleCopyAdvProgramIdea itemAdvIdeaControl)
										{
											if (!itemAdvIdeaControl.IsPublishChecked)
											{
												continue;
											}
											ideaCopyItems.Add(itemAdvIdeaControl);
										}
									}
								});
								// count2 counts creatives that need nothing more: already
								// published, without data, or created now. Failures are not
								// counted.
								int count2 = 0;
								foreach (ModuleCopyAdvProgramIdea ideaItem in ideaCopyItems)
								{
									Interlocked.Decrement(ref currCount);
									SetLoadingContent(allCount, currCount);
									if (i > 0)
									{
										ideaItem.IsPublish = false;
										ideaItem.TarIdeaId = 0;
									}
									if (ideaItem.IsPublish)
									{
										count2++;
										continue;
									}
									Result<ProgramIdeaEdit> ideaEditResult =  ideaItem.GetValue();
									if (ideaEditResult.State != ResultState.Ok)
									{
										results.Add(new Result<MAccountCopyItem>().Fail(ideaEditResult.Fails));
										ideaItem.SetPublisState(itemGroupControl, ECopyLocalStatus.Falied, ideaEditResult.Fails[0].Message);
										continue;
									}
									if (ideaEditResult.Data == null)
									{
										ideaItem.SetPublisState(itemGroupControl, ECopyLocalStatus.Warn, "");
										count2++;
										continue;
									}
									ProgramIdeaEdit idea = ideaEditResult.Data;
									idea.GroupId = groupId;
									if (i > 0)
									{
										// Program creatives take the time suffix on PackageName
										// instead of a creative name.
										idea.PackageName = idea.PackageName + "_" + DateTime.Now.ToString("yyMMddHHmmss");
									}
									bool canNext = true;
									// Each photo is checked, and material owned by another account
									// is first uploaded into the creative's account.
									// CreativeMaterialType 1 uploads as an image and anything else
									// as a video; the returned id replaces PhotoId.
									foreach (PhotoList photo in idea.PhotoList)
									{
										if (photo.VideoAccountId != idea.AccountId)
										{
											Return<MFileInfo> retVideo = Video.UploadVideo(idea.AccountId, (photo.CreativeMaterialType == 1 ? EUploadVideoType.Image : EUploadVideoType.Video), photo.VideoPath, photo.VideoName);
											if (retVideo.Status != SDK.EStatus.成功)
											{
												ideaItem.SetPublisState(itemGroupControl, ECopyLocalStatus.Falied, retVideo.Message);
												results.Add(new Result<MAccountCopyItem>().Fail(retVideo.Message));
												canNext = false;
												break;
											}
											photo.PhotoId = Prilarix.Common.MyConvert.ToLong(retVideo.Data.Id, 0);
										}
										// The cover is uploaded as a vertical image unless smart
										// cover is on and the image already belongs to the
										// creative's account. Any failed upload marks the creative
										// failed and stops its photo loop.
										if (!(idea.SmartCover == true && photo.ImageAccountId == idea.AccountId))
										{
											//验证图片尺寸
											ImageSizeHelper.ImageSizeCheck(photo.ImagePath);
											Return<MFileInfo> retImage = SDK.Feed.Kuaishou.Image.UploadImage(idea.AccountId, EUploadImageType.竖版图, photo.ImagePath);

											if (retImage.Status != SDK.EStatus.成功)
											{
												ideaItem.SetPublisState(itemGroupControl, ECopyLocalStatus.Falied, retImage.Message);
												results.Add(new Result<MAccountCopyItem>().Fail(retImage.Message));
												canNext = false;
												break;
											}
										}
									}

									// canNext is false after any failed upload, so no creative is
									// added with partial material.
									if (canNext)
									{
										Return<ProgramIdeaInfo> retIdea = Idea.Add(AccId, idea);
										if (retIdea.Status != SDK.EStatus.成功)
										{
											string message = retIdea.Message;
											ideaItem.SetPublisState(itemGroupControl, ECopyLocalStatus.Falied, message);
											results.Add(new Result<MAccountCopyItem>().Fail(message));
											continue;
										}
										count2++;
										ideaItem.SetPublisState(itemGroupControl, ECopyLocalStatus.Sucessed, "");

										Idea.List(AccId, new ProgramIdeaList { Ids = new long[] { retIdea.Data.GroupId.GetValueOrDefault() } });
									}
								}
								// History is saved only when every checked creative of the group
								// ended in count2. Example: three checked with one failure gives
								// count2 2, so nothing is saved.
								if (count2 == ideaCopyItems.Count)
								{
									itemGroupControl.SaveHistoryData();
								}
								// The group's count2 is taken from publishCount in one step under
								// the static lock.
								lock (lockObj)
								{
									publishCount -= count2;
								}
							}
							else
							{
								List<ModuleCopyIdea> ideaCopyItems = new List<ModuleCopyIdea>();
								InvokeHelper.Invoke(itemGroupControl, () =>
								{
									foreach (object objIdeaControl in itemGroupControl.StackPanel_Child.Children)
									{
										if (objIdeaControl is ModuleCopyIdea itemIdeaControl)
										{
											if (!itemIdeaControl.IsPublishChecked)
											{
												continue;
											}
											ideaCopyItems.Add(itemIdeaControl);
										}
									}
								});
								int count2 = 0;
								foreach (ModuleCopyIdea ideaItem in ideaCopyItems)
								{
									Interlocked.Decrement(ref currCount);
									SetLoadingContent(allCount, currCount);
									if (i > 0)
									{
										ideaItem.IsPublish = false;
										ideaItem.TarIdeaId = 0;
									}
									if (ideaItem.IsPublish)
									{
										count2++;
										continue;
									}
									Result<IdeaEdit> IdeaEditResult = ideaItem.GetValue();
									if (IdeaEditResult.State != ResultState.Ok)
									{
										results.Add(new Result<MAccountCopyItem>().Fail(IdeaEditResult.Fails));
										ideaItem.SetPublisState(ECopyLocalStatus.Falied, IdeaEditResult.Fails[0].Message);
										continue;
									}
									if (IdeaEditResult.Data == null)
									{
										ideaItem.SetPublisState(ECopyLocalStatus.Warn, "");
										count2++;
										continue;
									}
									IdeaEdit idea = IdeaEditResult.Data;
									idea.PlanId = planId;
									idea.GroupId = groupId;
									if (i > 0)
									{
										idea.IdeaName = idea.IdeaName + "_" + DateTime.Now.ToString("yyMMddHHmmss");
									}
									// The video is uploaded into the creative's account only when
									// it came from another account; the returned id replaces
									// PhotoId.
									if (idea.VideoAccountId != idea.AccountId)
									{
										Return<MFileInfo> retVideo = Video.UploadVideo(idea.AccountId, (idea.CreativeMaterialType == 1 ? EUploadVideoType.Image : EUploadVideoType.Video), idea.VideoPath, idea.VideoName);
										if (retVideo.Status != SDK.EStatus.成功)
										{
											ideaItem.SetPublisState(ECopyLocalStatus.Falied, retVideo.Message);
											results.Add(new Result<MAccountCopyItem>().Fail(retVideo.Message));
											continue;
										}
										idea.PhotoId = retVideo.Data.Id;
									}
									// The image is uploaded only when an image token exists and
									// the image belongs to another account; the returned id
									// replaces ImageToken.
									if (idea.ImageToken != null && idea.ImageAccountId != idea.AccountId)
									{
										//图片验证
										ImageSizeHelper.ImageSizeCheck(idea.ImagePath);
										Return<MFileInfo> retImage = SDK.Feed.Kuaishou.Image.UploadImage(idea.AccountId, EUploadImageType.竖版图, idea.ImagePath);
										if (retImage.Status != SDK.EStatus.成功)
										{
											ideaItem.SetPublisState(ECopyLocalStatus.Falied, retImage.Message);
											results.Add(new Result<MAccountCopyItem>().Fail(retImage.Message));
											continue;
										}
										idea.ImageToken = retImage.Data.Id;
									}
									Return<IdeaInfo> retIdea = Idea.Add(AccId, idea);
									if (retIdea.Status != SDK.EStatus.成功)
									{
										string message = retIdea.Message;
										ideaItem.SetPublisState(ECopyLocalStatus.Falied, message);
										results.Add(new Result<MAccountCopyItem>().Fail(message));
										continue;
									}
									count2++;
									ideaItem.SetPublisState(ECopyLocalStatus.Sucessed, "");

									Idea.List(AccId, new IdeaList { Ids = new long[] { retIdea.Data.IdeaId.GetValueOrDefault() } });

								}
								if (count2 == ideaCopyItems.Count)
								{
									itemGroupControl.SaveHistoryData();
								}
								lock (lockObj)
								{
									publishCount -= count2;
								}
							}
						}
					}
					catch (Exception ex)
					{
						// Any exception ends this plan's work for the round while the other plans
						// continue; the items it leaves uncounted keep IsFinish false.
						Logger.Error("转换:" + itemPlanControl.SourcePlanName, ex);
					}
				});
			}
			// Example: 12 pending with 11 done leaves publishCount at 1, so IsFinish stays false
			// and the button keeps its copy label.
			IsFinish = publishCount <= 0;
		}

		/// <summary>
		/// 结果
		/// </summary>
		/// <returns></returns>
		public  override IResult ResultFilter()
		{
			// The popup's submit route; it only forwards to GetValue.
			return GetValue();
		}

		/// <summary>
		/// Rebuilds the list on a pool thread. It clears the rows and the target account on the UI
		/// thread, loads the source plans off that thread, then adds one ModuleCopyPlan per plan
		/// back on the UI thread. Clearing the target text means GetValue refuses a copy until a
		/// target account is chosen again.
		/// </summary>
		public void SetValue(MAccountCopyItem data)
		{
			ThreadHelper.Pool(() =>
			{
				InvokeHelper.Invoke(StackPanel_Child, () =>
				{
					StackPanel_Child.Children.Clear();
					JwTextBlock_SourceAccount.Text = data.AccountId + "(" + data.AccountName + ")";
					this.JwTextBlock_TargetAccount_Click();
				});
				var plans = MAccount.ListPlans(data.AccountId, data.PlanIds);
				InvokeHelper.Invoke(StackPanel_Child, () =>
				{
					foreach (PlanEdit plan in plans)
					{
						ModuleCopyPlan itemPlanControl = new ModuleCopyPlan();
						itemPlanControl.SourcePlanName = plan.PlanName;
						itemPlanControl.SourcePlanId = plan.PlanId;
						itemPlanControl.SourceAccountId = data.AccountId;
						itemPlanControl.ApplyGroupLinkUrlEvent += ApplyGroupLinkUrl;
						itemPlanControl.ApplyGroupAppEvent += ApplyGroupApp;
						// Registers ApplyTrackUrl with TrackHelper; the same handler is passed
						// again for every plan row.
						TrackHelper.GetUrl(ApplyTrackUrl);
						itemPlanControl.SetValue(plan);
						StackPanel_Child.Children.Add(itemPlanControl);
						DoEventHelper.DoEvent();
					}
				});
			}, "模板重置");
		}

		// ModuleCopyIdea (ActionLinkUrl) and ModuleCopyAdvProgramIdea (as PLinkUrl.AddLinkUrl) apply a click-track
		// link to every checked creative: through the handler the plan rows handed over (TrackHelper.GetUrl).
		internal static void ActionLinkUrl(string url) => TrackHelper.ApplyUrl?.Invoke(url);

		/// <summary>
		/// Alias of ActionLinkUrl; when no handler is registered, the null-conditional call does
		/// nothing.
		/// </summary>
		internal static void AddLinkUrl(string url) => ActionLinkUrl(url);

		/// <summary>
		/// 确认跟踪URL
		/// </summary>
		/// <param name="aUrl"></param>
		private void ApplyTrackUrl(string aUrl)
		{
			// Sets the target track URL text on every checked creative under the checked groups of
			// checked plans, on the UI thread. Children are cast directly, so each row must be a
			// ModuleCopyPlan or ModuleCopyGroup and each creative a ModuleCopyIdea or
			// ModuleCopyAdvProgramIdea; any other child type throws InvalidCastException.
			InvokeHelper.Invoke(StackPanel_Child, () =>
			{
				foreach (ModuleCopyPlan itemPlanControl in StackPanel_Child.Children)
				{
					if (itemPlanControl.IsPublishChecked)
					{
						foreach (ModuleCopyGroup itemUnitControl in itemPlanControl.StackPanel_Child.Children)
						{
							if (itemUnitControl.IsPublishChecked)
							{
								foreach (object objIdeaControl in itemUnitControl.StackPanel_Child.Children)
								{
									if (objIdeaControl is ModuleCopyIdea)
									{
										if (((ModuleCopyIdea)objIdeaControl).IsPublishChecked)
										{
											((ModuleCopyIdea)objIdeaControl).JwTextBlock_Target_TrackUrl.Text = aUrl;
										}
									}
									else
									{
										if (((ModuleCopyAdvProgramIdea)objIdeaControl).IsPublishChecked)
										{
											((ModuleCopyAdvProgramIdea)objIdeaControl).JwTextBlock_Target_TrackUrl.Text = aUrl;
										}
									}
								}
							}
						}
					}
				}
			});
		}

		/// <summary>
		/// Pushes the chosen app to every checked group of every checked plan; the typed foreach
		/// casts each child the same way ApplyTrackUrl does.
		/// </summary>
		private void ApplyGroupApp(MAppItem data)
		{
			InvokeHelper.Invoke(StackPanel_Child, () =>
			{
				foreach (ModuleCopyPlan itemPlanControl in StackPanel_Child.Children)
				{
					if (itemPlanControl.IsPublishChecked)
					{
						foreach (ModuleCopyGroup itemGroupControl in itemPlanControl.StackPanel_Child.Children)
						{
							if (itemGroupControl.IsPublishChecked)
							{
								itemGroupControl.ApplyGroupApp(data);
							}
						}
					}
				}
			});
		}

		/// <summary>
		/// Same walk as ApplyGroupApp, handing the link URL to each checked group.
		/// </summary>
		private void ApplyGroupLinkUrl(string url)
		{
			InvokeHelper.Invoke(StackPanel_Child, () =>
			{
				foreach (ModuleCopyPlan itemPlanControl in StackPanel_Child.Children)
				{
					if (itemPlanControl.IsPublishChecked)
					{
						foreach (ModuleCopyGroup itemGroupControl in itemPlanControl.StackPanel_Child.Children)
						{
							if (itemGroupControl.IsPublishChecked)
							{
								itemGroupControl.ApplyGroupLinkUrl(url);
							}
						}
					}
				}
			});
		}

		#region 目标账户选择
		/// <summary>
		/// 目标账户点击事件
		/// </summary>
		private void JwButton_Edit_Account_Click(object sender, RoutedEventArgs e)
		{
			// Lets the user pick one target account; cancelling or picking nothing leaves AccId
			// and the rows unchanged. The key is parsed to a long with 0 as the fallback, and the
			// label shows the item's text. Each plan row then gets the new id and is asked to
			// update its target plan on the UI thread.
			ModuleSelectBox wdSelectBox = new ModuleSelectBox();
			wdSelectBox.Width = 360;
			wdSelectBox.Height = 400;
			wdSelectBox.SelectBox.Title = "目标账户选择";
			wdSelectBox.SelectBox.SetStyle = JwSelectBoxStyleTag.Double;
			wdSelectBox.SelectBox.ShowCount = true;
			wdSelectBox.SelectBox.ShowSearch = true;
			wdSelectBox.SelectBox.SelectionMode = SelectionMode.Single;
			wdSelectBox.SetItemsSource(MAccount.Find_Accounts(), true);
			if (!ShellWindow.PopupShowDialog("目标账户选择",
				wdSelectBox, Window.GetWindow(this)))
			{
				return;
			}

			List<KeyValueItem> data = wdSelectBox.Result.Data;
			if (data.Count <= 0)
			{
				return;
			}
			JwButton_Edit_Account.HorizontalAlignment = HorizontalAlignment.Right;
			JwButton_Edit_Account.Content = "重新选择";
			JwButton_Edit_Account.ToolTip = "重新选择";
			KeyValueItem keyValueItem = data[0];
			long accId = Prilarix.Common.MyConvert.ToLong(keyValueItem.Key, 0);
			JwTextBlock_TargetAccount.Text = keyValueItem.Value;
			AccId = accId;
			ThreadHelper.Pool(() =>
			{
				InvokeHelper.Invoke(StackPanel_Child, () =>
				{
					foreach (object objItemPlanControl in StackPanel_Child.Children)
					{
						ModuleCopyPlan itemPlanControl = objItemPlanControl as ModuleCopyPlan;
						itemPlanControl.TarAccountId = accId;
						itemPlanControl.UpdateTargetPlan(accId);
					}
				});
			}, "更新目标账户");
		}

		/// <summary>
		/// 切换到目标账户之后
		/// </summary>
		private void JwTextBlock_TargetAccount_Click()
		{
			// Only clears the label; GetValue then reports "请选择账户" until an account is chosen.
			JwTextBlock_TargetAccount.Text = "";
		}

		#endregion


		#region 设置控件状态


		/// <summary>
		/// 显示加载框
		/// </summary>
		public void SetLoading(bool isLoading)
		{
			// Sets the submit button and the panel on the UI thread. The label is "复制" when idle
			// and "账户转换中" while loading, and IsFinish overrides both with "关闭". Disabling
			// StackPanel_Main is also what GetValue checks to reject a second run.
			InvokeHelper.Invoke(JwImageAwesome_Publish_Loading, () =>
			{
				bool isEnabled = !isLoading;
				string title = "复制";
				if (isLoading)
				{
					title = "账户转换中";
				}
				if (IsFinish)
				{
					title = "关闭";
				}
				SetButton(ButtonType.Submit, Visibility.Visible, title, JwButtonStyleTag.Yellow, isEnabled);
				JwImageAwesome_Publish_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
				StackPanel_Main.IsEnabled = isEnabled;
			});
		}

		/// <summary>
		/// 显示加载进度
		/// </summary>
		public void SetLoadingContent(double allCount, int curcount)
		{
			// Queued with BeginInvoke, so worker threads do not wait on the UI. Progress is the
			// completed share of allCount, capped at 99 so it never shows complete. Example:
			// allCount 12 and curcount 7 give 41.67%; an allCount of 0 shows no text.
			InvokeHelper.BeginInvoke(JwImageAwesome_Publish_Loading, () =>
			{
				string strProgressValue = string.Empty;
				if (allCount > 0)
				{
					double dblProgressValue = ((allCount - curcount) / allCount) * 100;
					if (dblProgressValue >= 100)
					{
						dblProgressValue = 99;
					}
					strProgressValue = dblProgressValue.ToString("0.00") + "%";
				}
				this.JwImageAwesome_Publish_Loading.Content = strProgressValue;
			});
		}
		#endregion
	}
}
