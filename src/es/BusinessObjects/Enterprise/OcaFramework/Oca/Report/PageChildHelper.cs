/*
 * Moves PageChild object references to and from CORBA streams and Any values, and narrows generic
 * CORBA objects to PageChild. write() sends the reference as a plain object. read() and narrow()
 * return the object itself when it already implements PageChild; otherwise they place its delegate
 * in a new _PageChildStub. insert and extract work through write, read and an interface TypeCode
 * built once from id(), with the ORB taken from ORB.init() directly.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
    /// <summary>
    /// Helper class for : PageChild
    /// </summary>
    internal sealed class PageChildHelper
    {
        public PageChildHelper()
        {
        }

        /// <summary>
        /// Insert PageChild into a any
        /// </summary>
        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, PageChild val)
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out;
            _out = any.create_output_stream();
            write(_out, val);
            any.read_value(_out.create_input_stream(), type());
        }

        /// <summary>
        /// Extract PageChild from a any
        /// </summary>
        public static PageChild extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
            if (!any.type().equivalent(type()))
                throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
            return read(any.create_input_stream());
        }

        /// <summary>
        /// Cached interface TypeCode; it is null until type() first runs, and the same instance is
        /// returned afterwards.
        /// </summary>
        private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _tc = null;

        /// <summary>
        /// Return the PageChild TypeCode
        /// </summary>
        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            if (_tc == null)
            {
                ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
                _tc = orb.create_interface_tc(id(), "PageChild");
            }
            return _tc;
        }

        /// <summary>
        /// Return the PageChild IDL ID
        /// </summary>
        public static string id()
        {
            return _id;
        }

        private const string _id = "IDL:OCA/OCAcr/PageChild:1.0";

        /// <summary>
        /// Read PageChild from a marshalled stream
        /// </summary>
        public static PageChild read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            BusinessObjects.ThirdParty.OMG.CORBA.Object _o = in_Renamed.read_Object();
            BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl _impl;
            _PageChildStub _stub;
			try
			{
				// A null reference reads back as null, and an object that implements PageChild is
				// returned as it is. Anything else throws the cast exception handled below.
				return (_o == null) ? null : (PageChild)_o;
			}
			catch (System.InvalidCastException)
			{
				// No _is_a check is made here, so any ObjectImpl is wrapped as a PageChild. A
				// reference that is not an ObjectImpl makes this cast throw.
				_impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) _o;
				_stub = new _PageChildStub();
				_stub._set_delegate(_impl._get_delegate());
				return _stub;
			}
        }

        /// <summary>
        /// Write PageChild into a marshalled stream
        /// </summary>
        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, PageChild val)
        {
            out_Renamed.write_Object(val);
        }

        /// <summary>
        /// Narrow CORBA::Object to PageChild
        /// </summary>
        public static PageChild narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
        {
			if (val != null)
			{
				try
				{
					return (PageChild) val;
				}
				catch (System.InvalidCastException)
				{
				}
				// _is_a asks the object whether it supports the PageChild repository id. A refusal
				// raises BAD_PARAM rather than returning null, so null comes back only for null
				// input.
				if (val._is_a(id()))
				{
					_PageChildStub stub = new _PageChildStub();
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
