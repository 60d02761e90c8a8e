/*
 * Shows an ad-material report for the accounts picked in the left tree, with one grid row per
 * material MD5, and exports the selected rows to CSV. The "look" button builds the report on a
 * pool thread and then refreshes the grid. The grid calls back into LoadData, which reads the
 * image or the video report table depending on the isVideo flag that the material-type selector
 * sets. Both queries group rows by MD5, summing the metrics and taking the largest file name. The
 * export path skips the thumbnail column and writes the rest through a progress window. The saved
 * date range is restored on the first Loaded event only.
 */
using CsvHelper;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Ellanix.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Config = QuaveNor.Config;
using ClientHelper = ClientHelpers.ClientHelper;
using EMessageType = Prilarix.Control.JwMessageBoxImage;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	public partial class ReportMaterialControl : MainControlContent
	{
		/// <summary>
		/// Created once by InitColumns and kept so the material-type selector can later change its
		/// title without rebuilding the grid's columns.
		/// </summary>
		private ExGridMemColumn imageColumn;

		/// <summary>
		/// WPF can raise Loaded more than once, for example when the control is removed from and
		/// added back to the visual tree, so this flag makes the saved date range load only the
		/// first time and not overwrite a range the user picked later.
		/// </summary>
		private bool loadedOnce;

		/// <summary>
		/// Starts as true in the constructor and follows the material-type selector (key "1" means
		/// video). LoadData reads it to pick which report table to query.
		/// </summary>
		private bool isVideo;

		/// <summary>
		/// One grid row, keyed by MD5. GetColumnValue is how the grid and the CSV export read cells
		/// by column name, so each column key built in InitColumns must match a case in its switch,
		/// or the cell comes back null.
		/// </summary>
		public class ReportMaterialItem : ExGridMemItem
		{
			public bool isvideo
			{
				get;
				set;
			}

			/// <summary>
			/// Resolves a local preview file and returns null when no such file exists on disk.
			/// Videos use "&lt;md5&gt;.jpg" in the small-report-image folder. Images use the MD5
			/// plus the extension taken from the last dot of filename in the image folder, so md5
			/// "abc" with filename "banner.png" gives "&lt;image folder&gt;/abc.png".
			/// </summary>
			public string imageurl
			{
				get
				{
					string userMaterialPath;
					// isvideo is set only by LoadVideoReport, so rows that LoadImageReport builds
					// always take the image branch below.
					if (this.isvideo)
					{
						userMaterialPath = Config.GetUserMaterialPath(Prilarix.Common.EPlatform.BaiduFeed, EForderType.报表小图);
						string text = Path.Combine(userMaterialPath, this.md5 + ".jpg");
						string result;
						if (File.Exists(text))
						{
							result = text;
						}
						else
						{
							result = null;
						}
						return result;
					}
					userMaterialPath = Config.GetUserMaterialPath(Prilarix.Common.EPlatform.BaiduFeed, EForderType.图片);
					// Without a file name there is no extension to attach to the MD5, so no path
					// can be built.
					if (!string.IsNullOrEmpty(this.filename))
					{
						int num = this.filename.LastIndexOf(".");
						string text2 = Path.Combine(userMaterialPath, this.md5 + this.filename.Substring(num));
						string result;
						if (!File.Exists(text2))
						{
							result = null;
						}
						else
						{
							result = text2;
						}
						return result;
					}
					return null;
				}
			}

			public string md5
			{
				get;
				set;
			}

			public string filename
			{
				get;
				set;
			}

			/// <summary>
			/// Rows are identified by MD5, and each query groups by MD5, so a single load yields at
			/// most one row per key.
			/// </summary>
			public override string GetKey()
			{
				return this.md5;
			}

			public int? ideacount
			{
				get;
				set;
			}

			public int? groupcount
			{
				get;
				set;
			}

			public int? display
			{
				get;
				set;
			}

			public int? click
			{
				get;
				set;
			}

			public double? cost
			{
				get;
				set;
			}

			public int? aggrformsubmitsuccess
			{
				get;
				set;
			}

			public int? aggrordersubmitsuccess
			{
				get;
				set;
			}

			public int? aggreffectiveconsults
			{
				get;
				set;
			}

			public int? highqualityconsults
			{
				get;
				set;
			}

			public int? aggrformclicksuccess
			{
				get;
				set;
			}

			public int? aggrreverseclicks
			{
				get;
				set;
			}

			public int? aggrconcultclicks
			{
				get;
				set;
			}

			public int? aggrphoneclicks
			{
				get;
				set;
			}

			public int? activeconversions
			{
				get;
				set;
			}

			public int? appregisterconversions
			{
				get;
				set;
			}

			public int? apppayconversions
			{
				get;
				set;
			}

			public int? aggrpageviews
			{
				get;
				set;
			}

			public int? aggrtongjiconversions
			{
				get;
				set;
			}

			public int? effectiveclient
			{
				get;
				set;
			}

			public int? weixincopyconversions
			{
				get;
				set;
			}

			public int? ecbuy
			{
				get;
				set;
			}

			public int? ecshoppingcart
			{
				get;
				set;
			}

			public int? ecfavorite
			{
				get;
				set;
			}

			public int? ecpagearrival
			{
				get;
				set;
			}

			public int? reservedownloadconversions
			{
				get;
				set;
			}

			public int? ecpaidsuccess
			{
				get;
				set;
			}

			public int? phonedialupconversions
			{
				get;
				set;
			}

			public int? retentions
			{
				get;
				set;
			}

			public int? keybehavior
			{
				get;
				set;
			}

			public int? ordersubmit
			{
				get;
				set;
			}

			public int? aggrminiprogramformsubmit
			{
				get;
				set;
			}

			public int? mpordersuccess
			{
				get;
				set;
			}

			public int? mpcallbuttonclicks
			{
				get;
				set;
			}

			public int? mpeffectiveconsults
			{
				get;
				set;
			}

			public int? mpthreeconsults
			{
				get;
				set;
			}

			public int? advisorycluecount
			{
				get;
				set;
			}

			public int? deeppagevisitconversions
			{
				get;
				set;
			}

			public int? conv
			{
				get;
				set;
			}

			/// <summary>
			/// Nullable metrics are boxed here, so a metric with no value arrives as null, and
			/// FormatValue then writes it as an empty string.
			/// </summary>
			public override object GetColumnValue(string aColumnName)
			{
				switch (aColumnName)
				{
				case "filename":
					return this.filename;
				case "isvideo":
					return this.isvideo;
				case "md5":
					return this.md5;
				case "imageurl":
					return this.imageurl;
				case "ideacount":
					return this.ideacount;
				case "groupcount":
					return this.groupcount;
				case "display":
					return this.display;
				case "click":
					return this.click;
				case "cost":
					return this.cost;
				case "aggrformsubmitsuccess":
					return this.aggrformsubmitsuccess;
				case "aggrordersubmitsuccess":
					return this.aggrordersubmitsuccess;
				case "aggreffectiveconsults":
					return this.aggreffectiveconsults;
				case "highqualityconsults":
					return this.highqualityconsults;
				case "aggrformclicksuccess":
					return this.aggrformclicksuccess;
				case "aggrreverseclicks":
					return this.aggrreverseclicks;
				case "aggrconcultclicks":
					return this.aggrconcultclicks;
				case "aggrphoneclicks":
					return this.aggrphoneclicks;
				case "activeconversions":
					return this.activeconversions;
				case "appregisterconversions":
					return this.appregisterconversions;
				case "apppayconversions":
					return this.apppayconversions;
				case "aggrpageviews":
					return this.aggrpageviews;
				case "aggrtongjiconversions":
					return this.aggrtongjiconversions;
				case "effectiveclient":
					return this.effectiveclient;
				case "weixincopyconversions":
					return this.weixincopyconversions;
				case "ecbuy":
					return this.ecbuy;
				case "ecshoppingcart":
					return this.ecshoppingcart;
				case "ecfavorite":
					return this.ecfavorite;
				case "ecpagearrival":
					return this.ecpagearrival;
				case "reservedownloadconversions":
					return this.reservedownloadconversions;
				case "ecpaidsuccess":
					return this.ecpaidsuccess;
				case "phonedialupconversions":
					return this.phonedialupconversions;
				case "retentions":
					return this.retentions;
				case "keybehavior":
					return this.keybehavior;
				case "ordersubmit":
					return this.ordersubmit;
				case "aggrminiprogramformsubmit":
					return this.aggrminiprogramformsubmit;
				case "mpordersuccess":
					return this.mpordersuccess;
				case "mpcallbuttonclicks":
					return this.mpcallbuttonclicks;
				case "mpeffectiveconsults":
					return this.mpeffectiveconsults;
				case "mpthreeconsults":
					return this.mpthreeconsults;
				case "advisorycluecount":
					return this.advisorycluecount;
				case "deeppagevisitconversions":
					return this.deeppagevisitconversions;
				case "conv":
					return this.conv;
				// Unknown column names give null instead of throwing, which becomes an empty CSV
				// cell on export.
				default:
					return null;
				}
			}
		}

		public ReportMaterialControl()
		{
			this.isVideo = true;
			base.SelectTreeItems = new List<MLeftTreeFilter>();
			// Must run before InitColumns, which reads the "ImageColumnTemplate" resource and the
			// grid that the markup defines.
			this.InitializeComponent();
			this.InitColumns();
			this.DateFrame_SelectRange.EndDate = new DateTime?(DateTime.Now);
			// Tall rows leave room for the material thumbnail in the image column.
			this.JwDataGrid_MaterialReport.RowHeight = 100.0;
			// The grid pulls its rows through this delegate each time it refreshes, so RefreshData
			// ends up in LoadData.
			this.JwDataGrid_MaterialReport.LoadDataSource = new ExGridMem.LoadDataSourceDelegate<IExGridMemItem>(this.LoadData);
			this.JwDataGrid_MaterialReport.SearchWatermark = "搜素素材MD5或文件名";
			this.JwDataGrid_MaterialReport.SearchUnique = "REPORT_MATERIAL_" + 304.ToString();
			// Export: needs at least one selected row. It asks for a target file, remembers that
			// file's folder as the next export path, and hands the work to a progress window.
			this.Button_Export_Report.Click += delegate(object a_0, RoutedEventArgs a_1)
			{
				try
				{
					// The title is "视频" (video) or "图片" (image). It names the suggested file, the
					// progress window and the tracking event.
					string title = this.isVideo ? "视频" : "图片";
					List<ReportMaterialControl.ReportMaterialItem> selectedList = this.JwDataGrid_MaterialReport.GetSelectedDataList<ReportMaterialControl.ReportMaterialItem>();
					if (selectedList == null || selectedList.Count == 0)
					{
						JwMessageBox.Show("暂无选中数据", EMessageType.Error, false, true);
					}
					else
					{
						string exportPath = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetExportPathEvent();
						string fileName = string.Empty;
						System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
						saveFileDialog.InitialDirectory = exportPath;
						// The suggested name is built from the remembered export folder, the title
						// and ".csv".
						saveFileDialog.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(exportPath, title, ".csv");
						saveFileDialog.DefaultExt = ".csv";
						saveFileDialog.Filter = "EXCEL文件|*.csv|All File(*.*)|*.*";
						saveFileDialog.RestoreDirectory = true;
						if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
							Prilarix.Data.V3.Ellanix.DataManager.Methods.SetExportPathEvent(fileInfo.DirectoryName);
							fileName = saveFileDialog.FileName;
							List<ExGridMemColumn> exGridMemColumns = new List<ExGridMemColumn>();
							if (this.JwDataGrid_MaterialReport.Columns != null && this.JwDataGrid_MaterialReport.Columns.Count > 0)
							{
								foreach (DataGridColumn dataGridColumn in this.JwDataGrid_MaterialReport.Columns)
								{
									ExGridMemColumn exGridMemColumn = dataGridColumn as ExGridMemColumn;
									// The image column holds local file paths, not report data, so
									// it is left out of the CSV. The columns that remain keep
									// their on-screen order.
									if (exGridMemColumn != null && !(exGridMemColumn.ColumnName == "imageurl"))
									{
										exGridMemColumns.Add(exGridMemColumn);
									}
								}
								// If no data columns remain, the dialog closes and nothing is
								// written.
								if (exGridMemColumns.Count != 0)
								{
									ClientHelper.BuildFileProgressClick(title, GuidEnum.CustomProgress_ClickName, new Action<CustomProgress>(delegate(CustomProgress progress)
									{
										// selectedList, exGridMemColumns and fileName are captured
										// here, so the export uses the selection as it was when
										// the button was clicked.
										this.ExportReport(progress, selectedList, exGridMemColumns, fileName, title);
									}), null);
								}
							}
						}
					}
				}
				catch (Exception exception)
				{
					Logrecord.Error("报表素材-点击导出报表", exception);
				}
			};
			// Look: checks permission, requires a chosen date type and an end date no earlier than
			// the start, then rebuilds the report with the accounts currently picked in the left
			// tree.
			this.Button_LookReport.Click += delegate(object a_0, RoutedEventArgs a_1)
			{
				try
				{
					if (!ClientHelper.CheckPermission(EPermissionOper.Look))
					{
						return;
					}
					if (this.DateFrame_SelectRange.SelectedDateType == EReportDateType.None)
					{
						JwMessageBox.Show("请指定查询时间");
					}
					else
					{
						MMaterialReportItem reportItem = new MMaterialReportItem();
						reportItem.AccountIds = new List<long>();
						foreach (MLeftTreeFilter mleftTreeFilter in this.SelectTreeItems)
						{
							reportItem.AccountIds.Add(mleftTreeFilter.accId);
						}
						reportItem.StartDate = this.DateFrame_SelectRange.SelectedStartDate;
						reportItem.EndDate = this.DateFrame_SelectRange.SelectedEndDate;
						if (reportItem.EndDate < reportItem.StartDate)
						{
							JwMessageBox.Show("结束时间，不能小于，开始时间");
						}
						else
						{
							// The button stays in its loading state until the background work has
							// finished. It is reset through BeginInvoke because the pool thread
							// cannot touch the control directly.
							this.Button_LookReport.IsLoading = true;
							// Order matters: BuildReport runs before RefreshData, so the grid
							// reads the rebuilt report. The range is saved only after that, so the
							// next first Loaded restores the range that was last queried.
							ThreadHelper.Pool(new Action(delegate
							{
								BMaterialReport.BuildReport(reportItem);
								this.RefreshData();
								Prilarix.Data.V3.Ellanix.DataManager.Methods.SetMaterialReportConfigEvent(new QuaveNor.Ellanix.V4.MaterialReportItem
								{
									StartDate = reportItem.StartDate,
									EndDate = reportItem.EndDate
								});
								InvokeHelper.BeginInvoke(new Action(delegate
								{
									this.Button_LookReport.IsLoading = false;
								}), this.Button_LookReport, true, DispatcherPriority.Normal);
							}), "ThreadReportMaterial");
						}
					}
				}
				catch (Exception exception)
				{
					Logrecord.Error("报表素材-点击查看", exception);
				}
			};
			this.JwGroupBox_MaterialType.SelectionChanged += delegate(object a, SelectionChangedEventArgs b)
			{
				// Switching type changes which table LoadData queries and relabels the image
				// column, then reloads the grid.
				this.isVideo = this.JwGroupBox_MaterialType.GetSelectedKey().ToString() == "1";
				if (this.imageColumn != null)
				{
					this.imageColumn.ColumnTitle = (this.isVideo ? "图片" : "视频");
				}
				this.RefreshData();
			};
			this.DateFrame_SelectRange.HideNoneType = true;
			// The default range runs from seven days ago to yesterday, keeping the current time of
			// day. On the 10th it gives the 3rd to the 9th. The selectable window spans two years
			// back up to today's date at midnight, which replaces the EndDate set just after
			// InitColumns.
			this.DateFrame_SelectRange.SelectedDateType = EReportDateType.Custom;
			this.DateFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-7.0);
			this.DateFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1.0);
			this.DateFrame_SelectRange.StartDate = new DateTime?(DateTime.Now.AddYears(-2));
			this.DateFrame_SelectRange.EndDate = new DateTime?(DateTime.Now.Date);
			base.Loaded += delegate(object a_0, RoutedEventArgs a_1)
			{
				try
				{
					if (this.loadedOnce)
					{
						return;
					}
					this.loadedOnce = true;
					// When a saved range exists, it replaces the seven-day default. With none
					// saved, the default stays.
					QuaveNor.Ellanix.V4.MaterialReportItem materialReportConfigEvent = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetMaterialReportConfigEvent();
					if (materialReportConfigEvent != null)
					{
						this.DateFrame_SelectRange.SelectedDateType = EReportDateType.Custom;
						this.DateFrame_SelectRange.HideNoneType = true;
						this.DateFrame_SelectRange.SelectedStartDate = materialReportConfigEvent.StartDate;
						this.DateFrame_SelectRange.SelectedEndDate = materialReportConfigEvent.EndDate;
					}
				}
				catch (Exception exception)
				{
					Logrecord.Error("报表素材-初始化状态", exception);
				}
			};
		}

		/// <summary>
		/// Runs inside the progress window that BuildFileProgressClick opens. It writes one header
		/// row of column titles, then one row per selected item in selection order, reading each
		/// cell through GetColumnValue and FormatValue.
		/// </summary>
		private void ExportReport(CustomProgress progress, List<ReportMaterialControl.ReportMaterialItem> selectedList, List<ExGridMemColumn> exGridMemColumns, string fileName, string title)
		{
			int total = selectedList.Count;
			int successCount = 0;
			progress.ReportProgress(0, total);
			int index = 0;
			// FileMode.Create overwrites a file that already exists at the chosen path.
			using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
			{
				// Encoding.Default is the platform's default text encoding, so the bytes written
				// depend on the machine running the export.
				using (StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default))
				{
					// CsvHelper quotes fields as needed using invariant culture. The false
					// argument means disposing the CsvWriter also disposes the StreamWriter
					// underneath it.
					using (CsvWriter csvWriter = new CsvWriter(streamWriter, CultureInfo.InvariantCulture, false))
					{
						foreach (ExGridMemColumn exGridMemColumn in exGridMemColumns)
						{
							csvWriter.WriteField(exGridMemColumn.ColumnTitle);
						}
						csvWriter.NextRecord();
						foreach (ReportMaterialControl.ReportMaterialItem reportMaterialItem in selectedList)
						{
							index++;
							// Every row counts as a success, so once the loop finishes the failure
							// count passed below is 0. An exception escapes before
							// ShowExportResult runs.
							successCount++;
							foreach (ExGridMemColumn exGridMemColumn2 in exGridMemColumns)
							{
								object value = reportMaterialItem.GetColumnValue(exGridMemColumn2.ColumnName);
								csvWriter.WriteField<object>(this.FormatValue(value));
							}
							// Progress is reported after a row's fields are written but before
							// NextRecord ends that row.
							progress.ReportProgress(index, total, successCount);
							csvWriter.NextRecord();
						}
					}
				}
			}
			progress.ShowExportResult(successCount, total - successCount, fileName, title, "导出报表");
			TrackingManager.ClickAsync(ETrackCode.Click, 1012000L, "报表素材-导出", title);
		}

		/// <summary>
		/// Turns null into an empty string and trims doubles to at most three decimals. For
		/// example, 12.34567 becomes "12.346", 5.5 becomes "5.5" and 0 becomes "0". Other values pass
		/// through unchanged.
		/// </summary>
		private object FormatValue(object value)
		{
			object result;
			if (value == null)
			{
				result = "";
			}
			else if (value != null && value.GetType() == typeof(double))
			{
				// A boxed double? with a value arrives as a plain double, so cost takes this
				// branch. ToString uses the current culture, so the decimal separator follows the
				// machine's settings.
				result = ((double)value).ToString("0.###");
			}
			else
			{
				result = value;
			}
			return result;
		}

		/// <summary>
		/// Builds the grid columns once: the thumbnail column first, then one text column per entry
		/// in the image report's display-column dictionary except md5. Video mode uses these same
		/// columns. On failure the error is logged and the grid is left without these columns.
		/// </summary>
		private void InitColumns()
		{
			try
			{
				DataTemplate cellTemplate = (this.Resources["ImageColumnTemplate"] as DataGridTemplateColumn).CellTemplate;
				List<ExGridMemColumn> list = new List<ExGridMemColumn>();
				if (this.imageColumn == null)
				{
					// The header starts as "图片" to match the initial isVideo value of true, and
					// the selection handler swaps it afterward. The "imageurl" key makes cells
					// read ReportMaterialItem.imageurl.
					this.imageColumn = new ExGridMemColumn("图片", "imageurl", cellTemplate, false, new ExGridMemSortDigit(null), new ExGridMemFilter(JwDataGridFilterType.TextEdit, null), null, null, null, null);
				}
				list.Add(this.imageColumn);
				foreach (KeyValuePair<string, SqlColumn> keyValuePair in BMaterialReport.DisplayImageSqlColumn)
				{
					if (!(keyValuePair.Key == "md5"))
					{
						// The dictionary key becomes the column name that GetColumnValue receives,
						// and the SqlColumn title becomes the header and the CSV heading.
						list.Add(new ExGridMemColumn(keyValuePair.Value.Title, keyValuePair.Key, ExTemplateType.InputText, false, new ExGridMemSortDigit(null), new ExGridMemFilter(JwDataGridFilterType.TextEdit, null), null, null, null, null));
					}
				}
				this.JwDataGrid_MaterialReport.InitDataGrid(list, null, 0, null, null, null);
			}
			catch (Exception exception)
			{
				Logrecord.Error("报表素材-生成显示的列表", exception);
			}
		}

		public override void RefreshData()
		{
			this.JwDataGrid_MaterialReport.ToRefreshData();
		}

		/// <summary>
		/// Called by the grid through LoadDataSource, including from the pool thread after a report
		/// build. It reads isVideo at call time.
		/// </summary>
		private ReportMaterialControl.ReportMaterialItem[] LoadData()
		{
			ReportMaterialControl.ReportMaterialItem[] result;
			if (this.isVideo)
			{
				result = this.LoadVideoReport();
			}
			else
			{
				result = this.LoadImageReport();
			}
			return result;
		}

		/// <summary>
		/// Returns null when no account is selected, when the reader is null, or when an exception
		/// is logged. Otherwise it returns one item per MD5 across the selected accounts. The query
		/// filters only by account; the date range is not part of it.
		/// </summary>
		private ReportMaterialControl.ReportMaterialItem[] LoadImageReport()
		{
			ReportMaterialControl.ReportMaterialItem[] result;
			try
			{
				List<Prilarix.Data.V3.Value> list = new List<Prilarix.Data.V3.Value>();
				foreach (MLeftTreeFilter mleftTreeFilter in this.SelectTreeItems)
				{
					list.Add((Prilarix.Data.V3.Value)mleftTreeFilter.accId);
				}
				if (list.Count <= 0)
				{
					result = null;
				}
				else
				{
					DBIndex dbreportIndex = DBKeyHelper.GetDBReportIndex();
					List<SqlColumn> list2 = new List<SqlColumn>();
					foreach (KeyValuePair<string, SqlColumn> keyValuePair in BMaterialReport.DisplayImageSqlColumn)
					{
						// md5 is selected without aggregation because it is the GROUP BY key.
						if (keyValuePair.Key == "md5")
						{
							list2.Add(keyValuePair.Value);
						}
						else
						{
							SqlColumn value = keyValuePair.Value;
							if (value != null)
							{
								// File name is not a grouped column, so MAX picks one per MD5. Two
								// rows for MD5 "m1" named "a.jpg" and "b.jpg", with clicks 3 and
								// 5, become one item with filename "b.jpg" and click 8.
								if (keyValuePair.Key == "filename")
								{
									list2.Add(value.Column.MAX());
								}
								else
								{
									// Every other metric is summed across all selected accounts
									// and all stored rows for that MD5. Null dictionary entries
									// are left out of the select list.
									list2.Add(value.Column.SUM());
								}
							}
						}
					}
					Command command = BaiduFeedReport.MaterialReportImage.Select(list2.ToArray());
					command.WhereBuilder = (BaiduFeedReport.MaterialReportImage.AccountId == list.ToArray());
					command.Group = BaiduFeedReport.MaterialReportImage.MD5;
					DataReader dataReader = command.ExecuteDataReader(dbreportIndex);
					if (dataReader == null)
					{
						result = null;
					}
					else
					{
						List<ReportMaterialControl.ReportMaterialItem> list3 = new List<ReportMaterialControl.ReportMaterialItem>();
						foreach (DataReaderItem dataReaderItem in dataReader.Read())
						{
							ReportMaterialControl.ReportMaterialItem reportMaterialItem = new ReportMaterialControl.ReportMaterialItem();
							// Values are read back using the same MAX or SUM expressions that went
							// into the select list, so the aggregate chosen above and the key used
							// here must stay paired.
							reportMaterialItem.filename = dataReaderItem[BaiduFeedReport.MaterialReportImage.FileName.MAX()].ToString();
							reportMaterialItem.md5 = dataReaderItem[BaiduFeedReport.MaterialReportImage.MD5].ToString();
							reportMaterialItem.ideacount = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.IdeaCount.SUM()]);
							reportMaterialItem.groupcount = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.GroupCount.SUM()]);
							reportMaterialItem.display = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.Display.SUM()]);
							reportMaterialItem.click = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.Click.SUM()]);
							reportMaterialItem.cost = MyConvert.ToNullableDouble(dataReaderItem[BaiduFeedReport.MaterialReportImage.Cost.SUM()]);
							reportMaterialItem.aggrformsubmitsuccess = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.AggrFormSubmitSuccess.SUM()]);
							reportMaterialItem.aggrordersubmitsuccess = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.AggrOrderSubmitSuccess.SUM()]);
							reportMaterialItem.aggreffectiveconsults = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.AggrEffectiveConsults.SUM()]);
							reportMaterialItem.highqualityconsults = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.HighqualityConsults.SUM()]);
							reportMaterialItem.aggrformclicksuccess = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.AggrFormClickSuccess.SUM()]);
							reportMaterialItem.aggrreverseclicks = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.AggrReverseClicks.SUM()]);
							reportMaterialItem.aggrconcultclicks = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.AggrConcultClicks.SUM()]);
							reportMaterialItem.aggrphoneclicks = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.AggrPhoneClicks.SUM()]);
							reportMaterialItem.activeconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.ActiveConversions.SUM()]);
							reportMaterialItem.appregisterconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.AppRegisterConversions.SUM()]);
							reportMaterialItem.apppayconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.AppPayConversions.SUM()]);
							reportMaterialItem.aggrpageviews = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.AggrPageViews.SUM()]);
							reportMaterialItem.aggrtongjiconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.AggrTongJiConversions.SUM()]);
							reportMaterialItem.effectiveclient = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.EffectiveClient.SUM()]);
							reportMaterialItem.weixincopyconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.WeiXinCopyConversions.SUM()]);
							reportMaterialItem.ecbuy = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.EcBuy.SUM()]);
							reportMaterialItem.ecshoppingcart = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.EcShoppingCart.SUM()]);
							reportMaterialItem.ecfavorite = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.EcFavorite.SUM()]);
							reportMaterialItem.ecpagearrival = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.EcPageArrival.SUM()]);
							reportMaterialItem.reservedownloadconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.ReserveDownloadConversions.SUM()]);
							reportMaterialItem.ecpaidsuccess = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.EcPaidSuccess.SUM()]);
							reportMaterialItem.phonedialupconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.PhoneDialUpConversions.SUM()]);
							reportMaterialItem.retentions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.Retentions.SUM()]);
							reportMaterialItem.keybehavior = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.KeyBehavior.SUM()]);
							reportMaterialItem.ordersubmit = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.OrderSubmit.SUM()]);
							reportMaterialItem.aggrminiprogramformsubmit = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.AggrMiniProgramFormSubmit.SUM()]);
							reportMaterialItem.mpordersuccess = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.MpOrderSuccess.SUM()]);
							reportMaterialItem.mpcallbuttonclicks = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.MpCallButtonClicks.SUM()]);
							reportMaterialItem.mpeffectiveconsults = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.MpEffectiveConsults.SUM()]);
							reportMaterialItem.mpthreeconsults = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.MpThreeConsults.SUM()]);
							reportMaterialItem.advisorycluecount = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.AdvisoryClueCount.SUM()]);
							reportMaterialItem.deeppagevisitconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.DeepPageVisitConversions.SUM()]);
							reportMaterialItem.conv = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportImage.Conv.SUM()]);
							list3.Add(reportMaterialItem);
						}
						result = list3.ToArray();
					}
				}
			}
			catch (Exception exception)
			{
				Logrecord.Error("MReportMaterial-查询报表数据[LoadDataSource]", exception);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Mirrors LoadImageReport against the video table and its own display-column dictionary,
		/// with the same null returns, MD5 grouping and MAX or SUM rules.
		/// </summary>
		private ReportMaterialControl.ReportMaterialItem[] LoadVideoReport()
		{
			ReportMaterialControl.ReportMaterialItem[] result;
			try
			{
				List<Prilarix.Data.V3.Value> list = new List<Prilarix.Data.V3.Value>();
				foreach (MLeftTreeFilter mleftTreeFilter in this.SelectTreeItems)
				{
					list.Add((Prilarix.Data.V3.Value)mleftTreeFilter.accId);
				}
				if (list.Count <= 0)
				{
					result = null;
				}
				else
				{
					DBIndex dbreportIndex = DBKeyHelper.GetDBReportIndex();
					List<SqlColumn> list2 = new List<SqlColumn>();
					foreach (KeyValuePair<string, SqlColumn> keyValuePair in BMaterialReport.DisplayVideoSqlColumn)
					{
						if (keyValuePair.Key == "md5")
						{
							list2.Add(keyValuePair.Value);
						}
						else
						{
							SqlColumn value = keyValuePair.Value;
							if (value != null)
							{
								if (keyValuePair.Key == "filename")
								{
									list2.Add(value.Column.MAX());
								}
								else
								{
									list2.Add(value.Column.SUM());
								}
							}
						}
					}
					Command command = BaiduFeedReport.MaterialReportVideo.Select(list2.ToArray());
					command.WhereBuilder = (BaiduFeedReport.MaterialReportVideo.AccountId == list.ToArray());
					command.Group = BaiduFeedReport.MaterialReportVideo.MD5;
					DataReader dataReader = command.ExecuteDataReader(dbreportIndex);
					if (dataReader == null)
					{
						result = null;
					}
					else
					{
						List<ReportMaterialControl.ReportMaterialItem> list3 = new List<ReportMaterialControl.ReportMaterialItem>();
						foreach (DataReaderItem dataReaderItem in dataReader.Read())
						{
							ReportMaterialControl.ReportMaterialItem reportMaterialItem = new ReportMaterialControl.ReportMaterialItem();
							reportMaterialItem.filename = dataReaderItem[BaiduFeedReport.MaterialReportVideo.FileName.MAX()].ToString();
							// Marks the item as video so imageurl looks for "<md5>.jpg" in the
							// small-report-image folder rather than deriving an extension from the
							// file name.
							reportMaterialItem.isvideo = true;
							reportMaterialItem.md5 = dataReaderItem[BaiduFeedReport.MaterialReportVideo.MD5].ToString();
							reportMaterialItem.ideacount = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.IdeaCount.SUM()]);
							reportMaterialItem.groupcount = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.GroupCount.SUM()]);
							reportMaterialItem.display = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.Display.SUM()]);
							reportMaterialItem.click = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.Click.SUM()]);
							reportMaterialItem.cost = MyConvert.ToNullableDouble(dataReaderItem[BaiduFeedReport.MaterialReportVideo.Cost.SUM()]);
							reportMaterialItem.aggrformsubmitsuccess = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.AggrFormSubmitSuccess.SUM()]);
							reportMaterialItem.aggrordersubmitsuccess = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.AggrOrderSubmitSuccess.SUM()]);
							reportMaterialItem.aggreffectiveconsults = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.AggrEffectiveConsults.SUM()]);
							reportMaterialItem.highqualityconsults = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.HighqualityConsults.SUM()]);
							reportMaterialItem.aggrformclicksuccess = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.AggrFormClickSuccess.SUM()]);
							reportMaterialItem.aggrreverseclicks = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.AggrReverseClicks.SUM()]);
							reportMaterialItem.aggrconcultclicks = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.AggrConcultClicks.SUM()]);
							reportMaterialItem.aggrphoneclicks = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.AggrPhoneClicks.SUM()]);
							reportMaterialItem.activeconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.ActiveConversions.SUM()]);
							reportMaterialItem.appregisterconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.AppRegisterConversions.SUM()]);
							reportMaterialItem.apppayconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.AppPayConversions.SUM()]);
							reportMaterialItem.aggrpageviews = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.AggrPageViews.SUM()]);
							reportMaterialItem.aggrtongjiconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.AggrTongJiConversions.SUM()]);
							reportMaterialItem.effectiveclient = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.EffectiveClient.SUM()]);
							reportMaterialItem.weixincopyconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.WeiXinCopyConversions.SUM()]);
							reportMaterialItem.ecbuy = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.EcBuy.SUM()]);
							reportMaterialItem.ecshoppingcart = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.EcShoppingCart.SUM()]);
							reportMaterialItem.ecfavorite = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.EcFavorite.SUM()]);
							reportMaterialItem.ecpagearrival = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.EcPageArrival.SUM()]);
							reportMaterialItem.reservedownloadconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.ReserveDownloadConversions.SUM()]);
							reportMaterialItem.ecpaidsuccess = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.EcPaidSuccess.SUM()]);
							reportMaterialItem.phonedialupconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.PhoneDialUpConversions.SUM()]);
							reportMaterialItem.retentions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.Retentions.SUM()]);
							reportMaterialItem.keybehavior = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.KeyBehavior.SUM()]);
							reportMaterialItem.ordersubmit = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.OrderSubmit.SUM()]);
							reportMaterialItem.aggrminiprogramformsubmit = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.AggrMiniProgramFormSubmit.SUM()]);
							reportMaterialItem.mpordersuccess = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.MpOrderSuccess.SUM()]);
							reportMaterialItem.mpcallbuttonclicks = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.MpCallButtonClicks.SUM()]);
							reportMaterialItem.mpeffectiveconsults = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.MpEffectiveConsults.SUM()]);
							reportMaterialItem.mpthreeconsults = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.MpThreeConsults.SUM()]);
							reportMaterialItem.advisorycluecount = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.AdvisoryClueCount.SUM()]);
							reportMaterialItem.deeppagevisitconversions = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.DeepPageVisitConversions.SUM()]);
							reportMaterialItem.conv = MyConvert.ToNullableInt(dataReaderItem[BaiduFeedReport.MaterialReportVideo.Conv.SUM()]);
							list3.Add(reportMaterialItem);
						}
						result = list3.ToArray();
					}
				}
			}
			catch (Exception exception)
			{
				// The log text matches the image loader's, so an entry in the log does not tell
				// which material type failed.
				Logrecord.Error("MReportMaterial-查询报表数据[LoadDataSource]", exception);
				result = null;
			}
			return result;
		}
	}
}
