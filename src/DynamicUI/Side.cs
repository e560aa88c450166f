/*
 * The four sides of a rectangle, with Top as the zero default.
 */
namespace DynamicUI {
    public enum Side {
        Top = 0,
        Bottom = 1,
        Left = 2,
        Right = 3
    }
}
