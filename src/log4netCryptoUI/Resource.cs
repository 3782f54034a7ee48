using System;
using System.IO;
using System.Reflection;
using System.Text;
using BusinessObjects.Enterprise.Lib.Tracing;
namespace BusinessObjects.Enterprise.Lib.Misc
{
	///<summary>
	/// Port of LIB Resource
	///</summary>
	internal class Resource
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(Resource).FullName);
		
		
	
	
		/// <summary>
		/// Get the specified resource as an input stream.
		/// Treats the string 'resourceName' asis ie. does not do any translation etc.
		/// Calling this is same as calling 'getResource(assembly, resourceName, Encoding.UTF8)'
		/// </summary>
		public static System.IO.StreamReader getResource(Assembly assembly, System.String resourceName)
		{
			return getResource(assembly, resourceName, System.Text.Encoding.UTF8);
		}
		
       
		/// <summary>
		/// Get the specified resource as an input stream with the specified encoding.
		/// Treats the string 'resourceName' asis ie. does not do any translation etc.
		/// </summary>
		public static System.IO.StreamReader getResource(Assembly assembly, System.String resourceName, System.Text.Encoding encoding)
		{
			// Opens a manifest resource by its exact, case-sensitive name and wraps it in a reader
			// with the given encoding.
			try
			{
				System.Diagnostics.Debug.Assert(assembly != null);
				System.Diagnostics.Debug.Assert(resourceName.Length > 0);
				
				Stream stream = assembly.GetManifestResourceStream(resourceName);
				if (LOG != null)
				{
					LOG.assertLog(stream != null, "Unable to get ManifestResourceStream: " + resourceName);
				}
				System.Diagnostics.Debug.Assert(stream != null, "check [" + resourceName + "] - make sure it's valid");
				
				// A missing resource yields a null stream, and this constructor then throws, which
				// lands in the catch below.
				StreamReader in_Renamed = new System.IO.StreamReader(stream, encoding);
				
				System.Diagnostics.Debug.Assert(in_Renamed != null);
				return in_Renamed;
			}
			catch (System.Exception t)
			{
				// On any failure, lists the sought name and every resource name in the assembly to
				// debug output, then rethrows so callers still see the error.
				if (LOG != null)
				{
					LOG.warn("Unable to open resource stream", t);
				}
				
				System.Diagnostics.Debug.WriteLine("Looking for: " + resourceName);
				System.Diagnostics.Debug.WriteLine("-----------------------");
				System.Diagnostics.Debug.WriteLine("Listing resource names in assembly: " + assembly.GetName().FullName);
				System.Diagnostics.Debug.Indent();
				
				// print resource names
				foreach (string name in assembly.GetManifestResourceNames())
					System.Diagnostics.Debug.WriteLine(name);
				System.Diagnostics.Debug.Unindent();
				System.Diagnostics.Debug.WriteLine("------------------------");
				
				throw t;
			}
		}
	}
}
