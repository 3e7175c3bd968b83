using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// Gives a list's removed items to a copy of it whatever the copy's item type.
	/// </summary>
	internal interface IDeletedItemsSource
	{
		IEnumerable DeletedItems { get; }
	}

	/// <summary>
	/// What <see cref="TList{T}"/> and <see cref="VList{T}"/> share: the items removed from the
	/// list that saving still has to delete, and the copy from another list.
	/// </summary>
	[Serializable]
	public abstract class ListBase<T> : Collection<T>, IDeletedItemsSource
	{
		private List<T> deletedItems = new List<T>();

		protected ListBase()
		{
		}

		/// <summary>
		/// Copies the items of another list, casting each to T (a list of base-class entities
		/// gives a list of their subclasses), and its DeletedItems alike.
		/// </summary>
		protected ListBase(IEnumerable collection)
		{
			foreach (object item in collection)
				Add((T)item);
			IDeletedItemsSource source = collection as IDeletedItemsSource;
			if (source != null)
				foreach (object item in source.DeletedItems)
					deletedItems.Add((T)item);
		}

		/// <summary>
		/// Items removed from the list that are stored and so are to be deleted on save.
		/// </summary>
		public List<T> DeletedItems
		{
			get { return deletedItems; }
		}

		IEnumerable IDeletedItemsSource.DeletedItems
		{
			get { return deletedItems; }
		}
	}
}
