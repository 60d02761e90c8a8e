namespace Prilarix.Control
{
   using System.Collections.Generic;
   using System.ComponentModel;
   using Prilarix.Common;

   /// <summary>
   /// 组合框数据结构模型
   /// </summary>
   public class JwUnionBoxData : System.ComponentModel.INotifyPropertyChanged
   {
      /// <summary>
      /// 是否被勾选
      /// </summary>
      private bool? isChecked;

      /// <summary>
      /// 是否被选中
      /// </summary>
      private bool? isSelected;

      /// <summary>
      /// 名称
      /// </summary>
      private string name;

      /// <summary>
      /// Raise PropertyChanged event
      /// </summary>
      /// <param name="info">Property name</param>
      public void NotifyPropertyChanged(string info)
      {
         // Checking for null avoids an exception when no binding has subscribed yet.
         if (null != this.PropertyChanged)
         {
            this.PropertyChanged(this, new PropertyChangedEventArgs(info));
         }
      }

      /// <summary>
      /// Events
      /// </summary>
#pragma warning disable
      public event PropertyChangedEventHandler PropertyChanged;
#pragma warning restore

      /// <summary>
      /// Initializes a new instance of the <see cref="JwUnionBoxData"/> class.
      /// 构造函数
      /// </summary>
      /// <param name="aKvItem">KeyValueItem</param>
      public JwUnionBoxData(KeyValueUnionItem aKvItem)
      {
         this.isChecked = false;
         this.isSelected = false;

         // Key and Value are read through the KeyValueItem cast, so aKvItem must not be null.
         this.Id = aKvItem.Key;
         this.Name = aKvItem.Value;

         // An empty or null Parent key means a root item.
         if (string.IsNullOrEmpty(aKvItem.Parent))
         {
            this.Parent = null;
         }
         else
         {
            // The parent is a placeholder that holds only the Id, with no Name, Level or Children,
            // so callers must resolve it to the real item by Id.
            this.Parent = new JwUnionBoxData
            {
               Id = aKvItem.Parent
            };
         }
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="JwUnionBoxData"/> class.
      /// 构造函数
      /// </summary>
      public JwUnionBoxData()
      {
         // Both flags start as false rather than null, so a bound tri-state check box starts
         // unchecked, not indeterminate.
         this.isChecked = false;
         this.isSelected = false;
      }

      /// <summary>
      /// Gets or sets 是否被勾选,该属性直接绑定在控件的IsChecked属性上
      /// 如果该属性有赋值，则直接使用该属性的值作为CheckBox的值
      /// </summary>
      public bool? IsChecked
      {
         get
         {
            return this.isChecked;
         }

         set
         {
            // Notifies even when the value is unchanged, so every assignment refreshes the bound
            // control.
            this.isChecked = value;
            this.NotifyPropertyChanged("IsChecked");
         }
      }

      /// <summary>
      /// Gets or sets 是否被选中,该属性直接绑定在控件的IsSelected属性上
      /// 用于多选控件中，默认设为false就可以了
      /// </summary>
      public bool? IsSelected
      {
         get
         {
            return this.isSelected;
         }

         set
         {
            // Notifies on every assignment, whether or not the value changed.
            this.isSelected = value;
            this.NotifyPropertyChanged("IsSelected");
         }
      }

      /// <summary>
      /// Gets or sets 名称,该属性直接绑定在控件的Content属性上
      /// </summary>
      public string Name
      {
         get
         {
            return this.name;
         }

         set
         {
            // Notifies on every assignment, including the one made by the constructor before any
            // listener is attached.
            this.name = value;
            this.NotifyPropertyChanged("Name");
         }
      }

      /// <summary>
      /// Gets or sets ID号，可以是其他数据结构使用的ID，与TreeViewItem无关
      /// </summary>
      public string Id { get; set; }

      /// <summary>
      /// Gets or sets 级别
      /// </summary>
      public int Level { get; set; }

      /// <summary>
      /// Gets or sets 父对象
      /// </summary>
      public JwUnionBoxData Parent { get; set; }

      /// <summary>
      /// Gets or sets 子对象集合
      /// </summary>
      public List<JwUnionBoxData> Children { get; set; }
   }
}
