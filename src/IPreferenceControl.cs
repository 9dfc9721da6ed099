/*
 * Contract for preference controls: load their controls, then save changes, returning a bool.
 */
using System.Windows.Forms;

namespace PELDEBEX.Client.Main.Preference
{
    public interface IPreferenceControl
    {
        void LoadControls();

        bool SaveChanges();
    }
}
