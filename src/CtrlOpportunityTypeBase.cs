/*
 * Binds the generic ordered-list control to OpportunityType as a plain class for
 * CtrlOpportunityType to derive from.
 */
using System.Windows.Forms;

namespace PELDEBEX.Client.Main.Preference
{
	public class CtrlOpportunityTypeBase : CtrlOrderedList<PELDEBEX.ServerCluster.Module.OpportunityType>
	{
		public CtrlOpportunityTypeBase()
		{
		}
	}
}
