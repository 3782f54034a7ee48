using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
    /// <summary>
    /// Holder class for : PageChild
    /// </summary>
    internal sealed class PageChildHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
        /// <summary>
		/// Internal PageChild value
		/// </summary>
		public PageChild value_Renamed;

		/// <summary>
		/// Default constructor for PageChild
		/// </summary>
		public PageChildHolder()
		{
		}

		/// <summary>
		/// Constructor for PageChild with initialization
        /// </summary>
		public PageChildHolder(PageChild initial)
		{
			// Stores the value as given for later marshalling.
			value_Renamed = initial;
		}

		/// <summary>
		/// Read PageChild from a marshalled stream
		/// </summary>
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Overwrites the held value with what PageChildHelper reads. This is how out and inout
			// results come back.
			value_Renamed = PageChildHelper.read(in_Renamed);
		}

		/// <summary>
		/// Write PageChild into a marshalled stream
		/// </summary>
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// Encoding stays in PageChildHelper so that reading and writing use one format.
			PageChildHelper.write(out_Renamed,value_Renamed);
		}

		/// <summary>
		/// Return the PageChild TypeCode
		/// </summary>
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			// Reports the helper's TypeCode.
			return PageChildHelper.type();
		}
	}
}
