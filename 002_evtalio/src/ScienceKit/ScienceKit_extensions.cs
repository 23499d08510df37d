/*
 * Plot style options: how a curve is drawn and where labels sit.
 */
namespace ScienceKit
{
public enum CurveStyle
{
    Points,
    Lines,
    PointsAndLines,
}
public enum LabelPosition
{
    Centered,
    Above,
    Below,
    Left,
    Right,
}
}
