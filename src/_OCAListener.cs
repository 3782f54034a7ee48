/*
 * Defines a two-field CORBA struct and the static helper that marshals it. write and read stream
 * the serviceadmin reference first and the changes sequence second, and both sides must keep that
 * order. insert and extract wrap the same calls to move the struct into or out of an Any. extract
 * checks the Any against the TypeCode that type() builds once and caches in a static field.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage
{
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
		internal class EventStruct : IDLEntity {
		public OCAServiceAdmin serviceadmin;
		public property[] changes;
		public EventStruct() {
		}
		public EventStruct(OCAServiceAdmin serviceadmin, property[] changes) {
			this.serviceadmin = serviceadmin;
			this.changes = changes;
		}

	}
	internal class EventStructHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage.EventStruct val)
		{
			OutputStream _out = any.create_output_stream();
			write(_out, val);
			// The value is written to a fresh output stream, then the Any is loaded from an input
			// view of that stream and tagged with this struct's TypeCode.
			any.read_value(_out.create_input_stream(), type());
		}
		public static BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage.EventStruct extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage.EventStruct result;
			// The check uses TypeCode equivalence rather than identity, and on a mismatch it
			// throws BAD_OPERATION instead of returning null.
			if (any.type().equivalent(type()))
				result = read(any.create_input_stream());
			else
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return result;
		}
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				// The member order here must match the field order used by read and write.
				StructMember[] _members_ = new StructMember[2];
				_members_[0] = new StructMember();
				_members_[0].name = "serviceadmin";
				_members_[0].type = BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAServiceAdminHelper.type();
				_members_[1] = new StructMember();
				_members_[1].name = "changes";
				_members_[1].type = BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHelper.type();
				typeCode_ = orb.create_struct_tc(id(), "EventStruct", _members_);
			}
			return typeCode_;
		}
		public static string id()
		{
			return "IDL:img.galteto.com/OCA/OCAa/OCAListener/EventStruct:1.0";
		}
		public static BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage.EventStruct read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage.EventStruct result = new BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage.EventStruct();
			result.serviceadmin = BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAServiceAdminHelper.read(in_Renamed);
			// The changes sequence is read only after serviceadmin, mirroring write, because the
			// stream has no field markers.
			result.changes = BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHelper.read(in_Renamed);
			return result;
		}
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage.EventStruct val)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAServiceAdminHelper.write(out_Renamed, val.serviceadmin);
			BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHelper.write(out_Renamed, val.changes);
		}

	}
}
