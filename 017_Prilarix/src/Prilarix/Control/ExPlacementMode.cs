/*
 * Placement choices backed by int, with fixed numbers from 0 to 19. Absolute is zero and so the
 * default. LeftTop and TopLeft are separate values, as are the other side-and-corner pairs.
 */
namespace Prilarix.Control;

public enum ExPlacementMode : int
{
    Absolute = 0,
    Relative = 1,
    Center = 2,
    AbsolutePoint = 3,
    RelativePoint = 4,
    Mouse = 5,
    MousePoint = 6,
    Custom = 7,
    LeftTop = 8,
    Left = 9,
    LeftBottom = 10,
    TopLeft = 11,
    Top = 12,
    TopRight = 13,
    RightTop = 14,
    Right = 15,
    RightBottom = 16,
    BottomLeft = 17,
    Bottom = 18,
    BottomRight = 19
}
