/*
 * Preference control that edits the project document auto-naming rule. It reads and writes the
 * Enabled flag and FormatString of the rule kept under EntityType.Project in
 * DocumentAutoNaming.Rules. _LoadEntityFields lists the fields from
 * DocumentAutoNaming.InstanceOf().ProjectFields, followed by one field per project metadata record
 * loaded from the server, numbered in a single running order.
 */
using System.Collections.Generic;

using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlDocumentAutoNamingProject : CtrlDocumentAutoNamingUnit
    {
        protected override bool _LoadEnabled()
        {
            return DocumentAutoNaming.Rules[EntityType.Project].Enabled;
        }

        protected override string _LoadFormatString()
        {
            return DocumentAutoNaming.Rules[EntityType.Project].FormatString;
        }

        /// <summary>
        /// Numbering carries over from the first loop into the second: 2 instance fields and 3
        /// metadata records give orders 0, 1 and then 2, 3, 4.
        /// </summary>
        protected override IList<DocumentAutoNamingField> _LoadEntityFields()
        {
            int order = 0;
            IList<DocumentAutoNamingField> allFields = new List<DocumentAutoNamingField>();
            foreach (DocumentAutoNamingField field in DocumentAutoNaming.InstanceOf().ProjectFields)
            {
                field.Order = order++;
                allFields.Add(field);
            }

            // Each ProjectMeta is turned into a fresh field holding its name, description and data
            // type.
            var datas = ServerProvider.Server.ProjectMetaDB.LoadAll();

            foreach (ProjectMeta data in datas)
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
            DocumentAutoNaming.Rules[EntityType.Project].Enabled = enabled;
        }

        protected override void _SaveFormatString(string formatString)
        {
            DocumentAutoNaming.Rules[EntityType.Project].FormatString = formatString;
        }
    }
}
