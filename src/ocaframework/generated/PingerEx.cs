// Classes for all the methods and attributes
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.ThirdParty.OMG.CORBA;			// Basic ORB interface
using BusinessObjects.ThirdParty.OMG.CORBA.portable;	// Streamable classes and stream interface

namespace BusinessObjects.Enterprise.OcaFramework {

internal class PingerExHelper {
    /// <summary>
    /// Cached PingerEx TypeCode, created on the first type() call.
    /// </summary>
    private static TypeCode _tc;

    public static void insert(Any any, PingerEx val) {
        OutputStream stream = any.create_output_stream();
        write(stream, val);
        // The Any reads back what write marshalled, paired with the PingerEx TypeCode, so extract
        // can later compare types.
        any.read_value(stream.create_input_stream(),type());
    }

    public static PingerEx extract(Any any) {
        if (any.type().equivalent(type())) {
            return read(any.create_input_stream());
        }
        // Raised when the Any holds a value whose TypeCode is not equivalent to the PingerEx one.
        throw new BAD_OPERATION();
    }

    public static TypeCode type() {
        if (_tc == null) {
            // Gets its ORB from the library's ORB.init() rather than from the instance kept by
            // ORBHelper.
            ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
            _tc = orb.create_interface_tc(id(),"PingerEx");
        }
        return _tc;
    }

    public static string id() {
        // Repository id used both for the TypeCode and for the _is_a check in narrow.
        return "IDL:PingerEx:3.0";
    }

    public static PingerEx read(InputStream input) {
        object obj = input.read_Object();

        if (obj == null) {
            return null;
        }
        // Null decodes to null, and an object already implementing PingerEx is returned unchanged;
        // otherwise its delegate is moved onto a new stub, which requires the object to be an
        // ObjectImpl.
        PingerEx result = obj as PingerEx;
        if (result != null) {
            return result;
        }
        _PingerExStub stub = new _PingerExStub();
        stub._set_delegate(((ObjectImpl)obj)._get_delegate());
        return stub;
    }

    public static void write(OutputStream output, PingerEx val) {
        output.write_Object(val);
    }

    public static PingerEx narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val) {
        if (val == null) {
            return null;
        }
        PingerEx result = val as PingerEx;
        if (result != null) {
            return result;
        }
        // Before wrapping, narrow asks the reference whether it supports this id; a mismatch
        // raises BAD_PARAM.
        if (!val._is_a(id())) {
            throw new BAD_PARAM();
        }
        _PingerExStub stub = new _PingerExStub();
        stub._set_delegate(((ObjectImpl)val)._get_delegate());
        return stub;
    }
}

internal class PingerExHolder : Streamable {
    /// <summary>
    /// Reference carried by the holder; null until set by the constructor or by _read.
    /// </summary>
    public PingerEx value_Renamed;

    public PingerExHolder() { }

    public PingerExHolder(PingerEx initial) {
        value_Renamed = initial;
    }

    public void _read(InputStream input) {
        value_Renamed = PingerExHelper.read(input);
    }

    public void _write(OutputStream output) {
        PingerExHelper.write(output,value_Renamed);
    }

    public TypeCode _type() {
        return PingerExHelper.type();
    }
}

}
