/*
 * Wraps one row of a report file, held as a string array with an index of column positions, and
 * exposes it as typed idea-report values. Plan, group, idea, date and metric properties convert
 * their column on every read using base-class helpers. Title, descriptions and device are plain
 * settable fields that are not read from the row. ToModel builds the report model.
 */
using System;
using Prilarix.Data;

namespace QuaveNor.Velsalix {
	/// <summary>
	/// 神马创意报表适配器
	/// </summary>
	public class AdapterIdeaReportFile : BasicAdapterFileVelsalix<Model.IdeaReportIndex>, QuaveNor.Contracts.IIdeaReport, global::QuaveNor.Interface.ISDKModel<Model.IdeaReport> {
		/// <summary>
		/// Filled only through the setters below. ToModel ignores the text fields and reads the
		/// title column instead.
		/// </summary>
		private string titl;
		private string desc;
		private string desx;
		private int device;

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="values">字符集</param>
		/// <param name="index">索引</param>
		public AdapterIdeaReportFile(string[] values, Model.IdeaReportIndex index)
			: base(values, index) { }

		/// <summary>
		/// 推广计划ID
		/// </summary>
		public long PlanId {
			get { return this.ToLong(base.Index.PlanId); }
		}

		/// <summary>
		/// 推广组ID
		/// </summary>
		public long GroupId {
			get { return this.ToLong(base.Index.GroupId); }
		}

		/// <summary>
		/// 创意ID
		/// </summary>
		public long IdeaId {
			get { return this.ToLong(base.Index.IdeaId); }
		}

		/// <summary>
		/// 创意标题
		/// </summary>
		public string IdeaTitle {
			get { return this.titl; }
			set { this.titl = value; }
		}

		/// <summary>
		/// 创意描述一
		/// </summary>
		public string IdeaDesc1 {
			get { return this.desc; }
			set { this.desc = value; }
		}

		/// <summary>
		/// 创意描述二
		/// </summary>
		public string IdeaDesc2 {
			get { return this.desx; }
			set { this.desx = value; }
		}

		/// <summary>
		/// 日期
		/// </summary>
		public DateTime Date {
			get { return this.ToDateTime(base.Index.Date); }
		}

		/// <summary>
		/// 展现数
		/// </summary>
		public int Display {
			get { return this.ToInt(base.Index.Show); }
		}

		/// <summary>
		/// 点击数
		/// </summary>
		public int Click {
			get { return this.ToInt(base.Index.Click); }
		}

		/// <summary>
		/// 消费
		/// </summary>
		public double Cost {
			get { return this.ToDouble(base.Index.Cost); }
		}

		/// <summary>
		/// 设备
		/// </summary>
		public int Device {
			get { return this.device; }
			set { this.device = value; }
		}

		/// <summary>
		/// 生成基础信息对象
		/// </summary>
		/// <returns></returns>
		public Model.IdeaReport ToModel() {
			// Splits on single spaces, so consecutive spaces produce empty parts.
			string[] values = this.TotValue(base.Index.Titl).Split(' ');
			string temp1 = string.Empty;
			string temp2 = string.Empty;

			// With fewer than three parts, both title and description stay empty.
			if (values != null && values.Length >= 3) {
				temp1 = values[0];
				for (int i = 1; i < values.Length - 1; i++) {
					// Joins the middle parts with no separator and drops the last part. For
					// example, "A B C D" gives title "A" and description "BC".
					temp2 += values[i];
				}
			}

			// Device comes from the set field, and IdeaDesc2 is left unset.
			return new Model.IdeaReport() {
				Device = this.Device,
				PlanId = this.PlanId,
				GroupId = this.GroupId,
				IdeaId = this.IdeaId,
				IdeaTitle = temp1,
				IdeaDesc1 = temp2,
				Date = this.Date,
				Display = this.Display,
				Click = this.Click,
				Cost = this.Cost,
			};
		}
	}
}
