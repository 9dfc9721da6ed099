/*
 * Task custom-field preference page. These overrides are the task-specific hooks of the
 * CtrlCustomField<TaskMeta> base, reached through the empty CtrlTaskCustomFieldBase. LoadAll reads
 * every TaskMeta from the server into an UpdateBag, and Save sends the edited items back to the
 * same TaskMetaDB store. ValidatingName adds a rule on top of the base: a name may not clash with
 * the task search fields. GetTabNameKey builds the tab name's resource key from a fixed key plus
 * the task item name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Exceptions;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.ServerCluster.Interface;
using PELDEBEX.ServerCluster.Search;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Config;
using DevExpress.XtraGrid.Views.Base;
using PELDEBEX.Resource;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// CtrlTaskCustomField
    /// </summary>
    public class CtrlTaskCustomField : CtrlTaskCustomFieldBase
    {
        public override PreferenceType PreferenceType => PreferenceType.Task_CustomFields;

        protected override UpdateBag<TaskMeta> LoadAll()
        {
            return new UpdateBag<TaskMeta>(ServerProvider.Server.TaskMetaDB.LoadAll());
        }

        protected override void ValidatingName(string name, BaseContainerValidateEditorEventArgs e)
        {
            // The base checks run first, so their result stands unless this check also fails. Here
            // a name is rejected when it matches any task search field with letter case ignored,
            // so a name that differs from one only in capitals is still rejected. The error text
            // is built from resource _986, filled with the lower-cased text of resource _424 and
            // the rejected name.
            base.ValidatingName(name, e);
            if (SearchFields.TaskSearchFields.Contains(name, StringComparer.InvariantCultureIgnoreCase))
            {
                e.Valid = false;
                e.ErrorText = LanguageService.GetString(ResourceKeys._986,LanguageService.GetString(ResourceKeys._424).ToLower(), name);
            }   
        }

        protected override UpdateBag<TaskMeta> Save(UpdateBag<TaskMeta> items)
        {
            // Sends m_items to TaskMetaDB.Update and returns the bag the server gives back.
            return ServerProvider.Server.TaskMetaDB.Update(m_items);
        }

        protected override string GetTabNameKey()
        {
            // The key is ResourceKeys._770, then an underscore, then ItemName.Task.
            return ResourceKeys._770 + "_" + ItemName.Task;
        }
    }
}
