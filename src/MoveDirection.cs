/*
 * Names the two directions an item can move: up or down.
 */
namespace PELDEBEX.Client.Main.Preference
{
    public enum MoveDirection
    {
        Up,
        Down,
    }
}
