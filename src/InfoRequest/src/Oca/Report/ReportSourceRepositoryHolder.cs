/*
 * Holds one ReportSourceRepository reference so CORBA code can pass it as an out or inout
 * parameter. _read and _write hand the marshalling of the held value to
 * ReportSourceRepositoryHelper, and _type reports that helper's type code.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
	
	internal class ReportSourceRepositoryHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		/// <summary>
		/// The held reference. It stays null after the parameterless constructor until _read or a
		/// caller sets it.
		/// </summary>
		public BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceRepository value_Renamed;
		
		public ReportSourceRepositoryHolder()
		{
		}
		
		public ReportSourceRepositoryHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceRepository initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceRepositoryHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceRepositoryHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceRepositoryHelper.type();
		}
	}
}
