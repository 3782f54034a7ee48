/*
 * Converts diagnostics interface references to and from CORBA marshalling forms: an object
 * reference on a stream, a value inside an Any, and a plain CORBA.Object that needs narrowing.
 * Each Any operation goes through read or write, so the stream and Any forms share one encoding.
 * Every type check compares against the single TypeCode that type() builds from id().
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics;
using OCADistribution = BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using OCADiagnostics = BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics;
using Helper = BusinessObjects.Enterprise.OcaFramework.Helper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics
{
	internal class OCADiagnosticsHelper
	{
		/// <summary>
		/// Built by type() on its first call and then returned unchanged.
		/// </summary>
		private static TypeCode typeCode_;
		
		public static void  insert(Any any, OCADiagnostics val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			// Reading the stream just written back into the Any stores both the reference and this
			// interface's TypeCode, which extract checks later.
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static OCADiagnostics extract(Any any)
		{
			// equivalent compares the TypeCode stored in the Any with this interface's. A mismatch
			// throws BAD_OPERATION before anything is read.
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BAD_OPERATION();
		}
		
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = Helper.ORBHelper.init();
				typeCode_ = orb.create_interface_tc(id(), "OCADiagnostics");
			}
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:img.galteto.com/OCA/OCAdiag/OCADiagnostics:1.0";
		}
		
		public static OCADiagnostics read(InputStream in_Renamed)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object __obj = in_Renamed.read_Object();
			OCADiagnostics __result;
			if (__obj==null)
			{
				__result = null;
			}
			else
			{
				try
				{
					__result = (OCADiagnostics) __obj;
				}
				catch (System.InvalidCastException)
				{
					// A reference that does not already implement the interface gets wrapped in a
					// new stub that shares its delegate, so calls go out through the same ORB
					// binding. Unlike narrow, read makes no _is_a check. A non-ObjectImpl here
					// makes this cast throw InvalidCastException out of read.
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl __ob = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) __obj;
					BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics._OCADiagnosticsStub __new__Result = new BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics._OCADiagnosticsStub();
					__new__Result._set_delegate(__ob._get_delegate());
					__result = __new__Result;
				}
			}
			return __result;
		}
		
		public static void  write(OutputStream out_Renamed, OCADiagnostics val)
		{
			out_Renamed.write_Object(val);
		}
		
		public static OCADiagnostics narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			if (val != null)
			{
				try
				{
					return (OCADiagnostics) val;
				}
				catch (System.InvalidCastException)
				{
					// Only a failed cast leads here. narrow then asks the object itself whether it
					// supports id(): yes wraps it in a stub, no throws BAD_PARAM.
					if (val._is_a(id()))
					{
						BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics._OCADiagnosticsStub stub = new BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics._OCADiagnosticsStub();
						stub._set_delegate(((BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) val)._get_delegate());
						return stub;
					}
					else
					{
						throw new BAD_PARAM();
					}
				}
			}
			else
			{
				return null;
			}
		}
	}
}
