/*
 * Finds a public method by reflection, by name and parameter types, or by name alone when args is
 * null. Access and security exceptions are logged and produce null.
 */
using System;
using System.Reflection;

using BusinessObjects.Enterprise.Lib.Tracing;

namespace BusinessObjects.Enterprise.OcaFramework
{
	public class ProxyHelper
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(ProxyHelper).FullName);
		
		public static MethodInfo method(Type type, String name, Type[] args)
		{
			try
			{
				return args != null?type.GetMethod(name, args):type.GetMethod(name);
			}
			catch (MethodAccessException ex)
			{
				LOG.error("method(): this should never happen", ex);
			}
			catch (System.Security.SecurityException ex)
			{
				LOG.error("method(): this should never happen", ex);
			}

			return null;
		}
	} // ProxyHelper
}
