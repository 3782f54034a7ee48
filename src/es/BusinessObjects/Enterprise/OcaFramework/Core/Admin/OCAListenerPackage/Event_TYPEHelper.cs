/*
 * Marshals Event_TYPE, an alias whose wire form is the same as EventStruct, by passing every read
 * and write to EventStructHelper. The only state is a TypeCode that the first type() call builds
 * from id() and EventStructHelper's TypeCode; later calls reuse it. insert and extract move values
 * in and out of a CORBA Any. insert encodes through write() and tags the Any with type(). extract
 * rejects any Any whose TypeCode is not equivalent to type().
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage
{
    /// <summary>
    /// Helper class for : Event_TYPE
    /// </summary>
    internal class Event_TYPEHelper
    {
        public Event_TYPEHelper()
        {
        }

        /// <summary>
        /// Insert Event_TYPE into a any
        /// </summary>
        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, EventStruct val)
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out;
            // The value is encoded into a scratch stream taken from the Any. It is then read back
            // into the Any with the alias TypeCode, so the Any is tagged as Event_TYPE rather than
            // EventStruct.
            _out = any.create_output_stream();
            write(_out, val);
            any.read_value(_out.create_input_stream(), type());
        }

        /// <summary>
        /// Extract Event_TYPE from a any
        /// </summary>
        public static EventStruct extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
            // An Any holding some other type raises BAD_OPERATION here, before any bytes are read.
            if (!any.type().equivalent(type()))
                throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
            return read(any.create_input_stream());
        }

        /// <summary>
        /// Null until type() first runs; after that it holds the same alias TypeCode for every
        /// call.
        /// </summary>
        private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _tc = null;

        /// <summary>
        /// Return the Event_TYPE TypeCode
        /// </summary>
        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            if (_tc == null)
            {
                ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
                // The alias is named Event_TYPE and wraps EventStruct's TypeCode, so its content
                // is EventStruct's under this file's own repository id.
                _tc = orb.create_alias_tc(id(), "Event_TYPE", BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage.EventStructHelper.type());
            }
            return _tc;
        }

        /// <summary>
        /// Return the Event_TYPE IDL ID
        /// </summary>
        public static string id()
        {
            return _id;
        }

        private const string _id = "IDL:img.dalvetiasoftware.com/OCA/OCAa/OCAListener/Event_TYPE:1.0";

        /// <summary>
        /// Read Event_TYPE from a marshalled stream
        /// </summary>
        public static EventStruct read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            EventStruct _result;
            _result = BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage.EventStructHelper.read(in_Renamed);
            return _result;
        }

        /// <summary>
        /// Write Event_TYPE into a marshalled stream
        /// </summary>
        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, EventStruct val)
        {
            BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage.EventStructHelper.write(out_Renamed, val);
        }
    }
}
