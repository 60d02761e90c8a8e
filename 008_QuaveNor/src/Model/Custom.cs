/*
 * Holds plain data records for a data source, its change log entries, an audience and an
 * interest-category request, with no behaviour beyond storing and returning values. Each public
 * property reads or writes exactly one private field, and every accessor carries NoInlining, so
 * each property access stays a real method call instead of being folded into the caller by the
 * JIT. A DmpDataSourceReadItem links the other shapes by holding a list of ChangeLog objects and
 * one Audience. Nothing here fills, checks or synchronizes those links: callers create the
 * objects, assign the parts and read them back in any order.
 */
using Prilarix.Common;

using QuaveNor.Toutiao;

using System;

using System.Collections.Generic;




namespace QuaveNor.Model

{
  #region DmpDataSourceReadItem

  /// <summary>
  /// Groups one data source's descriptive fields, counts, times and nested records. There is no
  /// constructor, so every field of a new instance is null. Nullable counts and times therefore
  /// read as null rather than 0 or DateTime.MinValue, which lets a caller tell a value that was
  /// never provided from a real zero.
  /// </summary>
  public class DmpDataSourceReadItem

  {

    private string name;

    /// <summary>
    /// DataSourceId is a string here while Audience.DataSourceId is a long, so moving an id between
    /// the two needs an explicit conversion. For example, long.Parse("123") gives 123, and a
    /// non-numeric string throws FormatException.
    /// </summary>
    private string dataSourceId;

    private string description;

    /// <summary>
    /// Status is a plain nullable int with no enum, so any integer is accepted and this class maps
    /// no value to a meaning. ChangeLog.Status and Audience.Status, by contrast, use enum types.
    /// </summary>
    private System.Nullable<int> status;

    /// <summary>
    /// CoverNum and UploadNum are nullable here but plain long in Audience, so copying from here to
    /// there must decide what null becomes. For example, item.CoverNum ?? 0 turns a missing count
    /// into 0.
    /// </summary>
    private System.Nullable<long> coverNum;

    private System.Nullable<long> uploadNum;

    private System.Nullable<System.DateTime> createTime;

    private System.Nullable<System.DateTime> modifyTime;

    /// <summary>
    /// A nullable enum can still hold a number outside the enum's named members if a caller casts
    /// one in, because C# enums are not range-checked. Code that switches on this value needs a
    /// default branch.
    /// </summary>
    private System.Nullable<QuaveNor.Toutiao.EDataSourceType> dataSourceType;

    /// <summary>
    /// The list starts out null, so item.ChangeLogs.Add(x) on a fresh instance throws
    /// NullReferenceException; assign a list first. The setter stores the caller's list reference,
    /// so later changes made through either reference are seen by both.
    /// </summary>
    private System.Collections.Generic.List<ChangeLog> changeLogs;

    /// <summary>
    /// The nested Audience is held by reference, not copied. Setting item.DefaultAudience.Name
    /// changes the same object that any other holder sees. The field is null until assigned.
    /// </summary>
    private Audience defaultAudience;

    /// <summary>
    /// This id is a long so it can be compared with ChangeLog.ChangeLogId, but nothing here looks
    /// it up in ChangeLogs. A caller that wants the matching entry must search the list itself.
    /// Null means no id was given, and an id that is absent from the list goes undetected.
    /// </summary>
    private System.Nullable<long> lastestPublishedChangeLogId;

    private System.Nullable<System.DateTime> lastestPublishedTime;



    /// <summary>
    /// NoInlining keeps each accessor a separate call in every caller. Removing it would change
    /// only how the JIT compiles these accessors, not the values they store or return.
    /// </summary>
    public string Name{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return name;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ name = value;}}

    public string DataSourceId{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return dataSourceId;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ dataSourceId = value;}}

    public string Description{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return description;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ description = value;}}

    public System.Nullable<int> Status{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return status;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ status = value;}}

    public System.Nullable<long> CoverNum{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return coverNum;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ coverNum = value;}}

    public System.Nullable<long> UploadNum{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return uploadNum;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ uploadNum = value;}}

    public System.Nullable<System.DateTime> CreateTime{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return createTime;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ createTime = value;}}

    public System.Nullable<System.DateTime> ModifyTime{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return modifyTime;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ modifyTime = value;}}

    public System.Nullable<QuaveNor.Toutiao.EDataSourceType> DataSourceType{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return dataSourceType;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ dataSourceType = value;}}

    public System.Collections.Generic.List<ChangeLog> ChangeLogs{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return changeLogs;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ changeLogs = value;}}

    public Audience DefaultAudience{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return defaultAudience;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ defaultAudience = value;}}

    public System.Nullable<long> LastestPublishedChangeLogId{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return lastestPublishedChangeLogId;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ lastestPublishedChangeLogId = value;}}

    public System.Nullable<System.DateTime> LastestPublishedTime{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return lastestPublishedTime;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ lastestPublishedTime = value;}}

  }

  #endregion



  #region ChangeLog

  /// <summary>
  /// Represents one change log entry. ChangeLogId is a plain long, so a new instance reports 0
  /// until it is set, and that 0 cannot be told apart from an entry whose id really is 0. The
  /// nullable times, action and status read null when unset.
  /// </summary>
  public class ChangeLog

  {

    private long changeLogId;

    private System.Nullable<System.DateTime> createTime;

    private System.Nullable<System.DateTime> modifyTime;

    private System.Nullable<QuaveNor.Toutiao.EActions> action;

    /// <summary>
    /// Null until assigned. Duplicates and empty strings in the list are kept exactly as given,
    /// since nothing here checks the paths.
    /// </summary>
    private System.Collections.Generic.List<string> filePaths;

    private System.Nullable<QuaveNor.Toutiao.EStatusFile> status;

    /// <summary>
    /// FileStorageType and DataFormat are free strings rather than enums, so any text, including an
    /// empty string or null, is stored as is.
    /// </summary>
    private string fileStorageType;

    private string dataFormat;

    private string message;



    public long ChangeLogId{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return changeLogId;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ changeLogId = value;}}

    public System.Nullable<System.DateTime> CreateTime{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return createTime;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ createTime = value;}}

    public System.Nullable<System.DateTime> ModifyTime{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return modifyTime;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ modifyTime = value;}}

    public System.Nullable<QuaveNor.Toutiao.EActions> Action{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return action;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ action = value;}}

    public System.Collections.Generic.List<string> FilePaths{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return filePaths;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ filePaths = value;}}

    public System.Nullable<QuaveNor.Toutiao.EStatusFile> Status{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return status;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ status = value;}}

    public string FileStorageType{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return fileStorageType;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ fileStorageType = value;}}

    public string DataFormat{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return dataFormat;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ dataFormat = value;}}

    public string Message{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return message;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ message = value;}}

  }

  #endregion



  #region Audience

  /// <summary>
  /// Represents an audience record. Unlike DmpDataSourceReadItem, its counts and ids are
  /// non-nullable, so unset values read 0. Its CreateTime, ModifyTime and ExpiryDate are strings
  /// rather than DateTime values, so turning them into dates needs a parse whose format this class
  /// does not fix. The class does not override Equals or GetHashCode, so two instances with
  /// identical values act as distinct keys in a Dictionary or HashSet.
  /// </summary>
  public class Audience

  {

    private long accountId;

    private long customAudienceId;

    private string name;

    private System.Nullable<QuaveNor.Toutiao.ETouTiao.Dmp.DataType> customType;

    private System.Nullable<QuaveNor.Toutiao.ESource> source;

    /// <summary>
    /// Status, PushStatus and DeliveryStatus are three separate nullable enum fields. Setting one
    /// never changes the others, and no combination of values is rejected.
    /// </summary>
    private System.Nullable<QuaveNor.Toutiao.ESourceOfCrowdPack> status;

    private System.Nullable<QuaveNor.Toutiao.EPushStatus> pushStatus;

    private long uploadNum;

    private long coverNum;

    /// <summary>
    /// The value is stored as text, so an empty or unparsable string is accepted here. Any failure
    /// shows up only where a caller converts it.
    /// </summary>
    private string expiryDate;

    private string createTime;

    private string modifyTime;

    /// <summary>
    /// Isdel is an int, not a bool, so values other than 0 and 1 can be stored. Code that treats it
    /// as a flag must decide how to read a value such as 2.
    /// </summary>
    private int isdel;

    /// <summary>
    /// CalculateSubType and CalculateType are plain ints with no enum and no range check, and both
    /// default to 0.
    /// </summary>
    private int calculateSubType;

    private int calculateType;

    /// <summary>
    /// Unlike the string id in DmpDataSourceReadItem, this id is numeric and reads 0 when unset.
    /// Nothing here ties it to any DmpDataSourceReadItem instance.
    /// </summary>
    private long dataSourceId;

    private string tag;

    /// <summary>
    /// Tag and ThirdPartyInfo are opaque strings to this class, which never parses or splits them.
    /// </summary>
    private string thirdPartyInfo;

    private System.Nullable<QuaveNor.Toutiao.EDeliveryStatus> deliveryStatus;



    public long AccountId{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return accountId;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ accountId = value;}}

    public long CustomAudienceId{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return customAudienceId;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ customAudienceId = value;}}

    public string Name{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return name;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ name = value;}}

    public System.Nullable<QuaveNor.Toutiao.ETouTiao.Dmp.DataType> CustomType{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return customType;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ customType = value;}}

    public System.Nullable<QuaveNor.Toutiao.ESource> Source{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return source;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ source = value;}}

    public System.Nullable<QuaveNor.Toutiao.ESourceOfCrowdPack> Status{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return status;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ status = value;}}

    public System.Nullable<QuaveNor.Toutiao.EPushStatus> PushStatus{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return pushStatus;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ pushStatus = value;}}

    public long UploadNum{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return uploadNum;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ uploadNum = value;}}

    public long CoverNum{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return coverNum;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ coverNum = value;}}

    public string ExpiryDate{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return expiryDate;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ expiryDate = value;}}

    public string CreateTime{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return createTime;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ createTime = value;}}

    public string ModifyTime{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return modifyTime;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ modifyTime = value;}}

    public int Isdel{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return isdel;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ isdel = value;}}

    public int CalculateSubType{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return calculateSubType;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ calculateSubType = value;}}

    public int CalculateType{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return calculateType;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ calculateType = value;}}

    public long DataSourceId{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return dataSourceId;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ dataSourceId = value;}}

    public string Tag{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return tag;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ tag = value;}}

    public string ThirdPartyInfo{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return thirdPartyInfo;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ thirdPartyInfo = value;}}

    public System.Nullable<QuaveNor.Toutiao.EDeliveryStatus> DeliveryStatus{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return deliveryStatus;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ deliveryStatus = value;}}

  }

  #endregion



  #region ToolsInterestActionInterestCategory

  /// <summary>
  /// Holds parameters for an interest-category request: an account, a list of action scenes and a
  /// day count. None of them is checked. ActionDays may be 0 (the default), negative or any other
  /// int, and AccountId reads 0 until set.
  /// </summary>
  public class ToolsInterestActionInterestCategory

  {

    private long accountId;

    /// <summary>
    /// Null until assigned. The setter keeps the caller's list reference, so scenes added to that
    /// list afterwards also appear in what ActionScene returns. Duplicate scenes are kept.
    /// </summary>
    private System.Collections.Generic.List<QuaveNor.Toutiao.EActionScene> actionScene;

    private int actionDays;



    public long AccountId{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return accountId;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ accountId = value;}}

    public System.Collections.Generic.List<QuaveNor.Toutiao.EActionScene> ActionScene{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return actionScene;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ actionScene = value;}}

    public int ActionDays{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return actionDays;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set{ actionDays = value;}}

  }

  #endregion

}
