/*
 * Wraps a Batch in a holder that CORBA streams can fill or drain, with reading, writing and type
 * reporting all handed to BatchHelper.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session {
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	
	class BatchHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		/// <summary>
		/// Holds whatever the constructor or the last _read stored, and _write sends it as is.
		/// </summary>
		public Batch value_Renamed;
		
		public BatchHolder()
		{
		}
		
		public BatchHolder(Batch initial)
		{
			value_Renamed = initial;
		}
		
		public  void  _read(InputStream in_Renamed)
		{
			value_Renamed = BatchHelper.read(in_Renamed);
		}
		
		public  void  _write(OutputStream out_Renamed)
		{
			BatchHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return BatchHelper.type();
		}
	}
}
