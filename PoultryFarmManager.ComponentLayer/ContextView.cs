using PoultryFarmManager.Entities;
using PoultryFarmManager.Data;
using PoultryFarmManager.Data.Bases;

namespace PoultryFarmManager.ComponentLayer
{
	///<summary>
	///  	This class represents the invocation context seened at the Table module (ComponentLayer) level.
	///</summary>
	public class ContextView<Entity, Domain>
		where Entity : IEntity, new()
		where Domain : class
	{
		///<summary>
		///  	The main object being inserted or updated is referenced by this object.
		///</summary>
		private Entity persistingObject;
		
		///<summary>
		///  	If the current data access method is participating in a transaction, that transaction's context is encapsulated by this object.
		///</summary>
		private TransactionManager transactionManager;
		
		///<summary>
		///  	Important security information. The use of the securityContext is optional, but any such information relevant for the data access method can be encapsulated via this object.
		///</summary>
		private SecurityContext<Entity> securityContext;
		
		///<summary>
		/// Default constructor for the data access context info
		///</summary>
		public ContextView()
		{ 
		}
		
		///<summary>
		/// Constructor for the data access context info, accepting only the controlling security info
		///</summary>
		///<param name="persistingObject">The persisting object.</param>
		///<param name="securityContext">The security context.</param>
		public ContextView(Entity persistingObject, SecurityContext<Entity> securityContext)
		{
			// The transaction manager stays null here, so this context carries no transaction.
			this.persistingObject = persistingObject;
			this.securityContext = securityContext;
		}
		
		///<summary>
		/// Constructor for the data access context info
		///</summary>
		///<param name="persistingObject">The persisting object.</param>
		///<param name="securityContext">The security context.</param>
		///<param name="transactionManager">The transaction manager.</param>
		public ContextView(Entity persistingObject, SecurityContext<Entity> securityContext, TransactionManager transactionManager)
		{
			// All three references are stored as passed. Nothing here checks them for null.
			this.persistingObject = persistingObject;
			this.securityContext = securityContext;
			this.transactionManager = transactionManager;
		}
		
		///<summary>
		/// The main object being inserted or updated is referenced by this object.
		///</summary>
		public Entity PersistingObject
		{
			// The setter has no checks, so the persisting object can be replaced after
			// construction.
			set {persistingObject = value;}
			get {return persistingObject;}
		}
		
		///<summary>
		/// Important security information. The use of the securityContext is optional, but any such information relevant for the data access method can be encapsulated via this object.
		///</summary>
		public SecurityContext<Entity> SecurityContext
		{
			// Optional: a null security context is accepted and stored.
			set {securityContext = value;}
			get {return securityContext;}
		}
		
		///<summary>
		/// If the current data access method is participating in a transaction, that transaction's context is encapsulated by this object.
		///</summary>
		public TransactionManager TransactionManager
		{
			// Null means the data access call is not part of a transaction. The value can be
			// swapped at any time.
			set {transactionManager = value;}
			get {return transactionManager;}
		}
	}
}
