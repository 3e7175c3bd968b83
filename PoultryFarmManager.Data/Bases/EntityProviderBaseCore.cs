using System;
using System.Collections;
using PoultryFarmManager.Entities;

namespace PoultryFarmManager.Data.Bases
{
	/// <summary>
	/// The core of every entity provider: the members a table's provider base and its SQL
	/// provider fill in, and what is built on them (save by state, list forms, deep load/save).
	/// </summary>
	[Serializable]
	public abstract class EntityProviderBaseCore<Entity, EntityKey>
		where Entity : IEntityId<EntityKey>, new()
		where EntityKey : IEntityKey, new()
	{
		#region Members the providers supply

		public abstract bool Delete(TransactionManager transactionManager, EntityKey key);

		public abstract Entity Get(TransactionManager transactionManager, EntityKey key, int start, int pageLength);

		public abstract TList<Entity> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count);

		public abstract TList<Entity> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);

		public abstract TList<Entity> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count);

		public abstract TList<Entity> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count);

		public abstract void BulkInsert(TransactionManager transactionManager, TList<Entity> entities);

		public abstract bool Insert(TransactionManager transactionManager, Entity entity);

		public abstract bool Update(TransactionManager transactionManager, Entity entity);

		internal abstract void DeepLoad(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, ChildEntityTypesList innerList);

		internal abstract void DeepSave(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, Type[] childTypes, Hashtable innerList);

		/// <summary>
		/// Returns default Entity (for internal use only).
		/// </summary>
		public virtual IEntity GetDefaultEntity()
		{
			return new Entity();
		}

		#endregion

		#region Save, Insert, Update, Delete

		/// <summary>
		/// Inserts an Added entity, updates a Changed one, deletes a Deleted one; an Unchanged
		/// entity is left alone.
		/// </summary>
		public Entity Save(TransactionManager transactionManager, Entity entity)
		{
			switch (entity.EntityState)
			{
				case EntityState.Added:
					Insert(transactionManager, entity);
					break;
				case EntityState.Changed:
					Update(transactionManager, entity);
					break;
				case EntityState.Deleted:
					Delete(transactionManager, entity);
					break;
			}
			return entity;
		}

		/// <summary>
		/// Deletes the list's DeletedItems, then saves each entity by its state.
		/// </summary>
		public TList<Entity> Save(TransactionManager transactionManager, TList<Entity> entities)
		{
			DeleteRemoved(transactionManager, entities);
			foreach (Entity entity in entities)
				Save(transactionManager, entity);
			return entities;
		}

		/// <summary>
		/// Inserts each entity; returns how many inserts succeeded.
		/// </summary>
		public int Insert(TransactionManager transactionManager, TList<Entity> entities)
		{
			int done = 0;
			foreach (Entity entity in entities)
				if (Insert(transactionManager, entity)) done++;
			return done;
		}

		/// <summary>
		/// Updates each entity; returns how many updates succeeded.
		/// </summary>
		public int Update(TransactionManager transactionManager, TList<Entity> entities)
		{
			int done = 0;
			foreach (Entity entity in entities)
				if (Update(transactionManager, entity)) done++;
			return done;
		}

		/// <summary>
		/// Deletes the entity's row by its key.
		/// </summary>
		public bool Delete(TransactionManager transactionManager, Entity entity)
		{
			return Delete(transactionManager, entity.EntityId);
		}

		/// <summary>
		/// Deletes each entity; returns how many deletes succeeded.
		/// </summary>
		public int Delete(TransactionManager transactionManager, TList<Entity> entities)
		{
			int done = 0;
			foreach (Entity entity in entities)
				if (Delete(transactionManager, entity)) done++;
			return done;
		}

		private void DeleteRemoved(TransactionManager transactionManager, TList<Entity> entities)
		{
			foreach (Entity entity in entities.DeletedItems)
				Delete(transactionManager, entity);
			entities.DeletedItems.Clear();
		}

		#endregion

		#region DeepLoad

		/// <summary>
		/// Loads the entity's children named by childTypes (IncludeChildren; none named means all)
		/// or all but those (ExcludeChildren); with deep, their children in turn.
		/// </summary>
		public void DeepLoad(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes, new ChildEntityTypesList(childTypes));
		}

		/// <summary>
		/// DeepLoad for each entity of the list.
		/// </summary>
		public void DeepLoad(TransactionManager transactionManager, TList<Entity> entities, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(transactionManager, entities, deep, deepLoadType, childTypes, new ChildEntityTypesList(childTypes));
		}

		internal void DeepLoad(TransactionManager transactionManager, TList<Entity> entities, bool deep, DeepLoadType deepLoadType, Type[] childTypes, ChildEntityTypesList innerList)
		{
			foreach (Entity entity in entities)
				DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes, innerList);
		}

		/// <summary>
		/// Whether the child under typeKey is to be loaded into the entity's propertyName: it is
		/// wanted by deepLoadType and the named types, and it was not loaded already in this call,
		/// neither on this instance nor on another instance of the same row (which is how a
		/// child's parent stops before loading its children again).
		/// </summary>
		protected bool CanDeepLoad(Entity entity, string typeKey, string propertyName, DeepLoadType deepLoadType, ChildEntityTypesList innerList)
		{
			bool wanted = deepLoadType == DeepLoadType.IncludeChildren
				? innerList.IsEmpty || innerList.Contains(typeKey)
				: !innerList.Contains(typeKey);
			if (!wanted)
				return false;

			string rowKey = null;
			if (entity.EntityState != EntityState.Added)
				rowKey = typeof(Entity).Name + ":" + entity.EntityId;
			return innerList.Visit(entity, rowKey, propertyName);
		}

		#endregion

		#region DeepSave

		/// <summary>
		/// Saves the entity, then the children named by childTypes (IncludeChildren; none named
		/// means all) or all but those (ExcludeChildren).
		/// </summary>
		public bool DeepSave(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			Hashtable innerList = CreateChildTypesTable(childTypes);
			DeepSave(transactionManager, entity, IncludeAllAsExclusion(deepSaveType, innerList), childTypes, innerList);
			return true;
		}

		/// <summary>
		/// Deletes the list's DeletedItems, then deep saves each entity.
		/// </summary>
		public bool DeepSave(TransactionManager transactionManager, TList<Entity> entities, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			Hashtable innerList = CreateChildTypesTable(childTypes);
			deepSaveType = IncludeAllAsExclusion(deepSaveType, innerList);
			DeleteRemoved(transactionManager, entities);
			foreach (Entity entity in entities)
				DeepSave(transactionManager, entity, deepSaveType, childTypes, innerList);
			return true;
		}

		private static Hashtable CreateChildTypesTable(Type[] childTypes)
		{
			Hashtable innerList = new Hashtable();
			if (childTypes != null)
				foreach (Type type in childTypes)
					innerList[ChildEntityTypesList.GetTypeKey(type)] = type;
			return innerList;
		}

		// Including every child (IncludeChildren with no type named) is excluding none, which is
		// how the providers' DeepSave and the nested list saves read it.
		private static DeepSaveType IncludeAllAsExclusion(DeepSaveType deepSaveType, Hashtable innerList)
		{
			if (deepSaveType == DeepSaveType.IncludeChildren && innerList.Count == 0)
				return DeepSaveType.ExcludeChildren;
			return deepSaveType;
		}

		#endregion
	}
}
