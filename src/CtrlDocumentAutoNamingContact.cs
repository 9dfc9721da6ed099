/*
 * Supplies the contact-specific parts of an auto-naming unit: reading and writing the contact
 * rule's enabled flag and format string, and listing the fields a contact name can use.
 */
using System.Collections.Generic;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlDocumentAutoNamingContact : CtrlDocumentAutoNamingUnit
    {
        protected override bool _LoadEnabled()
        {
            return DocumentAutoNaming.Rules[EntityType.ContactEntityType].Enabled;
        }

        protected override string _LoadFormatString()
        {
            return DocumentAutoNaming.Rules[EntityType.ContactEntityType].FormatString;
        }

        protected override IList<DocumentAutoNamingField> _LoadEntityFields()
        {
            // Built-in contact fields are numbered first, and the server's contact metadata
            // definitions continue the same sequence. For example, three built-in fields get
            // orders 0, 1 and 2, and two definitions then get 3 and 4.
            var basePoint = 0;
            var fields = new List<DocumentAutoNamingField>();
            foreach (var field in DocumentAutoNaming.InstanceOf().ContactFields)
            {
                field.Order = basePoint++;
                fields.Add(field);
            }
            foreach (var definition in ServerProvider.Server.ContactMetaDB.LoadAll())
            {
                fields.Add(new DocumentAutoNamingField
                {
                    Name = definition.Name,
                    Description = definition.Description,
                    DataType = definition.DataType,
                    Order = basePoint++,
                });
            }

            return fields;
        }

        protected override void _SaveEnabled(bool enabled)
        {
            // Changes the contact rule entry; CtrlDocumentAutoNaming.SaveChanges persists it
            // afterwards through SaveConfig.
            DocumentAutoNaming.Rules[EntityType.ContactEntityType].Enabled = enabled;
        }

        protected override void _SaveFormatString(string formatString)
        {
            DocumentAutoNaming.Rules[EntityType.ContactEntityType].FormatString = formatString;
        }
    }
}
