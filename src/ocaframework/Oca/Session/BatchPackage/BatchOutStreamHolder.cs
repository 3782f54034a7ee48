/*
 * Wraps a BatchOutChunk array as a CORBA Streamable holder for out and inout parameters,
 * delegating reading, writing and the type code to BatchOutStreamHelper.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{

	using OutputStream = BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream;
	using InputStream = BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream;
	using Streamable = BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable;
	using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
	/// <summary>
	/// Generated from IDL definition of alias "BatchOutStream"
	/// </summary>

	internal class BatchOutStreamHolder : Streamable
	{
		/// <summary>
		/// The held array; null after the parameterless constructor until it is assigned or read.
		/// </summary>
		public Oca.Session.BatchPackage.BatchOutChunk[] value_Renamed;


		public BatchOutStreamHolder ()
		{
		}

		public BatchOutStreamHolder (Oca.Session.BatchPackage.BatchOutChunk[] initial)
		{
			value_Renamed = initial;
		}

		/// <summary>
		/// Replaces the held array with a new one, sized by the count read from the stream.
		/// </summary>
		public void _read(InputStream in_Renamed)
		{
			value_Renamed = Oca.Session.BatchPackage.BatchOutStreamHelper.read(in_Renamed);
		}

		public void _write(OutputStream out_Renamed)
		{
			Oca.Session.BatchPackage.BatchOutStreamHelper.write(out_Renamed, value_Renamed);
		}

		public TypeCode _type()
		{
			return Oca.Session.BatchPackage.BatchOutStreamHelper.type();
		}
	}
}
