namespace QuaveNor.Feed.Baidu;

// The targeting codes NewTargetCreateControl names and no file declares; values as its twin
// TargetCreateControl writes them (media option index 0-3, AutoExpansion 0/1, KeywordsExtend 1,
// the filter time shown for exclude-conversion codes 1 and 4).

/// <summary>媒体定向方式（ModuleMedia 的选项位置）</summary>
public enum EMp
{
	不定向 = 0,
	媒体包 = 1,
	自定义定向组 = 2,
	自定义分类 = 3
}

/// <summary>自定义扩量</summary>
public enum EAutoExpansion
{
	关闭 = 0,
	开启 = 1
}

/// <summary>关键词扩展等开关</summary>
public enum EOpenFeature
{
	启用 = 1
}

/// <summary>排除已转化人群；两项的码是 1 与 4（哪一项对哪一码是选择）</summary>
public enum EExcludeTrans
{
	已购买该产品最近三个月 = 1,
	已激活该产品最近三个月 = 4
}

/// <summary>投放流量类型</summary>
public enum EAdType
{
	小程序 = 0x80 // a choice: the next flag after EFtypes' largest code (64)
}
