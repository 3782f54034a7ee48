/*
 * Mutable container for one BlockingDocumentConnectionRepository reference, so it can be passed as
 * an out or inout argument. _read, _write and _type forward to
 * BlockingDocumentConnectionRepositoryHelper, and _read overwrites any reference already stored in
 * value_Renamed.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21 {
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	
	class BlockingDocumentConnectionRepositoryHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public BlockingDocumentConnectionRepository value_Renamed;
		
		public BlockingDocumentConnectionRepositoryHolder()
		{
		}
		
		public BlockingDocumentConnectionRepositoryHolder(BlockingDocumentConnectionRepository initial)
		{
			value_Renamed = initial;
		}
		
		public  void  _read(InputStream in_Renamed)
		{
			value_Renamed = BlockingDocumentConnectionRepositoryHelper.read(in_Renamed);
		}
		
		public  void  _write(OutputStream out_Renamed)
		{
			BlockingDocumentConnectionRepositoryHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return BlockingDocumentConnectionRepositoryHelper.type();
		}
	}
}
