/*
 * Extends IProxyHandler with read-only connection properties, a helper, a Dead flag and terminate;
 * invoke repeats the inherited signature.
 */
using System.Collections;
using System.Reflection;
using BusinessObjects.Enterprise.Lib.Uri;
namespace BusinessObjects.Enterprise.OcaFramework
{
	internal interface IManagedService : IProxyHandler
	{
		string APS
		{
			get;
		}
		string Uri
		{
			get;
		}
		string Token
		{
			get;
		}
		IStubHelper Helper
		{
			get;
		}
		string ID
		{
			get;
			// ID is the only member with a setter.
			set;
		}
		bool Dead
		{
			get;
		}
		void terminate(System.Exception e);
		string getSvc();
		ServerSpec getSvr();
		object invoke(MethodInfo method, object[] args, IDictionary context);
	}
}
