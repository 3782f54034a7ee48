/*
 * Defines the interface number and the single undefined-error code for the diagnostics listener
 * interface as static readonly constants.
 */
using System;

using BusinessObjects.ThirdParty;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage;
using BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics;
using OCADistribution = BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using OCADiagnostics = BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics;
using Helper = BusinessObjects.Enterprise.OcaFramework.Helper;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics
{
	/// <summary>
	/// A static-only struct that groups the listener constants, here interface number 21 and error
	/// code 5376. It holds no per-instance data.
	/// </summary>
	internal struct OCADiagnosticsListener_Fields
	{
		public static readonly System.Int16 interface_num = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(21L);
		public static readonly System.Int16 ERR_UNDEFINED = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(5376L);
	}
}
