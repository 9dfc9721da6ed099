/*
 * Preference control that edits the company document auto-naming rule. Its load and save overrides
 * read and write the Enabled flag and FormatString of the rule kept under EntityType.Company in
 * DocumentAutoNaming.Rules. _LoadEntityFields builds the fields a format can use: first those from
 * DocumentAutoNaming.InstanceOf().CompanyFields, then one per company metadata record from the
 * server, all numbered in one running order.
 */
using System.Collections.Generic;

using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlDocumentAutoNamingCompany : CtrlDocumentAutoNamingUnit
    {
        protected override bool _LoadEnabled()
        {
            return DocumentAutoNaming.Rules[EntityType.Company].Enabled;
        }

        protected override string _LoadFormatString()
        {
            return DocumentAutoNaming.Rules[EntityType.Company].FormatString;
        }

        /// <summary>
        /// Order keeps counting across both loops, so metadata fields sort after the instance
        /// fields: with 3 instance fields and 2 metadata records the orders are 0, 1, 2, then 3, 4.
        /// </summary>
        protected override IList<DocumentAutoNamingField> _LoadEntityFields()
        {
            int order = 0;
            IList<DocumentAutoNamingField> allFields = new List<DocumentAutoNamingField>();
            foreach (DocumentAutoNamingField field in DocumentAutoNaming.InstanceOf().CompanyFields)
            {
                field.Order = order++;
                allFields.Add(field);
            }

            // Each CompanyMeta becomes a new field that copies its name, description and data
            // type.
            var datas = ServerProvider.Server.CompanyMetaDB.LoadAll();

            foreach (CompanyMeta data in datas)
            {
                DocumentAutoNamingField documentAutoNamingField = new DocumentAutoNamingField();
                documentAutoNamingField.Name = data.Name;
                documentAutoNamingField.Description = data.Description;
                documentAutoNamingField.DataType = data.DataType;
                documentAutoNamingField.Order = order++;
                allFields.Add(documentAutoNamingField);
            }

            return allFields;
        }

        protected override void _SaveEnabled(bool enabled)
        {
            DocumentAutoNaming.Rules[EntityType.Company].Enabled = enabled;
        }

        protected override void _SaveFormatString(string formatString)
        {
            DocumentAutoNaming.Rules[EntityType.Company].FormatString = formatString;
        }
    }
}
