/*
 * Encodes and decodes arrays of topic_verbosity values as a CORBA aliased sequence, and moves them
 * into and out of Any values. The encoding is a length prefix followed by each element, written
 * through the element alias helper. The alias TypeCode is built once on first use and then shared
 * by insert, extract and any holder that asks for it.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics
{
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

internal class SeqTopicVerbosityHelper {
	private static TypeCode typeCode_;
	public static void insert(Any any, topic_verbosity[] val) {
		OutputStream output = any.create_output_stream();
		write(output, val);
		any.read_value(output.create_input_stream(), type());
	}
	public static topic_verbosity[] extract(Any any) {
		topic_verbosity[] result;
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
			// A bound of 0 makes the sequence unbounded, and the element type is the
			// topic_verbosity_TYPE alias rather than the bare struct.
			typeCode_ = orb.create_alias_tc(id(), "SeqTopicVerbosity", orb.create_sequence_tc(0, topic_verbosity_TYPEHelper.type()));
		}
		return typeCode_;
	}
	public static string id() {
		return "IDL:img.galteto.com/OCA/OCAdiag/SeqTopicVerbosity:1.0";
	}
	public static topic_verbosity[] read(InputStream input) {
		topic_verbosity[] result;
		// The count read here sizes the array before any element is decoded. For example, a prefix
		// of 2 leads to two reads, each a topic string followed by a verbosity short.
		int len = input.read_ulong();
		result = new topic_verbosity[len];
		for (int i = 0; i < len; i++) {
			result[i] = (topic_verbosity_TYPEHelper.read(input));
		}
		return result;
	}
	public static void write(OutputStream output, topic_verbosity[] val) {
		// val must not be null, because its Length is read before anything is written.
		int len = val.Length;
		output.write_ulong(len);
		for (int i = 0; i < len; i++) {
			topic_verbosity_TYPEHelper.write(output, val[i]);
		}
	}
} // class SeqTopicVerbosityHelper

}
