namespace Formatting;

/// <summary>
/// Only member is Text with value 1, so zero is not a named value.
/// </summary>
internal enum TextFormat
{
    Text = 1,
}
