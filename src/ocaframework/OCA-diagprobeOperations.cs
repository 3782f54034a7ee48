/*
 * Holds a probe-listener object reference so it can be passed as a CORBA out or inout argument.
 * The default constructor leaves the value null. _read replaces it with the reference decoded by
 * OCADiagnosticsProbeListenerHelper, and _write and _type use that same helper.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics
{
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

internal class OCADiagnosticsProbeListenerHolder : Streamable
{
	public OCADiagnosticsProbeListener value_Renamed;
	public OCADiagnosticsProbeListenerHolder() {
	}
	public OCADiagnosticsProbeListenerHolder(OCADiagnosticsProbeListener initial) {
		value_Renamed = initial;
	}
	public void _read(InputStream in_Renamed) {
		value_Renamed = OCADiagnosticsProbeListenerHelper.read(in_Renamed);
	}
	public void _write(OutputStream out_Renamed) {
		OCADiagnosticsProbeListenerHelper.write(out_Renamed, value_Renamed);
	}
	public TypeCode _type() {
		return OCADiagnosticsProbeListenerHelper.type();
	}
} // class OCADiagnosticsProbeListenerHolder

}
