// Stand-in for the authorization service of Microsoft Enterprise Library's Security Application
// Block (Microsoft.Practices.EnterpriseLibrary.Security). That block decides, from rules the
// application configures, whether a principal may perform a named operation. No rules are
// configured for this library, so this stand-in allows every operation. Only the members the
// component layer calls are here.
using System.Security.Principal;

namespace Microsoft.Practices.EnterpriseLibrary.Security
{
	/// <summary>
	/// Decides whether a principal may perform an operation (the context).
	/// </summary>
	public interface IAuthorizationProvider
	{
		bool Authorize(IPrincipal principal, string context);
	}

	/// <summary>
	/// Hands out the application's authorization provider.
	/// </summary>
	public static class AuthorizationFactory
	{
		private static readonly IAuthorizationProvider provider = new AllowAllAuthorizationProvider();

		public static IAuthorizationProvider GetAuthorizationProvider()
		{
			return provider;
		}

		private class AllowAllAuthorizationProvider : IAuthorizationProvider
		{
			public bool Authorize(IPrincipal principal, string context)
			{
				return true;
			}
		}
	}
}
