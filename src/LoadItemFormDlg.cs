/*
 * Delegate type that takes an item's Guid and ItemType and returns a bool.
 */
using System;
using System.Windows.Forms;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Main.Preference
{
    public delegate bool LoadItemFormDlg(Guid id, ItemType type);
}
