using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
	/// <summary>
	/// Holder class for : ReportSource
	/// </summary>
	internal class ReportSourceHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
        /// <summary>
		/// Internal ReportSource value
		/// </summary>
		public ReportSource value_Renamed;

		/// <summary>
		/// Default constructor for ReportSource
		/// </summary>
		public ReportSourceHolder()
		{
		}

		/// <summary>
		/// Constructor for ReportSource with initialization
        /// </summary>
		public ReportSourceHolder(ReportSource initial)
		{
			// Stores the value as given for later marshalling.
			value_Renamed = initial;
		}

		/// <summary>
		/// Read ReportSource from a marshalled stream
		/// </summary>
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Overwrites the held value with what ReportSourceHelper reads. Out and inout results
			// arrive this way.
			value_Renamed = ReportSourceHelper.read(in_Renamed);
		}

		/// <summary>
		/// Write ReportSource into a marshalled stream
		/// </summary>
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// Encoding is left to ReportSourceHelper so that both directions share one format.
			ReportSourceHelper.write(out_Renamed,value_Renamed);
		}

		/// <summary>
		/// Return the ReportSource TypeCode
		/// </summary>
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			// The TypeCode comes from the helper, so holder and helper agree on the type.
			return ReportSourceHelper.type();
        }
	}
}
