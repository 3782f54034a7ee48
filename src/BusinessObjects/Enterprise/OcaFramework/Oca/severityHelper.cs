/*
 * Marshals the severity enum and builds its CORBA enum typecode. On the wire, a severity is the
 * ulong returned by value_Renamed(), and read maps that number back through severity.from_int to
 * the shared instance. insert and extract wrap write and read using the cached enum typecode.
 * severityHolder and severity_TYPEHelper both delegate here, so this class alone fixes the enum's
 * wire form.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	internal class severityHelper
	{
		#region typecode / any conversion
		/// <summary>
		/// Null until type() first builds the enum typecode, then reused.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.severity val)
		{
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
            write(out_Renamed, val);
            any.read_value(out_Renamed.create_input_stream(), type());
		}

		public static BusinessObjects.Enterprise.OcaFramework.Oca.severity extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			// An Any with a non-equivalent typecode throws BAD_OPERATION before anything is read.
			if (!any.type().equivalent(type()))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return read(any.create_input_stream());
		}
		
		/// <summary>
		/// Return the OMG typecode for this class 
		/// </summary>
		/// <returns>The OMG typecode for this class</returns>
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
				{
				    BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
					// The member names must stay in the same order as severity's int values 0 to
					// 4, because the wire value is the member's position. For example, 3 reads
					// back as sev_error.
					string[] _members0 = new string[5];
					_members0[0] = "sev_none";
					_members0[1] = "sev_info";
					_members0[2] = "sev_warning";
					_members0[3] = "sev_error";
					_members0[4] = "sev_fatal";
					typeCode_ = orb.create_enum_tc(BusinessObjects.Enterprise.OcaFramework.Oca.severityHelper.id(), "severity", _members0);
				}
			return typeCode_;
		}
		#endregion
		
		#region read / write
		/// <summary>
		/// Return the CORBA repository id
		/// </summary>
		/// <returns>The repository id</returns>
		public static string  id()
		{
			return "IDL:img.galteto.com/OCA/severity:1.0";
		}
		
		public static BusinessObjects.Enterprise.OcaFramework.Oca.severity read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// from_int indexes a five-slot array. A wire value outside 0 to 4 throws
			// IndexOutOfRangeException instead of returning a severity.
			return BusinessObjects.Enterprise.OcaFramework.Oca.severity.from_int(in_Renamed.read_ulong());
		}
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.severity val)
		{
			// val must be non-null. Its int value is written as a ulong.
			out_Renamed.write_ulong(val.value_Renamed());
		}
		#endregion
	}
}
