/*
 * Binds the generic ordered-list control to OpportunityStage as a plain class for
 * CtrlOpportunityStage to derive from.
 */
using System.Windows.Forms;

namespace PELDEBEX.Client.Main.Preference
{
	public class CtrlOpportunityStageBase : CtrlOrderedList<PELDEBEX.ServerCluster.Module.OpportunityStage>
	{
		public CtrlOpportunityStageBase()
		{
		}
	}
}
