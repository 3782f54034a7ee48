/*
 * Marshals references to the diagnostics listener interface to and from CORBA streams and Any
 * values, and narrows generic object references to that interface. insert and extract build on
 * write and read, so both forms share the same encoding. Type checks use one lazily built
 * interface TypeCode whose repository id comes from id().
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
	internal class OCADiagnosticsListenerHelper
	{
		/// <summary>
		/// Left null until type() first runs, then reused on every later call.
		/// </summary>
		private static TypeCode typeCode_;
		
		public static void  insert(Any any, OCADiagnosticsListener val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			// The round trip through a fresh output stream leaves the Any holding the encoded
			// reference together with this helper's TypeCode.
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static OCADiagnosticsListener extract(Any any)
		{
			// Any other stored type throws BAD_OPERATION without touching the Any's stream.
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
				typeCode_ = orb.create_interface_tc(id(), "OCADiagnosticsListener");
			}
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:img.galteto.com/OCA/OCAdiag/OCADiagnosticsListener:1.0";
		}
		
		public static OCADiagnosticsListener read(InputStream in_Renamed)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object __obj = in_Renamed.read_Object();
			OCADiagnosticsListener __result;
			// A nil reference on the stream decodes to null rather than to a stub.
			if (__obj==null)
			{
				__result = null;
			}
			else
			{
				try
				{
					__result = (OCADiagnosticsListener) __obj;
				}
				catch (System.InvalidCastException)
				{
					// The decoded object is not an instance of the interface type, so a new
					// listener stub adopts its delegate and calls are forwarded through it. This
					// path trusts the stream and skips the _is_a check that narrow performs.
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl __ob = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) __obj;
					BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics._OCADiagnosticsListenerStub __new__Result = new BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics._OCADiagnosticsListenerStub();
					__new__Result._set_delegate(__ob._get_delegate());
					__result = __new__Result;
				}
			}
			return __result;
		}
		
		public static void  write(OutputStream out_Renamed, OCADiagnosticsListener val)
		{
			out_Renamed.write_Object(val);
		}
		
		public static OCADiagnosticsListener narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			if (val != null)
			{
				try
				{
					return (OCADiagnosticsListener) val;
				}
				catch (System.InvalidCastException)
				{
					// Only after the direct cast fails is the object asked, via _is_a with this
					// interface's id, whether it supports the interface. Support yields a stub
					// sharing its delegate. Otherwise BAD_PARAM is thrown.
					if (val._is_a(id()))
					{
						BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics._OCADiagnosticsListenerStub stub = new BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics._OCADiagnosticsListenerStub();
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
