/*
 * Describes the columns of an hourly idea report as a TableReport subtype with seven Column
 * members: idea id and style, an intent-result conversion type, the hour, a binding conversion
 * type, a deep binding conversion type and a paid reason. Each Column sits in a readonly field and
 * is read through a get-only property, and this class never writes those fields itself.
 */
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
   //<summary>
   //IdeaReport
   //</summary>
   public class IdeaReportHour:TableReport
   { 
      /// <summary>
      /// IdeaId
	  /// </summary>
	   public Column IdeaId  { 
          // NoInlining keeps this getter a real method call that the JIT may not copy into its
          // callers; every getter below carries the same attribute.
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           get{return this.ideaId;} 
       }
     /// <summary>
     /// Readonly, so ordinary code can't swap the reference after construction; each read of IdeaId
     /// returns this same Column object.
     /// </summary>
     readonly Column ideaId;
      /// <summary>
      /// IdeaStyle
	  /// </summary>
	   public Column IdeaStyle  { 
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           get{return this.ideaStyle;} 
       }
     readonly Column ideaStyle;
      /// <summary>
      /// 意向结果转化类型
	  /// </summary>
	   public Column ObjectiveType  { 
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           get{return this.objectiveType;} 
       }
     readonly Column objectiveType;
      /// <summary>
      /// Hour
	  /// </summary>
	   public Column Hour  { 
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           get{return this.hour;} 
       }
     /// <summary>
     /// Hour is the column that splits this report by hour of the day.
     /// </summary>
     readonly Column hour;
      /// <summary>
      /// 绑定转化类型
	  /// </summary>
	   public Column BindingTrackType  { 
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           get{return this.bindingTrackType;} 
       }
     /// <summary>
     /// The binding conversion type is a separate column from the deep binding one below; filtering
     /// on one doesn't cover the other.
     /// </summary>
     readonly Column bindingTrackType;
      /// <summary>
      /// 深度绑定转化类型
	  /// </summary>
	   public Column DeepBindingTrackType  { 
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           get{return this.deepBindingTrackType;} 
       }
     readonly Column deepBindingTrackType;
      /// <summary>
      /// PaidReason
	  /// </summary>
	   public Column PaidReason  { 
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           get{return this.paidReason;} 
       }
     readonly Column paidReason;
   }
}
