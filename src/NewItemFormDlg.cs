/*
 * Delegate type taking an ItemType and name, returning a bool and a new Guid through out.
 */
using System;
using System.Windows.Forms;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Main.Preference
{
    public delegate bool NewItemFormDlg(ItemType type, string name, out Guid newId);
}
