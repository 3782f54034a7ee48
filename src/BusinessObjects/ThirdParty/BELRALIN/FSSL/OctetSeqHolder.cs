/*
 * Keeps a byte array in a public field so it can pass where a CORBA Streamable is expected; the
 * stream and type-code methods throw rather than read or write, so the field is the only way data
 * moves through it.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
	using BusinessObjects.ThirdParty.OMG.CORBA;

	public sealed class OctetSeqHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
	    	public byte[] value_Renamed;

	    	public OctetSeqHolder()
	     	{
	     	}

	     	public OctetSeqHolder(byte [] initial)
	     	{
			// Keeps the caller's array reference without copying it; passing null leaves the field
			// null, as the parameterless constructor does.
			value_Renamed = initial;
	     	}

	     	public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
	     	{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
	     	}

	     	public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
	     	{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
	     	}

	     	public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
	     	{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
	     	}
	}
}
