using System;
using System.Reflection;
using System.Collections;
using System.Collections.Specialized;
using BusinessObjects.Enterprise.Lib.Tracing;

namespace BusinessObjects.Enterprise.Internal.Caches
{
	/// <summary>
	/// This class was false-bound to the cache interface, which it never should have been.
	/// It is only providing a convienent static wrapper over an assembly loading cache.
	/// </summary>
	public class AssemblyCache
	{
		private static IDictionary _cacheMap = new HybridDictionary();
		private static readonly ILogger LOG =
			TraceManager.getLogger(typeof(AssemblyCache).FullName);

		public static Assembly GetAssembly(String assemblyName)
		{
			// The unlocked read serves cache hits; the second read under the lock keeps two
			// threads from loading and inserting the same name.
			AssemblyHelper assemblyHelper = (AssemblyHelper)_cacheMap[assemblyName];
			if (assemblyHelper == null)
			{
				lock(_cacheMap.SyncRoot)
				{
					assemblyHelper = (AssemblyHelper)_cacheMap[assemblyName];
					if (assemblyHelper == null)
					{
						assemblyHelper = new AssemblyHelper();
						try
						{
							String FullyQualifiedAssemblyName = 
								  assemblyName
								+ BusinessObjects.Enterprise.Constants.AsssemblyConstants.StrongNameSuffix;
							// The strong-name suffix is appended so Assembly.Load receives a full
							// display name.
							assemblyHelper.CachedAssembly = Assembly.Load(FullyQualifiedAssemblyName);
						}
						catch (System.Exception e)
						{
							LOG.info("Unable to load " + assemblyName + "(" + e.GetType() + ":" + e + ")");
							// the SDK ships these resources and factories in its own assembly
							assemblyHelper.CachedAssembly = typeof(AssemblyCache).Assembly;
						}
						// The fallback is cached as well, so a name that failed to load is not
						// tried again while this static cache lives.
						_cacheMap[assemblyName] = assemblyHelper;
					}
				}
			}

			return assemblyHelper.CachedAssembly;
		}

		private class AssemblyHelper
		{
			public Assembly CachedAssembly
			{
				get
				{
					return m_assembly;
				}
				set { m_assembly = value; }
			}
			private Assembly m_assembly = null;
		}


	} // class AssemblyCache
}
