/*
 * Describes the topic_verbosity structure for CORBA, converts it to and from Any values, and
 * encodes it field by field. Its struct TypeCode is built on the first call and then reused. On
 * the wire the structure is a wide-string topic followed by a short verbosity. Because the stream
 * carries no field names, read, write and the TypeCode member order must all keep this order.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics
{
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

internal class topic_verbosityHelper {
	private static TypeCode typeCode_;
	public static void insert(Any any, topic_verbosity val) {
		OutputStream output = any.create_output_stream();
		write(output, val);
		any.read_value(output.create_input_stream(), type());
	}
	public static topic_verbosity extract(Any any) {
		topic_verbosity result;
		// An Any of a different type raises BAD_OPERATION instead of having its bytes decoded as
		// this struct.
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
			StructMember[] members = new StructMember[2];
			members[0] = new StructMember();
			members[0].name = "topic";
			members[0].type = orb.get_primitive_tc(TCKind.tk_wstring);
			members[1] = new StructMember();
			members[1].name = "verbosity";
			members[1].type = orb.get_primitive_tc(TCKind.tk_short);
			typeCode_ = orb.create_struct_tc(id(), "topic_verbosity", members);
		}
		return typeCode_;
	}
	public static string id() {
		return "IDL:img.galteto.com/OCA/OCAdiag/topic_verbosity:1.0";
	}
	public static topic_verbosity read(InputStream input) {
		 topic_verbosity result = new topic_verbosity();
		result.topic = input.read_wstring();
		result.verbosity = input.read_short();
		return result;
	}
	public static void write(OutputStream output, topic_verbosity val) {
		// val must not be null, because its fields are read directly.
		output.write_wstring(val.topic);
		output.write_short(val.verbosity);
	}
} // class topic_verbosityHelper

}
