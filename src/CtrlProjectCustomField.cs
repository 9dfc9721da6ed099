/*
 * Supplies the project-specific parts of a custom-field preference page: ProjectMeta records load
 * and save through the server's ProjectMetaDB, names matching project search fields are rejected,
 * and project types become the selectable meta types.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Search;

#endregion

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlProjectCustomField : CtrlProjectCustomFieldBase
    {
        public override PreferenceType PreferenceType => PreferenceType.ProjectCustomFields;

        protected override UpdateBag<ProjectMeta> LoadAll()
        {
            return new UpdateBag<ProjectMeta>(ServerProvider.Server.ProjectMetaDB.LoadAll());
        }

        protected override UpdateBag<ProjectMeta> Save(UpdateBag<ProjectMeta> items)
        {
            return ServerProvider.Server.ProjectMetaDB.Update(m_items);
        }

        protected override void ValidatingName(string name, BaseContainerValidateEditorEventArgs e)
        {
            // The base check runs first, then any name matching a built-in project search field,
            // ignoring case, is marked invalid on top of it.
            base.ValidatingName(name, e);
            if (SearchFields.ProjectSearchFields.Contains(name, StringComparer.InvariantCultureIgnoreCase))
            {
                e.Valid = false;
                // The error text gets the lower-cased word for project and the rejected name.
                e.ErrorText = LanguageService.GetString(LanguageString.ErrMetaName,
                    LanguageService.GetString(LanguageString.Project).ToLower(), name);
            }
        }

        protected override string GetTabNameKey()
        {
            return LanguageString.ProjectCustomFieldTabName;
        }

        protected override IList<MetaType> GetMetaTypes()
        {
            // Each project type is copied into a new MetaType holding only its Id and Name.
            return
                ServerProvider.Server.ProjectTypeDB.LoadAll().Select(e => new MetaType {Id = e.Id, Name = e.Name})
                    .ToList();
        }
    }
}
