/*
 * Enforces naming rules for custom company fields and loads and saves them through the server's
 * CompanyMetaDB. The shared custom-field editor calls LoadAll, Save and ValidatingName, while this
 * class supplies the company-specific data access and checks.
 */
using System;
using System.Linq;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Search;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlCompanyCustomField : CtrlCompanyCustomFieldBase
    {
        public override PreferenceType PreferenceType
        {
            get { return PreferenceType.CompanyCustomField; }
        }

        /// <summary>
        /// Wraps the full list of company meta entries from the server in a new UpdateBag, so edits
        /// can be tracked and sent back as one update.
        /// </summary>
        protected override UpdateBag<CompanyMeta> LoadAll()
        {
            return new UpdateBag<CompanyMeta>(ServerProvider.Server.CompanyMetaDB.LoadAll());
        }

        protected override UpdateBag<CompanyMeta> Save(UpdateBag<CompanyMeta> items)
        {
            return ServerProvider.Server.CompanyMetaDB.Update(m_items);
        }

        /// <summary>
        /// Runs the base checks first, then rejects any name that matches a company search field
        /// regardless of case. For example, "name" is rejected if "Name" is a search field, and
        /// this error text replaces any the base set.
        /// </summary>
        protected override void ValidatingName(string name, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            base.ValidatingName(name, e);

            if (SearchFields.CompanySearchFields.Contains(name, StringComparer.InvariantCultureIgnoreCase))
            {
                e.Valid = false;
                e.ErrorText = LanguageService.GetString("MSG_ENTITY_METADATA_FIELD_NAME_CONFLICTS_SEARCH_FIELD", LanguageService.GetString("MENU_MAIN_PREFERENCE_COMPANY_CUSTOM_FIELD").ToLower(), name);
            }
        }

        protected override string GetTabNameKey()
        {
            return "MIN_COMPANY";
        }
    }
}
