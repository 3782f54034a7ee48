/*
 * Marshals ProgIdsWithCustomRightsOutStruct, a struct with a single Progids string array, for
 * CORBA. SeqNamesHelper does the encoding, decoding and type code of that array, so this helper
 * only wraps the one member. write and read pass it through, type() builds a one-member struct
 * TypeCode around SeqNamesHelper's type, and insert and extract move the value into and out of an
 * Any.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using _System = System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{

/// <summary>
/// CORBA helper class for the ProgIdsWithCustomRightsOutStruct type
/// </summary>
internal class ProgIdsWithCustomRightsOutStructHelper
{

    public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStruct val)
    {
        BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out1 = any.create_output_stream();
        write(out1, val);
        // Loading the written bytes back with this struct's TypeCode tags the Any as this struct,
        // which is what extract later checks.
        any.read_value(out1.create_input_stream(), type());
    }

    public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStruct extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
    {
        // An Any carrying another type, even a bare names sequence with the same bytes, fails the
        // equivalence test and raises BAD_OPERATION.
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
        // Built once on first use and then reused, and its member list must match the one field
        // that read and write handle.
        if (typeCode_ == null) {
            BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
            BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[1];
            _members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
            _members0[0].name = "Progids";
            _members0[0].type = BusinessObjects.Enterprise.OcaFramework.Oca.SeqNamesHelper.type();
            
            typeCode_ = orb.create_struct_tc(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStructHelper.id(), "ProgIdsWithCustomRightsOutStruct", _members0);
        }
        return typeCode_;
        
        }

    public static string id()
    {
        return "IDL:OCA/OCAs/Batch/ProgIdsWithCustomRightsOutStruct:1.0";
        }

    public static BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStruct read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in1)
    {
        BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStruct _result = new BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStruct();
        // With two names in Progids, write hands the whole two-element array to SeqNamesHelper,
        // and read returns a new struct whose Progids is whatever array SeqNamesHelper decodes.
        _result.Progids = BusinessObjects.Enterprise.OcaFramework.Oca.SeqNamesHelper.read(in1);
    return _result;
        }

    public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out1, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStruct val)
    {
        BusinessObjects.Enterprise.OcaFramework.Oca.SeqNamesHelper.write(out1, val.Progids);
        }

}
}
