/*
 * A two-level region picker: top-level regions fill ListBox_Default, and picking one shows its
 * children in ListBox_Second. Each item's IsChecked is true, false or null, where null marks a
 * parent with only some children checked. The Checked and Unchecked handlers push a parent's state
 * down to its children and pull the children's state back up to the parent. Search_Click checks
 * regions by exact name, and GetSelected returns the chosen ids. All of these read and write the
 * shared RegionManager.AllRegions list, which LoadContent fills first.
 */
using Prilarix.Common;
using Prilarix.LanmeNia.Client.Manager;
using UnionSelectItem = Prilarix.HuiChuan.Client.Controls.UnionSelectItem;
using RegionManager = Prilarix.HuiChuan.Client.Manager.RegionManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.LanmeNia.Client.Controls
{
	public partial class PCPage : UserControl
	{
		/// <summary>
		/// True while code sets IsChecked itself, so that the four Checked/Unchecked handlers
		/// return at once and do not start further cascades.
		/// </summary>
		private bool inSolid;

		/// <summary>
		/// Search terms gathered from the text box during one Search_Click; it is emptied at the
		/// end of each search.
		/// </summary>
		private List<string> key;

		public PCPage()
		{
			// Created before LoadContent and before any search can run, since Search_Click reads
			// it without a null check.
			this.key = new List<string>();
			this.InitializeComponent();
			// Runs after InitializeComponent because LoadContent assigns
			// ListBox_Default.ItemsSource.
			this.LoadContent();
			this.JwButton_SelectAll.Click += new RoutedEventHandler(this.SelectAll_Click);
		}

		private void SelectAll_Click(object a, RoutedEventArgs c)
		{
			// Only Level 0 items are set here, and inSolid stays false during the loop.
			List<UnionSelectItem> allRegions = RegionManager.AllRegions.FindAll((UnionSelectItem match) => match.Level == 0);
			if (allRegions != null && allRegions.Count > 0)
			{
				foreach (UnionSelectItem current in allRegions)
				{
					current.IsChecked = true;
				}
			}
		}

		/// <summary>
		/// Collapses the selection so a checked parent stands for its children. Suppose parent 10
		/// and both its children 11 and 12 are checked: the result is [10]. If 10 is null because
		/// only 11 is checked, the result is [11]. An item with no parent in the list is always
		/// added when it is checked.
		/// </summary>
		public int[] GetSelected()
		{
			List<int> list = new List<int>();
			foreach (UnionSelectItem current in RegionManager.AllRegions)
			{
				UnionSelectItem item = current;
				bool? isChecked = item.IsChecked;
				if (isChecked.GetValueOrDefault() == true & isChecked.HasValue)
				{
					// Null (partial) counts as not checked here, so the children of a partially
					// checked parent are still reported one by one.
					UnionSelectItem unionSelectItem = RegionManager.AllRegions.Find((UnionSelectItem c) => c.Id == item.Parent);
					if (unionSelectItem != null)
					{
						isChecked = unionSelectItem.IsChecked;
						if (isChecked.GetValueOrDefault() == true & isChecked.HasValue)
						{
							continue;
						}
					}
					list.Add(MyConvert.ToInt(item.Id, 0));
				}
			}
			return list.ToArray();
		}

		private void ClearButton_Click(object a, RoutedEventArgs c)
		{
			this.textbox.Text = "";
		}

		private void FirstLevel_Checked(object a, RoutedEventArgs c)
		{
			if (this.inSolid)
			{
				return;
			}
			if (RegionManager.regions == null)
			{
				return;
			}
			this.ListBox_Second.Visibility = Visibility.Visible;
			CheckBox checkbox = a as CheckBox;
			if (checkbox == null || checkbox.Tag == null)
			{
				return;
			}
			checked
			{
				// The tag holds the region id. Children are matched by their Parent field, not by
				// the parent's Children list.
				int tag = Convert.ToInt32(checkbox.Tag.ToString());
				List<UnionSelectItem> allRegions = RegionManager.AllRegions.FindAll((UnionSelectItem match) => match.Parent == tag);
				// Stops SecondLevel_Checked from recounting the parent once for every child that
				// this loop checks.
				this.inSolid = true;
				if (allRegions != null && allRegions.Count > 0)
				{
					for (int i = 0; i < allRegions.Count; i++)
					{
						allRegions[i].IsChecked = new bool?(true);
					}
				}
				this.inSolid = false;
			}
		}

		private void SecondLevel_Checked(object a, RoutedEventArgs c)
		{
			if (this.inSolid)
			{
				return;
			}
			if (RegionManager.regions == null)
			{
				return;
			}
			CheckBox checkbox = a as CheckBox;
			if (checkbox == null || checkbox.Tag == null)
			{
				return;
			}
			checked
			{
				int tag = Convert.ToInt32(checkbox.Tag.ToString());
				int num = 0;
				// Counts over whatever list is shown in ListBox_Second, so the checkbox that fired
				// must belong to the list currently displayed.
				List<UnionSelectItem> list = this.ListBox_Second.ItemsSource as List<UnionSelectItem>;
				for (int i = 0; i < list.Count; i++)
				{
					bool? isChecked = list[i].IsChecked;
					if (isChecked.GetValueOrDefault() == true & isChecked.HasValue)
					{
						num++;
					}
				}
				this.inSolid = true;
				UnionSelectItem unionSelectItem = (this.ListBox_Default.ItemsSource as List<UnionSelectItem>).Find((UnionSelectItem match) => match.Children != null && match.Children.Contains(tag));
				if (unionSelectItem != null)
				{
					// With 3 children of which 2 are checked, num is 2 and the parent becomes
					// null, shown as partial.
					if (num == list.Count)
					{
						unionSelectItem.IsChecked = new bool?(true);
					}
					if (num != list.Count)
					{
						unionSelectItem.IsChecked = null;
					}
				}
				this.inSolid = false;
			}
		}

		private void FirstLevel_Unchecked(object a, RoutedEventArgs c)
		{
			if (this.inSolid)
			{
				return;
			}
			CheckBox checkbox = a as CheckBox;
			// Unlike the Checked handler, there is no null check here, and a Tag that cannot be
			// read as an int falls back to 0.
			int id = MyConvert.ToInt(checkbox.Tag, 0);
			List<UnionSelectItem> list2 = RegionManager.AllRegions.FindAll((UnionSelectItem match) => match.Parent == id);
			this.inSolid = true;
			if (list2 != null && list2.Count > 0)
			{
				checked
				{
					for (int j = 0; j < list2.Count; j++)
					{
						list2[j].IsChecked = new bool?(false);
					}
				}
			}
			this.inSolid = false;
			this.ListBox_Second.Visibility = Visibility.Visible;
		}

		private void SecondLevel_Unchecked(object a, RoutedEventArgs c)
		{
			if (this.inSolid)
			{
				return;
			}
			CheckBox checkbox = a as CheckBox;
			checked
			{
				int tag = Convert.ToInt32(checkbox.Tag.ToString());
				int num = 0;
				List<UnionSelectItem> list = this.ListBox_Second.ItemsSource as List<UnionSelectItem>;
				for (int i = 0; i < list.Count; i++)
				{
					bool? isChecked = list[i].IsChecked;
					// Only a child that is explicitly false counts. A null child counts as neither
					// checked nor unchecked.
					if (isChecked.GetValueOrDefault() == false & isChecked.HasValue)
					{
						num++;
					}
				}
				this.inSolid = true;
				UnionSelectItem unionSelectItem = (this.ListBox_Default.ItemsSource as List<UnionSelectItem>).Find((UnionSelectItem match) => match.Children != null && match.Children.Contains(tag));
				if (unionSelectItem != null)
				{
					// With 3 children of which 1 is still checked, num is 2 and the parent becomes
					// null. Only when all 3 are false does the parent become false.
					if (num == list.Count)
					{
						unionSelectItem.IsChecked = new bool?(false);
					}
					else if (num != list.Count)
					{
						unionSelectItem.IsChecked = null;
					}
				}
				this.inSolid = false;
			}
		}

		private void Search_Click(object a, RoutedEventArgs c)
		{
			string text = this.textbox.Text;
			if (!string.IsNullOrEmpty(text))
			{
				// Terms are separated by "|", and empty pieces are dropped, so "a||b" yields two
				// terms.
				string[] array = text.Split(new string[]
				{
					"|",
					"|"
				}, StringSplitOptions.RemoveEmptyEntries);
				if (array != null && array.Length != 0)
				{
					for (int i = 0; i < array.Length; i++)
					{
						string item = array[i];
						this.key.Add(item);
					}
				}
			}
			bool flag2;
			// The old selection is cleared only when there is at least one term. A blank search
			// leaves the checks as they are.
			if (this.key != null && this.key.Count > 0)
			{
				foreach (UnionSelectItem current in RegionManager.AllRegions)
				{
					flag2 = false;
					current.IsChecked = flag2;
				}
			}

			this.inSolid = true;
			foreach (string value in this.key)
			{
				string name = value;
				// Names must match exactly, including case, and each matching item is checked.
				List<UnionSelectItem> found = RegionManager.AllRegions.FindAll((UnionSelectItem match) => match.Name.Equals(name));
				if (found != null && found.Count > 0)
				{
					foreach (UnionSelectItem current in found)
					{
						UnionSelectItem data = current;
						data.IsChecked = new bool?(true);
						// A matched top-level item also checks every child listed in its Children
						// ids.
						if (data.Level == 0)
						{
							List<long> children = data.Children;
							if (children != null && children.Count > 0)
							{
								for (int j = 0; j < children.Count; j++)
								{
									long childId = children[j];
									RegionManager.AllRegions.Find((UnionSelectItem item) => item.Id == childId).IsChecked = new bool?(true);
								}
							}
						}
						// A matched child recomputes its parent's state (true if all siblings are
						// checked, otherwise null). It then does the same one level higher for any
						// item whose Children contain the parent.
						if (data.Level == 1)
						{
							UnionSelectItem parent = RegionManager.AllRegions.Find((UnionSelectItem match) => match.Children != null && match.Children.Contains(data.Id));
							List<long> parentChildren = parent.Children;
							int checkedCount = 0;
							for (int k = 0; k < parentChildren.Count; k++)
							{
								long childId = parentChildren[k];
								bool? isChecked = RegionManager.AllRegions.Find((UnionSelectItem item) => item.Id == childId).IsChecked;
								if (isChecked.GetValueOrDefault() == true & isChecked.HasValue)
								{
									checkedCount++;
								}
							}
							if (checkedCount == parentChildren.Count)
							{
								parent.IsChecked = new bool?(true);
							}
							if (checkedCount != parentChildren.Count)
							{
								parent.IsChecked = null;
							}
							UnionSelectItem grandParent = RegionManager.AllRegions.Find((UnionSelectItem match) => match.Children != null && match.Children.Contains(parent.Id));
							if (grandParent != null)
							{
								List<long> grandParentChildren = grandParent.Children;
								int grandCheckedCount = 0;
								for (int m = 0; m < grandParentChildren.Count; m++)
								{
									long childId = grandParentChildren[m];
									bool? isChecked = RegionManager.AllRegions.Find((UnionSelectItem item) => item.Id == childId).IsChecked;
									if (isChecked.GetValueOrDefault() == true & isChecked.HasValue)
									{
										grandCheckedCount++;
									}
								}
								if (grandCheckedCount == grandParentChildren.Count)
								{
									grandParent.IsChecked = new bool?(true);
								}
								if (grandCheckedCount != grandParentChildren.Count)
								{
									grandParent.IsChecked = null;
								}
							}
						}
					}
				}
			}
			this.inSolid = false;
			// Clearing here keeps one search's terms out of the next.
			this.key.Clear();
		}

		private void LoadContent()
		{
			// Must run before AllRegions is read. Every item is then reset to false so the page
			// opens with nothing checked.
			RegionManager.Init();
			foreach (UnionSelectItem current in RegionManager.AllRegions)
			{
				bool flag2 = false;
				current.IsChecked = flag2;
			}
			List<UnionSelectItem> source = RegionManager.AllRegions.FindAll((UnionSelectItem match) => match.Level == 0);
			this.ListBox_Default.ItemsSource = source;
		}

		private void ListBox_Default_SelectionChanged(object a, SelectionChangedEventArgs c)
		{
			if (this.ListBox_Default.SelectedIndex == -1)
			{
				return;
			}
			if (RegionManager.regions == null)
			{
				return;
			}
			this.ListBox_Second.Visibility = Visibility.Visible;
			List<UnionSelectItem> list = new List<UnionSelectItem>();
			// Children holds ids, and each id is looked up in AllRegions to build the second list.
			List<long> children = ((UnionSelectItem)this.ListBox_Default.SelectedItem).Children;
			if (children != null && children.Count > 0)
			{
				for (int i = 0; i < children.Count; i++)
				{
					long key = children[i];
					UnionSelectItem item = RegionManager.AllRegions.Find((UnionSelectItem match) => match.Id == key);
					list.Add(item);
				}
				this.ListBox_Second.ItemsSource = list;
			}
			else
			{
				// A region without children hides the second list instead of showing an empty one.
				this.ListBox_Second.Visibility = Visibility.Hidden;
			}
			// Resetting the selection lets the same region be picked again. It also fires this
			// handler once more, and that call returns early on the -1 check above.
			this.ListBox_Default.SelectedIndex = -1;
		}
	}
}
