/*
 * Gives the topic_verbosity_TYPE alias its own TypeCode and repository id while keeping the
 * struct's encoding. Because read and write delegate to topic_verbosityHelper, a value has the
 * same bytes under either name. Only type() differs, and with it what insert records and what
 * extract accepts. Sequence code uses this alias as its element type.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics
{
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

internal class topic_verbosity_TYPEHelper {
	private static TypeCode typeCode_;
	public static void insert(Any any, topic_verbosity val) {
		OutputStream output = any.create_output_stream();
		write(output, val);
		any.read_value(output.create_input_stream(), type());
	}
	public static topic_verbosity extract(Any any) {
		topic_verbosity result;
		if (any.type().equivalent(type())) {
			result = read(any.create_input_stream());
		} else {
			throw new BAD_OPERATION();
		}
		return result;
	}
	public static TypeCode type() {
		if (typeCode_ == null) {
			ORB orb = Helper.ORBHelper.init();
			// The aliased type comes from topic_verbosityHelper, which builds the struct TypeCode
			// on its first call.
			typeCode_ = orb.create_alias_tc(id(), "topic_verbosity_TYPE", topic_verbosityHelper.type());
		}
		return typeCode_;
	}
	public static string id() {
		return "IDL:img.galteto.com/OCA/OCAdiag/topic_verbosity_TYPE:1.0";
	}
	public static topic_verbosity read(InputStream input) {
		return topic_verbosityHelper.read(input);
	}
	public static void write(OutputStream output, topic_verbosity val) {
		topic_verbosityHelper.write(output, val);
	}
} // class topic_verbosity_TYPEHelper

}
