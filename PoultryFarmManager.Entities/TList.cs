using System;
using System.Collections;
using System.ComponentModel;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// A list of table entities. It is each item's ParentCollection, keeps the stored items
	/// removed from it in DeletedItems and tells ListChanged of a change to an item.
	/// </summary>
	[Serializable]
	public class TList<T> : ListBase<T>
		where T : IEntity
	{
		[field: NonSerialized]
		public event ListChangedEventHandler ListChanged;

		public TList()
		{
		}

		/// <summary>
		/// A shallow copy of another list (see <see cref="ListBase{T}(IEnumerable)"/>).
		/// </summary>
		public TList(IEnumerable collection)
			: base(collection)
		{
		}

		/// <summary>
		/// True only if every item is valid.
		/// </summary>
		public bool IsValid
		{
			get
			{
				foreach (T item in this)
					if (!item.IsValid)
						return false;
				return true;
			}
		}

		/// <summary>
		/// Called by an item after one of its columns changed.
		/// </summary>
		public void EntityChanged(T item)
		{
			ListChangedEventHandler handler = ListChanged;
			if (handler != null)
				handler(this, new ListChangedEventArgs(ListChangedType.ItemChanged, IndexOf(item)));
		}

		protected override void InsertItem(int index, T item)
		{
			item.ParentCollection = this;
			base.InsertItem(index, item);
		}

		/// <summary>
		/// A removed item that is stored is marked Deleted and kept in DeletedItems; an Added
		/// one was never stored and is just dropped.
		/// </summary>
		protected override void RemoveItem(int index)
		{
			T item = this[index];
			base.RemoveItem(index);
			item.ParentCollection = null;
			if (item.EntityState != EntityState.Added)
			{
				item.EntityState = EntityState.Deleted;
				DeletedItems.Add(item);
			}
		}
	}
}
