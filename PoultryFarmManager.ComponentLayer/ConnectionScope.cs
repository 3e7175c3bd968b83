using System;
using PoultryFarmManager.Data;
using PoultryFarmManager.Data.Bases;

namespace PoultryFarmManager.ComponentLayer
{
	/// <summary>
	/// The ambient data-access scope of the current thread: the provider every component call uses
	/// and the transaction it joins. A caller that calls ValidateOrCreateTransaction() itself owns
	/// the transaction: the component writes that follow see HasTransaction and leave it open,
	/// and the caller's Commit or Rollback ends them together.
	/// </summary>
	public class ConnectionScope
	{
		[ThreadStatic]
		private static ConnectionScope current;

		private TransactionManager transactionManager;

		/// <summary>
		/// The scope of the current thread, created on first use.
		/// </summary>
		public static ConnectionScope Current
		{
			get
			{
				if (current == null)
					current = new ConnectionScope();
				return current;
			}
		}

		/// <summary>
		/// The default provider of the <see cref="DataRepository"/>.
		/// </summary>
		public NetTiersProvider DataProvider
		{
			get { return DataRepository.Provider; }
		}

		/// <summary>
		/// True while the scope holds an open transaction.
		/// </summary>
		public bool HasTransaction
		{
			get { return transactionManager != null && transactionManager.IsOpen; }
		}

		/// <summary>
		/// Returns the scope's open transaction, or creates, begins and holds a new one.
		/// </summary>
		public static TransactionManager ValidateOrCreateTransaction()
		{
			return ValidateOrCreateTransaction(true);
		}

		/// <summary>
		/// Returns the scope's open transaction. When there is none, a new one is created, begun
		/// and held if <paramref name="createTransaction"/> is true; otherwise null is returned.
		/// </summary>
		public static TransactionManager ValidateOrCreateTransaction(bool createTransaction)
		{
			ConnectionScope scope = Current;
			if (scope.HasTransaction)
				return scope.transactionManager;
			if (!createTransaction)
				return null;

			TransactionManager tm = scope.DataProvider.CreateTransaction();
			tm.BeginTransaction();
			scope.transactionManager = tm;
			return tm;
		}
	}
}
