using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
	/// <summary>
	/// Holder class for : ReportPageListener
	/// </summary>
	internal class ReportPageListenerHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
        /// <summary>
		/// Internal ReportPageListener value
		/// </summary>
		public ReportPageListener value_Renamed;

		/// <summary>
		/// Default constructor for ReportPageListener
		/// </summary>
		public ReportPageListenerHolder()
		{
		}

		/// <summary>
		/// Constructor for ReportPageListener with initialization
        /// </summary>
		public ReportPageListenerHolder(ReportPageListener initial)
		{
			// The reference is kept as given and is not narrowed here.
			value_Renamed = initial;
		}

		/// <summary>
		/// Read ReportPageListener from a marshalled stream
		/// </summary>
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Replaces the held reference. A nil reference on the stream gives null.
			value_Renamed = ReportPageListenerHelper.read(in_Renamed);
		}

		/// <summary>
		/// Write ReportPageListener into a marshalled stream
		/// </summary>
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// Marshalling stays in the helper so holder and helper use one format.
			ReportPageListenerHelper.write(out_Renamed,value_Renamed);
		}

		/// <summary>
		/// Return the ReportPageListener TypeCode
		/// </summary>
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			// Returns the helper's cached TypeCode.
			return ReportPageListenerHelper.type();
        }
	}
}
