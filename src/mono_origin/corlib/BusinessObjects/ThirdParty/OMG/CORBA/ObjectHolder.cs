/*
 * Holds a plain object reference as a Streamable value. It calls the stream's read_Object and
 * write_Object directly rather than going through a helper class.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	/// <summary> Object holder class for : org.omg.CORBA.Object
	/// 
	/// </summary>
	/// <see>  org.omg.CORBA.portable.Streamable
	/// </see>
	public class ObjectHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		
		public BusinessObjects.ThirdParty.OMG.CORBA.Object value_Renamed;
		
		public ObjectHolder()
		{
		}
		
		public ObjectHolder(BusinessObjects.ThirdParty.OMG.CORBA.Object initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input)
		{
			value_Renamed = input.read_Object();
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output)
		{
			output.write_Object(value_Renamed);
		}
		
		public TypeCode _type()
		{
			// Nothing is cached here, so each call goes through ORB.init() to get the primitive
			// objref type code.
			return ORB.init().get_primitive_tc(TCKind.tk_objref);
		}
	}
}
