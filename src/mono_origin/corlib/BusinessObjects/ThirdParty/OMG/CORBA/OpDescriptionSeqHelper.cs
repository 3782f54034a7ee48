namespace BusinessObjects.ThirdParty.OMG.CORBA

{

	/// <summary> Helper class for : org.omg.CORBA.OpDescriptionSeq
	/// 
	/// </summary>
	/// <version>     1.0
	/// </version>
	/// <seealso>     org.omg.CORBA.OpDescriptionSeq
	/// </seealso>
	/// <see>         BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	/// </see>
	internal class OpDescriptionSeqHelper
	{
		
		private static TypeCode typeCode_;
		
		/// <summary>Inserts a value into an Any</summary>
		public static void  insert(Any any, OperationDescription[] val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		/// <summary>Extracts a value from an Any</summary>
		public static OperationDescription[] extract(Any any)
		{
			OperationDescription[] val;
			if (any.type().equivalent(type()))
			{
				val = read(any.create_input_stream());
			}
			else
			{
				throw new BAD_OPERATION();
			}
			return val;
		}
		
		/// <summary>Returns the TypeCode associated with this type</summary>
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				typeCode_ = orb.create_alias_tc(id(), "OpDescriptionSeq", orb.create_sequence_tc(0, OperationDescriptionHelper.type()));
			}
			return typeCode_;
		}
		
		/// <summary>Returns the type id associated with this type</summary>
		public static string id()
		{
			return "IDL:omg.org/CORBA/OpDescriptionSeq:1.0";
		}
		
		/// <summary>Reads an instance of type OpDescriptionSeq from a stream</summary>
		public static OperationDescription[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			OperationDescription[] result;
			int _len0 = in_Renamed.read_ulong();
			if (_len0 < 0)
				throw new MARSHAL();
			System.Collections.Generic.List<OperationDescription> items = new System.Collections.Generic.List<OperationDescription>(System.Math.Min(_len0, 1024));
			for (int _o1 = 0; _o1 < _len0; ++_o1)
				items.Add(OperationDescriptionHelper.read(in_Renamed));
			result = items.ToArray();
			return result;
		}
		
		/// <summary>Writes an instance of OpDescriptionSeq into a stream</summary>
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, OperationDescription[] val)
		{
			int _len0Renamed = val.Length;
			out_Renamed.write_ulong(_len0Renamed);
			for (int _o1Renamed = 0; _o1Renamed < _len0Renamed; ++_o1Renamed)
				OperationDescriptionHelper.write(out_Renamed, val[_o1Renamed]);
		}
	}
}
