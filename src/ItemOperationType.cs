/*
 * Names the three item operations: insert, update and delete.
 */
namespace PELDEBEX.Client.Main.Preference
{
    public enum ItemOperationType
    {
        Insert,
        Update,
        Delete,
    }
}
