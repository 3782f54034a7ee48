/*
 * Pairs a topic name with a short verbosity level as a plain CORBA IDL data entity.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics
{
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

internal class topic_verbosity : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity {
	public string topic;
	public short verbosity;
	/// <summary>
	/// Leaves topic null and verbosity zero until the fields are assigned.
	/// </summary>
	public topic_verbosity() {
	}
	public topic_verbosity(string topic, short verbosity) {
		this.topic = topic;
		this.verbosity = verbosity;
	}
} // class topic_verbosity

}
