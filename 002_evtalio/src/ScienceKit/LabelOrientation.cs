/*
 * Label orientations: horizontal ones are zero or negative, vertical and slanted ones positive.
 */
namespace ScienceKit
{
    public enum LabelOrientation
    {
        Horizontal = 0, HorizontalCollMoveDown = -1, HorizontalCollMoveUp = -2, VerticalUp = 1, Slanted = 2
    }
}
