namespace Prilarix.Control
{
   /// <summary>
   /// 用于排序的自定义类
   /// </summary>
   public class JwDataGridSort
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="JwDataGridSort"/> class.
      /// </summary>
      /// <param name="aSortType">自定义排序的类型：枚举</param>
      /// <param name="aCustomSortFun">自定义排序的方法：委托</param>
      public JwDataGridSort(JwDataGridSortType aSortType, JwDataGridSortCustomDelegate aCustomSortFun)
      {
         // Pairs a sort type with the delegate that performs it; both may be null or None and are
         // stored as given.
         this.SortType = aSortType;
         this.CustomSortFun = aCustomSortFun;
      }

      /// <summary>
      /// Gets or sets 自定义排序的方法
      /// </summary>
      public JwDataGridSortCustomDelegate CustomSortFun { get; set; }

      /// <summary>
      /// Gets or sets 自定义排序的类型：枚举
      /// </summary>
      public JwDataGridSortType SortType { get; set; }
   }
}
