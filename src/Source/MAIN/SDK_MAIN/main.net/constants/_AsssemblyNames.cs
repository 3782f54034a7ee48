/*
 * Holds assembly and resource base names as compile-time constants.
 */
using System;

namespace BusinessObjects.Enterprise.Constants
{
	/// <summary>
	/// AsssemblyNames
	/// </summary>
	public class AsssemblyNames
	{
		public const String PluginName			= "BusinessObjects.Enterprise.Plugins";
		/// <summary>
		/// Base name that string-resource suffixes are appended to, forming full resource names.
		/// </summary>
		public const String StringResourceName	= "CrystalDecisions.Enterprise.Strings";
	}
}
