/*
 * Converts references to the ReportSourceRepository interface to and from CORBA Any values and
 * marshalling streams, and narrows generic CORBA objects to that interface. insert and extract go
 * through write, read and the type code from type(), which is built from the repository id
 * returned by id() and cached once. When an incoming object does not already implement the
 * interface, read and narrow wrap its ORB delegate in a _ReportSourceRepositoryStub, so calls
 * reach the same target. The struct alongside holds an interface number and a block of Int16 error
 * codes.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
	internal struct ReportSourceRepository_Fields
	{
		public static readonly System.Int16 interface_num;
		static ReportSourceRepository_Fields()
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceRepository_Fields.interface_num = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(19);
		}
		/// <summary>
		/// The codes run consecutively from 4864; each value is passed through Identity and then
		/// cast to Int16.
		/// </summary>
		public static readonly System.Int16 ERR_UNDEFINED = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(4864);
		public static readonly System.Int16 ERR_ACCESS_DENY = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(4865);
		public static readonly System.Int16 ERR_RESOURCESLIMIT = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(4866);
		public static readonly System.Int16 ERR_NOPAGESERVERS = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(4867);
		public static readonly System.Int16 ERR_OUTOFMEM = (System.Int16) BusinessObjects.ThirdParty.SupportClassEBUS.Identity(4868);
	}
	
	internal class ReportSourceRepositoryHelper
	{
		/// <summary>
		/// Type code shared by every caller; it stays null until the first call to type() builds
		/// it.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, ReportSourceRepository val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			// Reading the marshalled reference back into the Any stores both the value and this
			// interface's type code, which is what extract later checks against.
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static ReportSourceRepository extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			// Only an Any whose type code is equivalent to this interface's is read; any other
			// content raises BAD_OPERATION.
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				// The ORB is obtained only while the cache is empty, so later calls reuse the same
				// type code.
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				typeCode_ = orb.create_interface_tc(id(), "ReportSourceRepository");
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:OCA/OCAcr/ReportSourceRepository:3.0";
		}
		
		public static ReportSourceRepository read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();
			try
			{
				// A reference that already implements the interface, such as a local servant or an
				// existing stub, is returned as it is.
				return (ReportSourceRepository) obj;
			}
			catch (System.InvalidCastException ex)
			{
				// Otherwise the object is wrapped without a type check: the new stub takes over
				// its delegate, so its calls reach the same object.
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl del = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) obj;
				BusinessObjects.Enterprise.OcaFramework.Oca.Report._ReportSourceRepositoryStub stub = new BusinessObjects.Enterprise.OcaFramework.Oca.Report._ReportSourceRepositoryStub();
				stub._set_delegate(del._get_delegate());
				return stub;
			} // try
		} // read
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, ReportSourceRepository val)
		{
			out_Renamed.write_Object(val);
		}
		
		public static ReportSourceRepository narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			if (val != null)
			{
				try
				{
					return (ReportSourceRepository) val;
				}
				catch (System.InvalidCastException ex)
				{
					// Unlike read, narrow asks the object whether it supports this repository id
					// before wrapping it; a refusal becomes BAD_PARAM, and a null argument returns
					// null.
					if (val._is_a(id()))
					{
						BusinessObjects.Enterprise.OcaFramework.Oca.Report._ReportSourceRepositoryStub stub = new BusinessObjects.Enterprise.OcaFramework.Oca.Report._ReportSourceRepositoryStub();
						BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl delegate_Renamed = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) val;
						stub._set_delegate(delegate_Renamed._get_delegate());
						return stub;
					}
					else
						throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
				} // try
			} // if
			else
				return null;
		} // narrow
	} // class ReportSourceRepositoryHelper
}
