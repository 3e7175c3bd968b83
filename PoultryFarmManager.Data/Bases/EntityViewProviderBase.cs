/*
 * Declares the read-only operations every view provider implements: filtered, paged, full and
 * parameterized reads, each returning a VList page bounded by start and pageLength.
 */
using System;
using PoultryFarmManager.Entities;

namespace PoultryFarmManager.Data.Bases
{
	/// <summary>
	/// The base of every view provider: the reads a SQL view provider supplies.
	/// </summary>
	public abstract class EntityViewProviderBase<Entity>
	{
		/// <summary>
		/// count is ref rather than out as in the entity providers, so callers must assign it
		/// before calling.
		/// </summary>
		public abstract VList<Entity> Get(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, ref int count);

		public abstract VList<Entity> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, ref int count);

		public abstract VList<Entity> GetAll(TransactionManager transactionManager, int start, int pageLength, ref int count);

		public abstract VList<Entity> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, ref int count);
	}
}
