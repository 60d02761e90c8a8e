/*
 * Plain property bags with no logic: a configuration record whose value-type fields are all
 * nullable, plus crowd entries, a three-level named grouping, and a self-referencing tree node.
 */
using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
  /// <summary>
  /// There is no validation or defaulting, so every property starts as null and consumers must
  /// check each one before use.
  /// </summary>
  public class ConfContent
  {
    public int? Version { get; set; }
    public ECodeType? CodeType { get; set; }
    public string FileName { get; set; }
    public string FileToken { get; set; }
    public int? UploadSize { get; set; }
    public long[] CampaignIds { get; set; }
    public EBehavior? Behavior { get; set; }
    public int? TimeRange { get; set; }
    public DateTime? Start { get; set; }
    public DateTime? End { get; set; }
    public string Operator { get; set; }
    public int? Value { get; set; }
    public int[] IndustryIds { get; set; }
    public EPrecision? Precision { get; set; }
    /// <summary>
    /// These are jagged arrays, so each inner array may have its own length, or be null.
    /// </summary>
    public int[][] IncludeList { get; set; }
    public int[][] ExcludeList { get; set; }
    public int? SeedId { get; set; }
    public int? SeedType { get; set; }
    public string SeedConf { get; set; }
    public TargetConf TargetConf { get; set; }
    public int? AudienceSize { get; set; }
    public int[] RecommendedCrowdIds { get; set; }
    public int? AddType { get; set; }
    public EMatchType? MatchType { get; set; }
    public EKeywordTimeDelta? KeywordTimeDelta { get; set; }
  }
  public class TargetConf
  {
    public string DeviceType { get; set; }
    /// <summary>
    /// Unlike the nullable fields of ConfContent, this is a plain bool, so an unset value reads as
    /// false.
    /// </summary>
    public bool IncludeSeed { get; set; }
  }
  public class RecommendedCrowdVO
  {
    public int Id { get; set; }
    public string ShowText { get; set; }
    public int Coverage { get; set; }
  }
  /// <summary>
  /// Only the innermost GroupLevel3 entries carry a GroupId; the upper two levels hold names only.
  /// </summary>
  public class RecommendedCrowdGroupLevel1VO
  {
    public string Name1 { get; set; }
    public GroupLevel2[] GroupLevel2List { get; set; }
  }
  public class DedicatedRecommendedCrowdGroupVO
  {
    public int GroupId { get; set; }
    public string Name { get; set; }
  }
  public class GroupLevel2
  {
    public string Name2 { get; set; }
    public GroupLevel3[] GroupLevel3List { get; set; }
  }
  public class GroupLevel3
  {
    public int GroupId { get; set; }
    public string Name3 { get; set; }
  }
  public class TreeItem
  {
    public int? Id { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// Parent is nullable and Level is a plain int defaulting to 0; nothing here keeps them
    /// consistent with Children.
    /// </summary>
    public int? Parent { get; set; }
    public int Level { get; set; }
    public TreeItem[] Children { get; set; }
  }
}
