/*
 * Holds a fixed table of named dictionaries, built once by the static constructor; GetCache looks
 * one up by name, so every caller shares and changes the same dictionary instance.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Tracing;

namespace BusinessObjects.Enterprise.Internal.Caches
{
	/// <summary>
	/// Central repository of named caches.
	/// </summary>
	public class CacheMaps
	{
		public const String PluginFactories = "PluginFactories";

		private static IDictionary _cacheMap;

		private static readonly ILogger LOG =
			TraceManager.getLogger(typeof(AssemblyCache).FullName);
		


		static CacheMaps()
		{
			_cacheMap = new HybridDictionary();
			_cacheMap[PluginFactories]	= new CaseInsensMap(); 
		}

		public static IDictionary GetCache(String cacheName)
		{
			IDictionary cache = (IDictionary)_cacheMap[cacheName];
			// A name that isn't in the table is only reported through the logger; null is still
			// returned to the caller.
			LOG.assertNotNull(cache, "unable to get find " + cacheName);
			return cache;
		}
	}
}
