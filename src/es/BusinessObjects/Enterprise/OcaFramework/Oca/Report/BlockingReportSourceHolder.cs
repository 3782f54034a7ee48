using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
    /// <summary>
    /// Holder class for : BlockingReportSource
    /// </summary>
    internal class BlockingReportSourceHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
        /// <summary>
		/// Internal BlockingReportSource value
		/// </summary>
		public BlockingReportSource value_Renamed;

		/// <summary>
		/// Default constructor for BlockingReportSource
		/// </summary>
		public BlockingReportSourceHolder()
		{
		}

		/// <summary>
		/// Constructor for BlockingReportSource with initialization
        /// </summary>
		public BlockingReportSourceHolder(BlockingReportSource initial)
		{
			// The reference is stored as given and is not narrowed or checked here.
			value_Renamed = initial;
		}

		/// <summary>
		/// Read BlockingReportSource from a marshalled stream
		/// </summary>
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Overwrites the held reference. A nil reference on the stream leaves value_Renamed
			// null.
			value_Renamed = BlockingReportSourceHelper.read(in_Renamed);
		}

		/// <summary>
		/// Write BlockingReportSource into a marshalled stream
		/// </summary>
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// Marshalling goes through the helper so both directions share one format.
			BlockingReportSourceHelper.write(out_Renamed,value_Renamed);
		}

		/// <summary>
		/// Return the BlockingReportSource TypeCode
		/// </summary>
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			// Returns the helper's cached TypeCode, which is built on first request.
			return BlockingReportSourceHelper.type();
		}
	}
}
