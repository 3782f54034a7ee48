/*
 * Gives severity a second name, severity_TYPE, through an alias typecode with its own repository
 * id. Reading and writing go straight to severityHelper, so values encode exactly as severity
 * does. Only the typecode differs, and extract checks against that typecode.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	internal class severity_TYPEHelper
	{
		#region typecode / any conversion
		/// <summary>
		/// Null until type() first builds the alias, then reused.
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
			// The Any must hold a typecode equivalent to this alias, or BAD_OPERATION is thrown.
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
					// The aliased type is severityHelper's enum typecode, so the first call here
					// also builds that one if it is not yet cached.
					typeCode_ = orb.create_alias_tc(BusinessObjects.Enterprise.OcaFramework.Oca.severity_TYPEHelper.id(), "severity_TYPE", BusinessObjects.Enterprise.OcaFramework.Oca.severityHelper.type());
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
			return "IDL:img.galteto.com/OCA/severity_TYPE:1.0";
		}
		
		public static BusinessObjects.Enterprise.OcaFramework.Oca.severity read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Decoding uses the same ulong-to-instance mapping as severityHelper, so the same 0 to
			// 4 range applies.
			return BusinessObjects.Enterprise.OcaFramework.Oca.severityHelper.read(in_Renamed);
		}
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.severity val)
		{
			// Encoding is identical to severityHelper's, so either helper can read what the other
			// wrote.
			BusinessObjects.Enterprise.OcaFramework.Oca.severityHelper.write(out_Renamed, val);
		}
		#endregion
	}
}
