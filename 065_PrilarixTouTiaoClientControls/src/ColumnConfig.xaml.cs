/*
 * Builds a popup for choosing which grid columns appear for each material type. The constructor
 * walks every ColumnConfigEnum value, keeps only the entries that suit report or non-report mode,
 * and hands the id-to-label map, together with ColumnConfigHelper.mReportTypes, to ExColumnSet. It
 * also wires ExColumnSet's source callbacks to ColumnConfigHelper. SetData and SetCurrentType pick
 * the tab to show. When the popup's result is requested, ResultFilter calls GetValue, which saves
 * ExColumnSet's result and fires RefreshCurrentGrid if the save returns true.
 */
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls
{
	/// <summary>
	/// ColumnConfig.xaml 的交互逻辑
	/// </summary>
	public partial class ColumnConfig : Prilarix.TouTiao.Client.Controls.UserControlPopup, Prilarix.TouTiao.Client.Controls.Interface.IResultFilter<string>
	{
		/// <summary>
		/// Static, so it is shared by every instance; whatever delegate is assigned runs after any
		/// instance's save returns true.
		/// </summary>
		public static Action RefreshCurrentGrid;

		private Result<string> _Result = new Result<string>();
		public ColumnConfig(bool isReport = false)
		{
			InitializeComponent();
			this.InitColumnData(isReport);
		}

		/// <summary>
		/// 초기화 数据
		/// </summary>
		private void InitColumnData(bool isReport = false)
		{
			Dictionary<int, string> data = new Dictionary<int, string>();
			var columnConfigEnumType = typeof(ColumnConfigEnum);
			foreach (var _type in Enum.GetValues(typeof(ColumnConfigEnum)))
			{
				var _typeEnumStr = _type.ToString();
				if (isReport)
				{
					// In report mode, these bulk-editing, miniprogram, refresh and
					// separate-creative entries are left out of the list.
					if ("BulkCreativeSet".Equals(_typeEnumStr) || "MiniprogramTemplateInfoRefresh".Equals(_typeEnumStr) || "MiniprogramName".Equals(_typeEnumStr) || "MiniprogramAppId".Equals(_typeEnumStr) || "MiniprogramTemplateId".Equals(_typeEnumStr) || "TrackUrlRefresh".Equals(_typeEnumStr) || "IdeaInfoRefresh".Equals(_typeEnumStr) || "MetaInfoRefresh".Equals(_typeEnumStr) || "SeparateCreative".Equals(_typeEnumStr) || "SeparateCreativeBtn".Equals(_typeEnumStr))
					{
						continue;
					}
				}
				else if (_typeEnumStr.EndsWith("Report") || "OnlineMonitoring".Equals(_typeEnumStr))
				{
					// Outside report mode, any value whose name ends in "Report" is skipped, and
					// so is OnlineMonitoring; for example, BulkPlanReport is dropped while
					// BulkPlan stays.
					continue;
				}
				// The name comes from Enum.GetValues on the same type, so parsing maps it back to
				// its member; the int value becomes the key and GetAttachBinderData supplies the
				// label.
				var _typeNull = ParseEnumValue(_typeEnumStr, columnConfigEnumType);
				data[(int)_typeNull.Value] = _typeNull.Value.GetAttachBinderData();
			}
			this.ExColumnSet.SetSource(data,ColumnConfigHelper.mReportTypes);

			// ExColumnSet works with plain ints, so each callback casts the id back to
			// ColumnConfigEnum before asking ColumnConfigHelper for its models.
			this.ExColumnSet.GetSource += (int a) => ColumnConfigHelper.GetModels((ColumnConfigEnum)a);
			this.ExColumnSet.GetAllSource += () => ColumnConfigHelper.GetColumnConfig();
		}

		/// <summary>
		/// 컨버터
		/// </summary>
		/// <param name="dinValue"></param>
		/// <returns></returns>
		private Nullable<ColumnConfigEnum> ParseEnumValue(string dinValue, Type dEnumType)
		{
			try
			{
				return (ColumnConfigEnum)Enum.Parse(dEnumType, dinValue);
			}
			catch (Exception ex)
			{
				Feed.Logger.Error("컨버터分高级写法", ex);
				// Parse failures are logged and yield null instead of throwing.
				return default(ColumnConfigEnum?);
			}
		}


		public Result<string> Result
		{
			get { return this._Result; }
			set { this._Result = value; }
		}

		/// <summary>
		/// 获取用户数据
		/// </summary>
		/// <returns></returns>
		public override IResult ResultFilter()
		{
			return this.GetValue();
		}

		/// <summary>
		/// 获取值
		/// </summary>
		/// <returns></returns>
		public Result<string> GetValue()
		{
			try
			{
				// The save's boolean only decides whether the grid is refreshed; success is
				// returned whether it is true or false.
				if (ColumnConfigHelper.SaveColumnConfig(this.ExColumnSet.GetResult()))
				{
					RefreshCurrentGrid?.Invoke();
				}                
				return this.Result.Success();
			}
			catch (Exception ex)
			{
				// Any exception thrown while reading or saving the configuration is logged and
				// turned into a failed result.
				Feed.Logger.Error("列配置(确认)", ex);
				return Result.Fail("열 구성 실패");
			}
		}


		/// <summary>
		/// 设置值
		/// </summary>
		/// <param name="value"></param>
		public void SetValue(string value)
		{
		}

		// The form MainControl calls before it opens the column setup: hands on to SetCurrentType.
		public void SetData(ELocalMateriayType type) => SetCurrentType(type);

		/// <summary>
		/// Tab页切换
		/// </summary>
		/// <param name="a"></param>
		internal void SetCurrentType(ELocalMateriayType? a)
		{
			try
			{
				// BulkAccount is the tab used when the type is null or is not one of the cases
				// listed below.
				int val = (int)ColumnConfigEnum.BulkAccount;
				if (a != null)
				{
					switch (a)
					{
						case ELocalMateriayType.Plan: val = (int)ColumnConfigEnum.BulkPlan; break;
						case ELocalMateriayType.Group: val = (int)ColumnConfigEnum.BulkGroup; break;
						case ELocalMateriayType.Idea: val = (int)ColumnConfigEnum.BulkIdea; break;
						case ELocalMateriayType.ProceduralIdea: val = (int)ColumnConfigEnum.ProceduralIdea; break;
						case ELocalMateriayType.Keyword: val = (int)ColumnConfigEnum.BulkKeyword; break;

						case ELocalMateriayType.AccountReport: val = (int)ColumnConfigEnum.BulkAccountReport; break;
						case ELocalMateriayType.PlanReport: val = (int)ColumnConfigEnum.BulkPlanReport; break;
						case ELocalMateriayType.GroupReport: val = (int)ColumnConfigEnum.BulkGroupReport; break;
						case ELocalMateriayType.IdeaReport: val = (int)ColumnConfigEnum.BulkIdeaReport; break;
						case ELocalMateriayType.KeywordReport: val = (int)ColumnConfigEnum.BulkKeywordReport; break;
						case ELocalMateriayType.SearchwordReport: val = (int)ColumnConfigEnum.BulkSearchwordReport; break;
						case ELocalMateriayType.RegionReport: val = (int)ColumnConfigEnum.RegionReport; break;
						case ELocalMateriayType.LiveRoomReport: val = (int)ColumnConfigEnum.LiveRoomReport; break;
					default:
						break;
					}
				}

				this.ExColumnSet.SetCurrentType(val); 
			}
			catch (Exception ex)
			{
				// A failure while switching tabs is only logged, so the popup stays on its
				// previous tab.
				Feed.Logger.Error("Tab页切换지", ex);
			}
		}
	}
}
