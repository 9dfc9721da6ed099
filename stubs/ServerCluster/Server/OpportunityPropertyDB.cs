// Stand-in for the server's opportunity property service of the older opportunity page. Its
// properties are the opportunity types and stages (the tables the type and stage pages edit).
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.ServerCluster.Server
{
	/// <summary>
	/// Maps OpportunityProperty onto the OpportunityType and OpportunityStage tables: LoadAll
	/// merges both into one dictionary by id, Insert picks the table by PropertyType, and Update
	/// and Delete touch whichever table holds the id.
	/// </summary>
	public class OpportunityPropertyDB
	{
		private readonly DataStore m_store;

		public OpportunityPropertyDB(DataStore store)
		{
			m_store = store;
		}

		/// <summary>Every type and stage, by id.</summary>
		public IDictionary<Guid, OpportunityProperty> LoadAll()
		{
			IEnumerable<OpportunityProperty> types = m_store.Table<OpportunityType>().Select(t => new OpportunityProperty
			{
				Id = t.Id, PropertyType = OpportunityPropertyType.OpportunityType, Name = t.Name, IsDefault = t.IsDefault,
			});
			IEnumerable<OpportunityProperty> stages = m_store.Table<OpportunityStage>().Select(s => new OpportunityProperty
			{
				Id = s.Id, PropertyType = OpportunityPropertyType.OpportunityStage, Name = s.Name, IsDefault = s.IsDefault,
				IsCompletedWon = s.IsCompletedWon, IsCompletedLost = s.IsCompletedLost, Order = s.OrderIndex,
			});
			// ToDictionary throws when a type and a stage share an id.
			return types.Concat(stages).ToDictionary(p => p.Id);
		}

		/// <summary>Stores a new type or stage and returns its id.</summary>
		public Guid Insert(OpportunityProperty property)
		{
			if (property.PropertyType == OpportunityPropertyType.OpportunityType)
			{
				m_store.Table<OpportunityType>().Add(Copy(property, new OpportunityType { Id = property.Id }));
			}
			else
			{
				m_store.Table<OpportunityStage>().Add(Copy(property, new OpportunityStage { Id = property.Id }));
			}
			m_store.Save();
			return property.Id;
		}

		public void Update(OpportunityProperty property)
		{
			OpportunityType type = m_store.Table<OpportunityType>().FirstOrDefault(t => t.Id == property.Id);
			if (type != null)
			{
				Copy(property, type);
			}
			OpportunityStage stage = m_store.Table<OpportunityStage>().FirstOrDefault(s => s.Id == property.Id);
			if (stage != null)
			{
				Copy(property, stage);
			}
			m_store.Save();
		}

		public void Delete(Guid id)
		{
			m_store.Table<OpportunityType>().RemoveAll(t => t.Id == id);
			m_store.Table<OpportunityStage>().RemoveAll(s => s.Id == id);
			m_store.Save();
		}

		/// <summary>Whether a stored opportunity has the type or stage.</summary>
		public bool IsInUse(Guid id)
		{
			return new OpportunityTypeService(m_store).IsUsed(id) || new OpportunityStageService(m_store).IsUsed(id);
		}

		private static OpportunityType Copy(OpportunityProperty property, OpportunityType type)
		{
			type.Name = property.Name;
			type.IsDefault = property.IsDefault;
			return type;
		}

		private static OpportunityStage Copy(OpportunityProperty property, OpportunityStage stage)
		{
			stage.Name = property.Name;
			stage.IsDefault = property.IsDefault;
			stage.IsCompletedWon = property.IsCompletedWon;
			stage.IsCompletedLost = property.IsCompletedLost;
			stage.OrderIndex = property.Order;
			return stage;
		}
	}
}
