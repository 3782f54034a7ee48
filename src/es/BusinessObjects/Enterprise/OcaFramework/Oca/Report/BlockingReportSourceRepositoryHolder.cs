using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
    /// <summary>
    /// Holder class for : BlockingReportSourceRepository
    /// </summary>
    internal class BlockingReportSourceRepositoryHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
        /// <summary>
		/// Internal BlockingReportSourceRepository value
		/// </summary>
		public BlockingReportSourceRepository value_Renamed;

		/// <summary>
		/// Default constructor for BlockingReportSourceRepository
		/// </summary>
		public BlockingReportSourceRepositoryHolder()
		{
		}

		/// <summary>
		/// Constructor for BlockingReportSourceRepository with initialization
        /// </summary>
		public BlockingReportSourceRepositoryHolder(BlockingReportSourceRepository initial)
		{
			// Keeps the given reference without narrowing it.
			value_Renamed = initial;
		}

		/// <summary>
		/// Read BlockingReportSourceRepository from a marshalled stream
		/// </summary>
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Replaces the held reference with the one read from the stream. A nil reference on
			// the stream gives null.
			value_Renamed = BlockingReportSourceRepositoryHelper.read(in_Renamed);
		}

		/// <summary>
		/// Write BlockingReportSourceRepository into a marshalled stream
		/// </summary>
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// Delegates to the helper, which writes the held reference as a CORBA object
			// reference.
			BlockingReportSourceRepositoryHelper.write(out_Renamed,value_Renamed);
		}

		/// <summary>
		/// Return the BlockingReportSourceRepository TypeCode
		/// </summary>
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			// The TypeCode comes from the helper, so the holder and the helper always report the
			// same type.
			return BlockingReportSourceRepositoryHelper.type();
		}
	}
}
