/*
 * Wraps a single BlockingDocumentConnection reference in a mutable field so it can travel as an
 * out parameter, with all marshalling delegated to BlockingDocumentConnectionHelper.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21 {
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	
	class BlockingDocumentConnectionHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		/// <summary>
		/// Filled by the servant in getBlockingDocumentConnection and read back by the dispatcher
		/// when it writes the reply.
		/// </summary>
		public BlockingDocumentConnection value_Renamed;
		
		public BlockingDocumentConnectionHolder()
		{
		}
		
		public BlockingDocumentConnectionHolder(BlockingDocumentConnection initial)
		{
			value_Renamed = initial;
		}
		
		public  void  _read(InputStream in_Renamed)
		{
			value_Renamed = BlockingDocumentConnectionHelper.read(in_Renamed);
		}
		
		public  void  _write(OutputStream out_Renamed)
		{
			BlockingDocumentConnectionHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return BlockingDocumentConnectionHelper.type();
		}
	}
}
