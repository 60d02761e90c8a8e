namespace Prilarix.Data.V3
{
   /// <summary>
   /// 数据库连接字符串构造参数
   /// </summary>
   public class DBKey
   {
      private readonly int key;

      /// <summary>
      /// The key of the columns kept for repeat checks (SEMSeniorTable.RepeatTag). The code shows no
      /// number for it, so it takes -1, which no platform database uses.
      /// </summary>
      public static readonly DBKey Repeat = new DBKey(-1);

      /// <summary>
      /// The key of the HuiChuan region report's group province screen (033 RegionReport_GroupProvStatis), its
      /// template and search key. The code shows no number for it, so it takes -2, which no platform database uses.
      /// </summary>
      public static readonly DBKey EHuiChuanModule_RegionReport_ProvStatis = new DBKey(-2);

      public DBKey(int key)
      {
         this.key = key;
      }

      /// <summary>
      /// Compares only the numeric key, like Equals.
      /// </summary>
      public bool Contains(DBKey dbKey)
      {
         return key == dbKey.key;
      }

      public static implicit operator int(DBKey value)
      {
         return value.key;
      }

      /// <summary>
      /// Converting an index gives a key built from its Plat, not from RealPlat or ID.
      /// </summary>
      public static implicit operator DBKey(DBIndex dbIndex)
      {
         return new DBKey(dbIndex.Plat);
      }

      public override string ToString()
      {
         return key.ToString();
      }

      public override int GetHashCode()
      {
         return key.GetHashCode();
      }

      public override bool Equals(object obj)
      {
         DBKey other = obj as DBKey;
         return other != null && key == other.key;
      }
   }
}
