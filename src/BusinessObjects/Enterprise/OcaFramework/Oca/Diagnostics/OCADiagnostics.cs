/*
 * Holds the numeric constants for the diagnostics interface as static readonly fields of one
 * struct: a schema number, an interface number and a block of error codes.
 */
using System;

using BusinessObjects.ThirdParty;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics;
using OCADistribution = BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using OCADiagnostics = BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics;
using Helper = BusinessObjects.Enterprise.OcaFramework.Helper;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics
{
	/// <summary>
	/// Has only static members, so the struct groups the constants and no instance of it carries
	/// any data.
	/// </summary>
	internal struct OCADiagnostics_Fields
	{
		public static readonly System.Single SCHEMA = (System.Single) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(1.0);
		public static readonly System.Int16 interface_num = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(23L);
		/// <summary>
		/// The five error codes run consecutively from 5888 to 5892. Each is cast down to Int16,
		/// which holds them without overflow.
		/// </summary>
		public static readonly System.Int16 ERR_UNDEFINED = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(5888L);
		public static readonly System.Int16 ERR_CONN_FAILED = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(5889L);
		public static readonly System.Int16 ERR_NO_SUCH_LISTENER = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(5890L);
		public static readonly System.Int16 ERR_BAD_TOPIC = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(5891L);
		public static readonly System.Int16 ERR_BAD_VERBOSITY = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(5892L);
	}
}
