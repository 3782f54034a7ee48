/*
 * Converts LoadCacheBoolOutStruct values to and from the CORBA wire form and to and from a CORBA
 * Any. write and read carry the single Right field as one boolean. insert and extract wrap those
 * two around an Any, and type() supplies the struct TypeCode that insert puts on the Any and
 * extract checks against.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{

/// <summary>
/// CORBA helper class for the LoadCacheBoolOutStruct type
/// </summary>
internal class LoadCacheBoolOutStructHelper
{

    public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheBoolOutStruct val)
    {
        BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out1 = any.create_output_stream();
        write(out1, val);
        // The freshly written bytes are turned back into an input stream and loaded into the Any
        // together with this struct's TypeCode, so the Any holds both the encoded value and its
        // type.
        any.read_value(out1.create_input_stream(), type());
    }

    public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheBoolOutStruct extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
    {
        // An Any whose TypeCode is not equivalent to this struct's, for example one holding a
        // plain boolean rather than the struct, is rejected with BAD_OPERATION instead of being
        // misread.
        if (any.type().equivalent(type()))
        {
            return read(any.create_input_stream());            
        }
        else
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }
    
    }

    private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;

    public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
    {
        // Built on the first call and kept in typeCode_, so every later call returns the same
        // TypeCode.
        if (typeCode_ == null) {
            BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
            BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[1];
            _members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
            _members0[0].name = "Right";
            _members0[0].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_boolean);
            
            typeCode_ = orb.create_struct_tc(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheBoolOutStructHelper.id(), "LoadCacheBoolOutStruct", _members0);
        }
        return typeCode_;
        
        }

    public static string id()
    {
        return "IDL:OCA/OCAs/Batch/LoadCacheBoolOutStruct:1.0";
        }

    public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheBoolOutStruct read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in1)
    {
        BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheBoolOutStruct _result = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheBoolOutStruct();
        _result.Right = in1.read_boolean();
    return _result;
        }

    public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out1, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheBoolOutStruct val)
    {
        out1.write_boolean(val.Right);
        }

}

}
