/*
 * Marshals LoadCacheInStruct values for CORBA. write emits RightID, ObjectID and ObjectType in
 * that order, read consumes them in the same order into a new struct, and type() describes the
 * same three members for Any handling. insert and extract wrap write and read around an Any, first
 * setting the TypeCode and then checking it. The encoding and type code of RightID come from
 * RIGHTHelper, and the other two fields are wide strings.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using _System = System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{

/// <summary>
/// CORBA helper class for the LoadCacheInStruct type
/// </summary>
internal class LoadCacheInStructHelper
{

    public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStruct val)
    {
        BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out1 = any.create_output_stream();
        write(out1, val);
        any.read_value(out1.create_input_stream(), type());
    }

    public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStruct extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
    {
        // An Any whose TypeCode is not equivalent to this struct's is rejected with BAD_OPERATION.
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
        if (typeCode_ == null) {
            BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
            // The three members must keep the same order and types as the fields in read and
            // write; otherwise the TypeCode would not describe the bytes that are actually sent.
            BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[3];
            _members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
            _members0[0].name = "RightID";
            _members0[0].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.type();
            _members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
            _members0[1].name = "ObjectID";
            _members0[1].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
            _members0[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
            _members0[2].name = "ObjectType";
            _members0[2].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
            
            typeCode_ = orb.create_struct_tc(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStructHelper.id(), "LoadCacheInStruct", _members0);
        }
        return typeCode_;
        
        }

    public static string id()
    {
        return "IDL:OCA/OCAs/Batch/LoadCacheInStruct:1.0";
        }

    public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStruct read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in1)
    {
        BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStruct _result = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStruct();
        // Reading order mirrors write: with RightID 5, ObjectID "a" and ObjectType "b", the stream
        // holds the RIGHT encoding of 5 followed by the wide strings "a" and "b", and read returns
        // a struct with those same three values.
        _result.RightID = BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.read(in1);
        _result.ObjectID = in1.read_wstring();
        _result.ObjectType = in1.read_wstring();
    return _result;
        }

    public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out1, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStruct val)
    {
        // val must not be null, because its fields are read directly and a null struct throws
        // NullReferenceException here.
        BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.write(out1, val.RightID);
        out1.write_wstring(val.ObjectID);
        out1.write_wstring(val.ObjectType);
        }

}
}
