using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
	/// <summary>
	/// Holder class for : PageChildWorker
	/// </summary>
	internal class PageChildWorkerHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
        /// <summary>
		/// Internal PageChildWorker value
		/// </summary>
		public PageChildWorker value_Renamed;

		/// <summary>
		/// Default constructor for PageChildWorker
		/// </summary>
		public PageChildWorkerHolder()
		{
		}

		/// <summary>
		/// Constructor for PageChildWorker with initialization
        /// </summary>
		public PageChildWorkerHolder(PageChildWorker initial)
		{
			// Holds the reference as given.
			value_Renamed = initial;
		}

		/// <summary>
		/// Read PageChildWorker from a marshalled stream
		/// </summary>
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Overwrites the held reference. A nil reference on the stream leaves value_Renamed
			// null.
			value_Renamed = PageChildWorkerHelper.read(in_Renamed);
		}

		/// <summary>
		/// Write PageChildWorker into a marshalled stream
		/// </summary>
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// The helper writes the held value as an object reference, so holder and helper share
			// one format.
			PageChildWorkerHelper.write(out_Renamed,value_Renamed);
		}

		/// <summary>
		/// Return the PageChildWorker TypeCode
		/// </summary>
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			// Returns the helper's cached TypeCode.
			return PageChildWorkerHelper.type();
        }
	}
}
