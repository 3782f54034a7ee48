/*
 * Moves ReportSource object references to and from CORBA streams and Any values, and narrows
 * generic CORBA objects to ReportSource, following the same pattern as PageChildHelper. Objects
 * that already implement ReportSource are returned as they are; other references have their
 * delegate moved into a new _ReportSourceStub. The first type() call builds the interface TypeCode
 * with the ORB from ORBHelper.init(). insert tags an Any with that TypeCode, and extract compares
 * against it.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
	/// <summary>
	/// Helper class for : ReportSource
	/// </summary>
	internal class ReportSourceHelper
	{
		public ReportSourceHelper()
		{
		}

		/// <summary>
		/// Insert ReportSource into a any
        /// </summary>
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, ReportSource val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out;
			_out = any.create_output_stream();
			write(_out, val);
            // Copying the encoded reference back into the Any under type() is what lets extract
            // accept it later.
            any.read_value(_out.create_input_stream(), type());
        }

		/// <summary>
		/// Extract ReportSource from a any
		/// </summary>
		public static ReportSource extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			if (!any.type().equivalent(type()))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return read(any.create_input_stream());
        }

		/// <summary>
		/// Null until type() first runs; after that it holds the same interface TypeCode for every
		/// call.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _tc = null;

		/// <summary>
		/// Return the ReportSource TypeCode
		/// </summary>
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (_tc == null)
			{
				ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				_tc = orb.create_interface_tc(id(), "ReportSource");
			}
			return _tc;
		}

		/// <summary>
		/// Return the ReportSource IDL ID
		/// </summary>
		public static string id()
		{
			return _id;
        }

        /// <summary>
        /// The version 3.0 is part of this id, so the TypeCode and narrow's _is_a check both use
        /// this exact string.
        /// </summary>
        private const string _id = "IDL:OCA/OCAcr/ReportSource:3.0";

		/// <summary>
		/// Read ReportSource from a marshalled stream
		/// </summary>
		public static ReportSource read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object _o = in_Renamed.read_Object();
			BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl _impl;
			_ReportSourceStub _stub;
			try
			{
				return (_o == null) ? null : (ReportSource)_o;
			}
			catch (System.InvalidCastException)
			{
				// Reached when the reference is not a local ReportSource. Its delegate is shared
				// with a new stub, and _is_a is not checked first.
				_impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) _o;
				_stub = new _ReportSourceStub();
				_stub._set_delegate(_impl._get_delegate());
				return _stub;
			}
        }

		/// <summary>
		/// Write ReportSource into a marshalled stream
		/// </summary>
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, ReportSource val)
		{
			out_Renamed.write_Object(val);
        }

		/// <summary>
		/// Narrow CORBA::Object to ReportSource
		/// </summary>
		public static ReportSource narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			if (val != null)
			{
				try
				{
					return (ReportSource) val;
				}
				catch (System.InvalidCastException)
				{
				}
				// A reference that fails the cast is accepted only if _is_a confirms the id;
				// otherwise BAD_PARAM is thrown.
				if (val._is_a(id()))
				{
					_ReportSourceStub stub = new _ReportSourceStub();
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) val;
					stub._set_delegate(impl._get_delegate());
					return stub;
				}
				else
				{
					throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
				}
			}
			else
			{
				return null;
			}
        }
	}
}
