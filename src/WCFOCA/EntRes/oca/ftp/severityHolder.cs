/*
 * Wraps a severity value in a CORBA Streamable holder for out and inout passing. _read sets the
 * field from severityHelper.read, and _write sends it through severityHelper.write. _type returns
 * severityHelper's type code. All conversion to and from the stream happens in the helper.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	/// <summary>
	/// Class severityHolder
	/// a data element streamable holder
	/// </summary>

	internal class severityHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{

		/// <summary>
		/// Holds the current value. It is set by the argument constructor or by _read, and is
		/// otherwise left at its default.
		/// </summary>
		public BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity value_Renamed;

		
		public severityHolder()
		{
		}

		public severityHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severity __arg)
		{
			value_Renamed = __arg;
		}

		public void _read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severityHelper.read (istream);
		}

		public void _write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severityHelper.write (ostream,value_Renamed);
		}

		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.severityHelper.type ();
		}
	}
}
