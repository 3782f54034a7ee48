/*
 * Declares the reflective invoke contract for proxy handlers, plus NO_CONTEXT for calls that pass
 * no context.
 */
using System.Collections;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Uri;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/* Defines proxy handlers that cooperate with ServiceMgr. */
	internal interface IProxyHandler
	{
		object invoke(System.Reflection.MethodInfo method, object[] args, IDictionary context);
	}
	
	public struct IProxyHandler_Fields
	{
		public static readonly IDictionary NO_CONTEXT;
		static IProxyHandler_Fields()
		{
			// Set once in the static constructor, so every caller shares this one reference.
			NO_CONTEXT = EmptyCollections.MAP;
		}
	}
}
