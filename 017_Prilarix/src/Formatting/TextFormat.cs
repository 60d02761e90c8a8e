namespace Formatting;

/// <summary>
/// Default (zero) is the value a list starts with; Text and List are the other item styles its callers set.
/// </summary>
internal enum TextFormat
{
    Default = 0,
    Text = 1,
    List = 2,
}
