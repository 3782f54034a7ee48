/*
 * Wraps an ORBInitializer in a Streamable holder that only stores the value, while every read,
 * write and type query throws instead of doing any work.
 */
namespace BusinessObjects.ThirdParty.OMG.PortableInterceptor
{
	using InputStream		= BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream;
	using OutputStream		= BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream;
	using TypeCode			= BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
	using MARSHAL			= BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL;
	using BAD_OPERATION		= BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION;
	
	internal class ORBInitializerHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public ORBInitializer value_Renamed;
		
		public ORBInitializerHolder()
		{
		}
		
		public ORBInitializerHolder(ORBInitializer initial)
		{
			value_Renamed = initial;
		}
		
		/// <summary>
		/// Both stream operations throw MARSHAL, so the held value is never read from or written to
		/// a stream here.
		/// </summary>
		public void  _read(InputStream in_Renamed)
		{
			throw new MARSHAL();
		}
		
		public void  _write(OutputStream out_Renamed)
		{
			throw new MARSHAL();
		}
		
		/// <summary>
		/// No TypeCode is returned; BAD_OPERATION is thrown instead.
		/// </summary>
		public TypeCode _type()
		{
			throw new BAD_OPERATION();
		}
	}
}
