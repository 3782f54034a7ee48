/*
 * Wraps a topic_verbosity array so it can be passed as a CORBA out or inout argument, with every
 * encoding step delegated to SeqTopicVerbosityHelper. The default constructor leaves the value
 * null, which _write cannot encode.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics
{
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

internal class SeqTopicVerbosityHolder : Streamable {
	public topic_verbosity[] value_Renamed;
	public SeqTopicVerbosityHolder() {
	}
	public SeqTopicVerbosityHolder(topic_verbosity[] initial) {
		value_Renamed = initial;
	}
	public void _read(InputStream in_Renamed) {
		value_Renamed = SeqTopicVerbosityHelper.read(in_Renamed);
	}
	public void _write(OutputStream out_Renamed) {
		SeqTopicVerbosityHelper.write(out_Renamed, value_Renamed);
	}
	public TypeCode _type() {
		return SeqTopicVerbosityHelper.type();
	}
} // class SeqTopicVerbosityHolder

}
