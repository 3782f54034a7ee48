/*
 * Wraps one BatchError as a Streamable so it can be filled from or written to a CORBA stream,
 * delegating the encoding, decoding and TypeCode to BatchErrorHelper.
 */
using System;
using BusinessObjects.Enterprise.OcaFramework;

using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;

using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
#pragma warning disable 1591
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStorePackage
{

	internal class BatchErrorHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public BatchError value_Renamed;

		public BatchErrorHolder()
		{
		}

		public BatchErrorHolder(BatchError initial)
		{
			value_Renamed = initial;
		}

		public void _read(InputStream in_Renamed)
		{
			// Replaces any earlier value with a new instance decoded from the stream.
			value_Renamed = BatchErrorHelper.read(in_Renamed);
		}

		public void _write(OutputStream out_Renamed)
		{
			// value_Renamed must be set, with non-null arrays, before this is called.
			BatchErrorHelper.write(out_Renamed, value_Renamed);
		}

		public TypeCode _type()
		{
			return BatchErrorHelper.type();
		}
	}
}
#pragma warning restore 1591
