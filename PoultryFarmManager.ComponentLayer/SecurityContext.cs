using System.Security;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Security;

namespace PoultryFarmManager.ComponentLayer
{
	/// <summary>
	/// Checks, before any data access, whether the current principal may perform an operation on
	/// <typeparamref name="T"/>. The operation name is the context handed to the configured
	/// authorization provider.
	/// </summary>
	public class SecurityContext<T>
	{
		/// <summary>
		/// Throws a <see cref="SecurityException"/> when the current principal may not perform the
		/// operation.
		/// </summary>
		public void IsAuthorized(string operation)
		{
			IAuthorizationProvider provider = AuthorizationFactory.GetAuthorizationProvider();
			if (!provider.Authorize(Thread.CurrentPrincipal, operation))
				throw new SecurityException(string.Format("Not authorized to perform '{0}' on {1}.", operation, typeof(T).Name));
		}
	}
}
