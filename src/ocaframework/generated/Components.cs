// Classes for all the methods and attributes
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.ThirdParty.OMG.CORBA;			// Basic ORB interface
using BusinessObjects.ThirdParty.OMG.CORBA.portable;	// Streamable classes and stream interface

namespace BusinessObjects.Enterprise.OcaFramework {

/// <summary>
/// Error codes as short values, 0 for ERR_UNDEFINED and 1 for ERR_INVALID_PATH, each passed through
/// SupportClassEBUS.Identity before the cast.
/// </summary>
internal struct Components_Fields { 
    public static readonly short ERR_UNDEFINED = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(0);
    public static readonly short ERR_INVALID_PATH = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(1);
}

internal class ComponentsHelper {
    /// <summary>
    /// Built on the first call to type() and reused after that.
    /// </summary>
    private static TypeCode _tc;

    public static void insert(Any any, Components val) {
        // Marshals val into a fresh stream, then has the Any read it back tagged with the
        // Components TypeCode, so the Any holds both the reference and its type.
        BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream stream = any.create_output_stream();
        write(stream, val);
        any.read_value(stream.create_input_stream(),type());
    }

    public static Components extract(Any any) {
        // Only an Any whose TypeCode is equivalent to the Components one is decoded; any other
        // content raises BAD_OPERATION.
        if (any.type().equivalent(type())) {
            return read(any.create_input_stream());
        }
        throw new BAD_OPERATION();
    }

    public static TypeCode type() {
        if (_tc == null) {
            // Uses the ORB stored by ORBHelper.init(args, props); if that overload has not run
            // yet, orb is null and the next call throws.
            ORB orb = ORBHelper.init();
            _tc = orb.create_interface_tc(id(),"Components");
        }
        return _tc;
    }

    public static string id() {
        return "IDL:Components:1.0";
    }

    public static Components read(InputStream input) {
        object obj = input.read_Object();

        if (obj == null) {
            return null;
        }
        // A reference that already implements Components is returned as is; anything else is cast
        // to ObjectImpl and its delegate is shared with a new stub.
        Components result = obj as Components;
        if (result != null) {
            return result;
        }
        _ComponentsStub stub = new _ComponentsStub();
        stub._set_delegate(((ObjectImpl)obj)._get_delegate());
        return stub;
    }

    public static void write(OutputStream output, Components val) {
        output.write_Object(val);
    }

    public static Components narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val) {
        if (val == null) {
            return null;
        }
        Components result = val as Components;
        if (result != null) {
            return result;
        }
        // Unlike read, narrow checks the repository id before wrapping, so a reference of another
        // type raises BAD_PARAM instead of becoming a stub.
        if (!val._is_a(id())) {
            throw new BAD_PARAM();
        }
        _ComponentsStub stub = new _ComponentsStub();
        stub._set_delegate(((ObjectImpl)val)._get_delegate());
        return stub;
    }
}

/// <summary>
/// Streamable box for a Components reference, reading and writing it through ComponentsHelper.
/// </summary>
internal class ComponentsHolder : Streamable {
    public Components value_Renamed;

    public ComponentsHolder() { }

    public ComponentsHolder(Components initial) {
        value_Renamed = initial;
    }

    public void _read(InputStream input) {
        value_Renamed = ComponentsHelper.read(input);
    }

    public void _write(OutputStream output) {
        ComponentsHelper.write(output,value_Renamed);
    }

    public TypeCode _type() {
        return ComponentsHelper.type();
    }
}

}
