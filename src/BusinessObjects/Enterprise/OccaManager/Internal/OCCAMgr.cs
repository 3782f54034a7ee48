/*
 * Returns a factory object for a service name and caches each one after its first load. On a miss,
 * getOCCAFactory reads the services.xml resource and finds the service element whose name
 * attribute matches. It takes that element's optional assembly and its factory class name, then
 * reads the class's public static Factory property by reflection. Every failure is logged and
 * rethrown as a ServiceNotFoundException. ToXPathLiteral quotes the name for the query.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Misc;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Internal.Caches;

namespace BusinessObjects.Enterprise.OccaManager.Internal
{
	internal class OCCAMgr : IOCCAMgr
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(OCCAMgr).FullName);
		/// <summary>
		/// Holds loaded factories keyed by the name exactly as the caller passed it; every read and
		/// write happens while holding its SyncRoot.
		/// </summary>
		private System.Collections.IDictionary m_factories;

		public OCCAMgr()
		{
			m_factories = new System.Collections.Hashtable();
			
		}

		public virtual IOccaFactory getOCCAFactory(string name)
		{

			if(LOG.isDebugEnabled())
			{
				LOG.debug("getOCCAFactory(): name="+name);
			}

			IOccaFactory factory = null;

			// The lock covers the cache check, the XML read and the reflection, so two threads
			// asking for the same missing name load it only once, while other callers wait.
			lock(m_factories.SyncRoot)
			{
				factory = (IOccaFactory)m_factories[name];
				if(factory == null)
				{

					if(LOG.isInfoEnabled())
					{
						LOG.info("getOCCAFactory(): not found, name="+name);
					}

					System.Exception ex = null;

					try
					{
						// step 1: get the property file for this obj

						String resourceName = "services.xml";
						StreamReader srd = Resource.getResource(Assembly.GetExecutingAssembly(), resourceName);

						LOG.assertNotNull(srd, "can't find resource - check ["+resourceName+"]");

						XmlDocument xmlDoc = new XmlDocument();
						// With no resolver the XML loader does not fetch external DTDs or entities
						// that the document refers to.
						xmlDoc.XmlResolver = null;
						xmlDoc.Load(srd);

						// translate upper-cases ASCII letters on both sides, so the match ignores
						// case: a request for infostore finds name="InfoStore". The cache key
						// keeps the caller's spelling, so infostore and InfoStore are loaded and
						// stored separately.
						string xpath = string.Format(
							"/services/service[translate(@name,'abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ')=translate({0},'abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ')]"
							, ToXPathLiteral(name));

						XmlNode root = xmlDoc.SelectSingleNode(xpath);
						LOG.assertLog(root != null, String.Format("[{0}] not listed in xml file [{1}]", name, resourceName));


						// find out the Assembly path.
						XmlNode assemblyAttribute = root.Attributes.GetNamedItem("assembly");
						String assemblyName = null;
						if(assemblyAttribute != null)
						{
							assemblyName = assemblyAttribute.Value;
						}


						if(root["factory"] != null)
						{
							// step 2: get the class name for this occa and instantiate it
							XmlElement factoryElement = root["factory"];
							String factoryClass = factoryElement.InnerText;
							LOG.assertNotNull(factoryClass, "factoryClass");

							Assembly serviceAssembly = null;
							// A missing or empty assembly attribute means the factory class is
							// looked up in this assembly.
							if(assemblyName != null && assemblyName != "")
							{
								serviceAssembly = AssemblyCache.GetAssembly(assemblyName);
							}
							else
							{
								serviceAssembly = Assembly.GetExecutingAssembly();
							}

							LOG.assertNotNull(serviceAssembly, "Executing assembly must be found.");

							Type srvType = serviceAssembly.GetType(factoryClass);
							LOG.assertNotNull(srvType, "did the class name or namespace change?");

							Object o = srvType.InvokeMember("Factory",
								BindingFlags.Static | BindingFlags.Public | BindingFlags.GetProperty,
								null, null, null);
							LOG.assertNotNull(o, "factory");

							factory = (IOccaFactory)o;			
							LOG.assertNotNull(factory, "factory should cast to IOccaFactory");

							
							// Only a successful load is cached; after any failure the next call
							// reads the XML and tries again.
							m_factories[name] = factory;
						}
					}
					catch(IOException ioe)
					{
						LOG.warn("GetOccaFactory(): Failed to read property file for "+name, ioe);
						ex = ioe;
					}
					catch(UnauthorizedAccessException ile)
					{
						LOG.warn("GetOccaFactory(): Failed to access class or constructor for "+name
							+ ". This is most likely caused by class or constructor has not been declared public", ile);
						ex = ile;
					}
					catch(ArgumentException iae)
					{
						LOG.warn("GetOccaFactory(): something strange happened for "+name, iae);
						ex = iae;
					}
					catch(TargetInvocationException ie)
					{
						LOG.warn("GetOccaFactory(): failed to instantialize the object for "+name, ie);
						ex = ie;
					}
					catch(MethodAccessException nse)
					{
						LOG.warn("GetOccaFactory(): getFactory() not in the OCAFactory class for "+name, nse);
						ex = nse;
					}
					catch(System.Security.SecurityException se)
					{
						LOG.warn("GetOccaFactory(): Not allowed for "+name, se);
						ex = se;
					}
					catch(System.Exception e)
					{
						LOG.warn("GetOccaFactory(): Failed "+name, e);
						ex = e;
					}

					// factory is still null after a caught exception and also when the service
					// element has no factory child; in that second case ex is null, so the
					// exception carries no cause.
					if(factory == null)
					{
						throw new BusinessObjects.Enterprise.Exception.SDKException.ServiceNotFoundException(name, ex);
					}
				}

				if(LOG.isDebugEnabled())
					LOG.debug("GetOccaFactory(): exit");
			}

			return factory;
		}

		/// <summary>
		/// XPath 1.0 string literals have no escape character, so the value is wrapped in whichever
		/// quote it lacks. If it holds both kinds, it is split at each apostrophe: a'b"c becomes
		/// concat('a',"'",'b"c'). A null value becomes the empty literal.
		/// </summary>
		private static string ToXPathLiteral(string value)
		{
			if(value == null)
				return "''";
			if(value.IndexOf('\'') < 0)
				return "'" + value + "'";
			if(value.IndexOf('"') < 0)
				return "\"" + value + "\"";
			return "concat('" + value.Replace("'", "',\"'\",'") + "')";
		}
	}
}
