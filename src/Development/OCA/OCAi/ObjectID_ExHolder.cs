/*
 * Holds one ObjectID_Ex in a CORBA Streamable holder; decoding, encoding and the type code are all
 * delegated to ObjectID_ExHelper.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	internal class ObjectID_ExHolder:Streamable
	{
		public ObjectID_Ex value_Renamed;
		
		public ObjectID_ExHolder()
		{
		}
		
		public ObjectID_ExHolder(ObjectID_Ex initial)
		{
			value_Renamed = initial;
		}
		
		public  void  _read(InputStream in_Renamed)
		{
			// Replaces the held reference with whatever the helper decodes from the stream.
			value_Renamed = ObjectID_ExHelper.read(in_Renamed);
		}
		
		public  void  _write(OutputStream out_Renamed)
		{
			ObjectID_ExHelper.write(out_Renamed, value_Renamed);
		}
		
		public  TypeCode _type()
		{
			return ObjectID_ExHelper.type();
		}
	}
}
