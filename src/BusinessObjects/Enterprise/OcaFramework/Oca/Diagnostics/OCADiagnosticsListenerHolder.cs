/*
 * Holds one diagnostics listener reference in a Streamable holder for out and inout parameters.
 * Every stream and type operation is delegated to OCADiagnosticsListenerHelper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics;
using OCADistribution = BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using OCADiagnostics = BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics;
using Helper = BusinessObjects.Enterprise.OcaFramework.Helper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics
{

	internal class OCADiagnosticsListenerHolder : Streamable
	{
		/// <summary>
		/// Public field that the ORB overwrites in _read and reads in _write. Callers may also set
		/// it directly.
		/// </summary>
		public OCADiagnosticsListener value_Renamed;
		
		public OCADiagnosticsListenerHolder()
		{
		}
		public OCADiagnosticsListenerHolder(OCADiagnosticsListener initial)
		{
			value_Renamed = initial;
		}
		
		public  void  _read(InputStream in_Renamed)
		{
			// The decoded reference may be null or a newly built stub, depending on the helper's
			// read.
			value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics.OCADiagnosticsListenerHelper.read(in_Renamed);
		}
		
		public  void  _write(OutputStream out_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics.OCADiagnosticsListenerHelper.write(out_Renamed, value_Renamed);
		}
		
		public  TypeCode _type()
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics.OCADiagnosticsListenerHelper.type();
		}
	}
}
