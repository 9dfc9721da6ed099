using System.Windows.Forms;

using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Object.Module;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Module.Utility;

using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Library.FormLibrary.Utility;
using PELDEBEX.Client.Library.ClientLibrary;

using PELDEBEX.Client.Language;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// 短信模板列表基类;
    /// </summary>
    public class CtrlSMSTemplateBase : CtrlOrderedList<MessageTemplate>
    {
        /// <summary>
        /// 继承的对象;
        /// </summary>
        public CtrlSMSTemplateBase()
        {
        }
    }
}
