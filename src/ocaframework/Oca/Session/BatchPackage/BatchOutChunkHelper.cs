/*
 * Converts BatchOutChunk unions to and from CORBA streams and Any values, and builds their type
 * code. write sends the BatchOutTag discriminator first and then only the member that tag selects.
 * read consumes them in the same order and rebuilds the union through the matching setter. insert
 * and extract pass a union through an Any by way of write and read, and extract refuses any Any
 * whose type code is not equivalent to the one type() returns. The type code is built once, cached
 * in a static field, and lists fourteen members labelled 0 to 13 that must line up with the switch
 * cases and with BatchOutChunk's tags.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{

	using Any = BusinessObjects.ThirdParty.OMG.CORBA.Any;
	using BAD_OPERATION = BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION;
	using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
	using ORB = BusinessObjects.ThirdParty.OMG.CORBA.ORB;
	using UnionMember = BusinessObjects.ThirdParty.OMG.CORBA.UnionMember;
	using OutputStream = BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream;
	using InputStream = BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream;
	/// <summary>
	/// Generated from IDL definition of union "BatchOutChunk"
	/// </summary>

	internal class BatchOutChunkHelper
	{
		/// <summary>
		/// Cache for the union type code; null until the first call to type(), which fills it so
		/// that later calls reuse it.
		/// </summary>
		private static TypeCode typeCode_ = null;

		/// <summary>
		/// Marshals val into a fresh output stream from the Any, then has the Any read that data
		/// back with the union type code, so the Any holds both value and type. val must have a
		/// branch set, because write asks for its discriminator.
		/// </summary>
		public static void insert(Any any, Oca.Session.BatchPackage.BatchOutChunk val)
		{
			OutputStream out_ = any.create_output_stream();
			write(out_, val);
			any.read_value(out_.create_input_stream(), type());
		}

		/// <summary>
		/// Reads only when the Any's type code is equivalent to this union's; any other content
		/// throws BAD_OPERATION instead of being misread.
		/// </summary>
		public static Oca.Session.BatchPackage.BatchOutChunk extract(Any any)
		{
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BAD_OPERATION();
		}

		/// <summary>
		/// Builds the union type code on first use. Each member entry pairs a name, the member
		/// structure's own type code and a label Any holding the BatchOutTag of the same index, so
		/// member i is selected by tag i.
		/// </summary>
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				// The ORB from ORBHelper supplies the Any objects for the labels and the factory
				// for the final type code.
				ORB orb = Helper.ORBHelper.init();
				// Fourteen entries, one per branch of BatchOutChunk; this size must change
				// together with the number of members filled in below.
				UnionMember[] _members = new UnionMember[14];
				_members[0] = new UnionMember();
				_members[0].name = "CallFailure";
				// Each member's type comes from its structure's helper, so those helpers' type
				// codes are also built here on first use.
				_members[0].type = Oca.Session.BatchPackage.CallFailureOutStructHelper.type()
				;
				// A label is an Any holding a discriminator value; this one holds tag 0, the same
				// value that CallFailure stores and that read and write switch on.
				_members[0].label = orb.create_any();
				Oca.Session.BatchPackage.BatchOutTagHelper.insert(_members[0].label,
					Oca.Session.BatchPackage.BatchOutTag.from_int(0));
				_members[1] = new UnionMember();
				_members[1].name = "RightInfo";
				_members[1].type = Oca.Session.BatchPackage.RightInfoOutStructHelper.type()
				;
				_members[1].label = orb.create_any();
				Oca.Session.BatchPackage.BatchOutTagHelper.insert(_members[1].label,
					Oca.Session.BatchPackage.BatchOutTag.from_int(1));
				_members[2] = new UnionMember();
				_members[2].name = "LoadCacheBool";
				_members[2].type = Oca.Session.BatchPackage.LoadCacheBoolOutStructHelper.type()
				;
				_members[2].label = orb.create_any();
				Oca.Session.BatchPackage.BatchOutTagHelper.insert(_members[2].label,
					Oca.Session.BatchPackage.BatchOutTag.from_int(2));
				_members[3] = new UnionMember();
				_members[3].name = "LoadCacheDWord";
				_members[3].type = Oca.Session.BatchPackage.LoadCacheDWordOutStructHelper.type()
				;
				_members[3].label = orb.create_any();
				Oca.Session.BatchPackage.BatchOutTagHelper.insert(_members[3].label,
					Oca.Session.BatchPackage.BatchOutTag.from_int(3));
				_members[4] = new UnionMember();
				_members[4].name = "LoadCacheString";
				_members[4].type = Oca.Session.BatchPackage.LoadCacheStringOutStructHelper.type()
				;
				_members[4].label = orb.create_any();
				Oca.Session.BatchPackage.BatchOutTagHelper.insert(_members[4].label,
					Oca.Session.BatchPackage.BatchOutTag.from_int(4));
				_members[5] = new UnionMember();
				_members[5].name = "AdmRightInfo";
				_members[5].type = Oca.Session.BatchPackage.AdmRightInfoOutStructHelper.type()
				;
				_members[5].label = orb.create_any();
				Oca.Session.BatchPackage.BatchOutTagHelper.insert(_members[5].label,
					Oca.Session.BatchPackage.BatchOutTag.from_int(5));
				_members[6] = new UnionMember();
				_members[6].name = "AdmLoadCacheBool";
				_members[6].type = Oca.Session.BatchPackage.AdmLoadCacheBoolOutStructHelper.type()
				;
				_members[6].label = orb.create_any();
				Oca.Session.BatchPackage.BatchOutTagHelper.insert(_members[6].label,
					Oca.Session.BatchPackage.BatchOutTag.from_int(6));
				_members[7] = new UnionMember();
				_members[7].name = "AdmLoadCacheDWord";
				_members[7].type = Oca.Session.BatchPackage.AdmLoadCacheDWordOutStructHelper.type()
				;
				_members[7].label = orb.create_any();
				Oca.Session.BatchPackage.BatchOutTagHelper.insert(_members[7].label,
					Oca.Session.BatchPackage.BatchOutTag.from_int(7));
				_members[8] = new UnionMember();
				_members[8].name = "AdmLoadCacheString";
				_members[8].type = Oca.Session.BatchPackage.AdmLoadCacheStringOutStructHelper.type()
				;
				_members[8].label = orb.create_any();
				Oca.Session.BatchPackage.BatchOutTagHelper.insert(_members[8].label,
					Oca.Session.BatchPackage.BatchOutTag.from_int(8));
				_members[9] = new UnionMember();
				_members[9].name = "Principals";
				_members[9].type = Oca.Session.BatchPackage.PrincipalsOutStructHelper.type()
				;
				_members[9].label = orb.create_any();
				Oca.Session.BatchPackage.BatchOutTagHelper.insert(_members[9].label,
					Oca.Session.BatchPackage.BatchOutTag.from_int(9));
				_members[10] = new UnionMember();
				// The member name is "Progids", while its structure is
				// ProgIdsWithCustomRightsOutStruct; the name matches the accessor on
				// BatchOutChunk.
				_members[10].name = "Progids";
				_members[10].type = Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStructHelper.type()
				;
				_members[10].label = orb.create_any();
				Oca.Session.BatchPackage.BatchOutTagHelper.insert(_members[10].label,
					Oca.Session.BatchPackage.BatchOutTag.from_int(10));
				_members[11] = new UnionMember();
				_members[11].name = "Denied";
				_members[11].type = Oca.Session.BatchPackage.CheckExplicitRightDenyOutStructHelper.type()
				;
				_members[11].label = orb.create_any();
				Oca.Session.BatchPackage.BatchOutTagHelper.insert(_members[11].label,
					Oca.Session.BatchPackage.BatchOutTag.from_int(11));
				_members[12] = new UnionMember();
				_members[12].name = "ExplicitBool";
				_members[12].type = Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolOutStructHelper.type()
				;
				_members[12].label = orb.create_any();
				Oca.Session.BatchPackage.BatchOutTagHelper.insert(_members[12].label,
					Oca.Session.BatchPackage.BatchOutTag.from_int(12));
				_members[13] = new UnionMember();
				_members[13].name = "ExplicitDWord";
				_members[13].type = Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordOutStructHelper.type()
				;
				_members[13].label = orb.create_any();
				Oca.Session.BatchPackage.BatchOutTagHelper.insert(_members[13].label,
					Oca.Session.BatchPackage.BatchOutTag.from_int(13));
				// The discriminator's type code is BatchOutTag's, so the union is keyed by that
				// type rather than by a plain integer.
				TypeCode _disTc = Oca.Session.BatchPackage.BatchOutTagHelper.type();
				// The result is stored in typeCode_ and returned on this call and every later one;
				// it uses the repository ID from id() and the name "BatchOutChunk".
				typeCode_ = orb.create_union_tc(id(), "BatchOutChunk", _disTc, _members)
				;
			}
			return typeCode_;
		}

		/// <summary>
		/// Repository ID of the union, which type() passes to create_union_tc as the type code's
		/// identity.
		/// </summary>
		public static System.String id()
		{
			return "IDL:OCA/OCAs/Batch/BatchOutChunk:1.0";
		}

		/// <summary>
		/// Reads one union: first the discriminator, then the single member it selects.
		/// </summary>
		public static Oca.Session.BatchPackage.BatchOutChunk read(InputStream in_)
		{
			// Starts unset; one setter call in the switch then sets its flag, tag and value.
			Oca.Session.BatchPackage.BatchOutChunk new_one = new Oca.Session.BatchPackage.BatchOutChunk
			();
			// The tag must be read before any member data, mirroring the order that write
			// produces.
			Oca.Session.BatchPackage.BatchOutTag disc = Oca.Session.BatchPackage.BatchOutTagHelper.read(in_);
			// Example: a stream that starts with a tag of value 9 is followed by a
			// PrincipalsOutStruct, which is read and stored through Principals(), leaving the
			// union tagged 9.
			switch (disc.value_Renamed())
			{
				// If the tag's value matched no case, no member would be read and the returned
				// union would stay unset, so its discriminator() and getters would throw
				// BAD_OPERATION.
				case 0:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CallFailureOutStruct anonymousOBJ1 = Oca.Session.BatchPackage.CallFailureOutStructHelper.read(in_);
					new_one.CallFailure(anonymousOBJ1);
					break;
				}
				case 1:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.RightInfoOutStruct anonymousOBJ2 = Oca.Session.BatchPackage.RightInfoOutStructHelper.read(in_);
					new_one.RightInfo(anonymousOBJ2);
					break;
				}
				case 2:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheBoolOutStruct anonymousOBJ3 = Oca.Session.BatchPackage.LoadCacheBoolOutStructHelper.read(in_);
					new_one.LoadCacheBool(anonymousOBJ3);
					break;
				}
				case 3:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheDWordOutStruct anonymousOBJ4 = Oca.Session.BatchPackage.LoadCacheDWordOutStructHelper.read(in_);
					new_one.LoadCacheDWord(anonymousOBJ4);
					break;
				}
				case 4:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheStringOutStruct anonymousOBJ5 = Oca.Session.BatchPackage.LoadCacheStringOutStructHelper.read(in_);
					new_one.LoadCacheString(anonymousOBJ5);
					break;
				}
				case 5:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmRightInfoOutStruct anonymousOBJ6 = Oca.Session.BatchPackage.AdmRightInfoOutStructHelper.read(in_);
					new_one.AdmRightInfo(anonymousOBJ6);
					break;
				}
				case 6:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheBoolOutStruct anonymousOBJ7 = Oca.Session.BatchPackage.AdmLoadCacheBoolOutStructHelper.read(in_);
					new_one.AdmLoadCacheBool(anonymousOBJ7);
					break;
				}
				case 7:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheDWordOutStruct anonymousOBJ8 = Oca.Session.BatchPackage.AdmLoadCacheDWordOutStructHelper.read(in_);
					new_one.AdmLoadCacheDWord(anonymousOBJ8);
					break;
				}
				case 8:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheStringOutStruct anonymousOBJ9 = Oca.Session.BatchPackage.AdmLoadCacheStringOutStructHelper.read(in_);
					new_one.AdmLoadCacheString(anonymousOBJ9);
					break;
				}
				case 9:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsOutStruct anonymousOBJ10 = Oca.Session.BatchPackage.PrincipalsOutStructHelper.read(in_);
					new_one.Principals(anonymousOBJ10);
					break;
				}
				case 10:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStruct anonymousOBJ11 = Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStructHelper.read(in_);
					new_one.Progids(anonymousOBJ11);
					break;
				}
				case 11:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyOutStruct anonymousOBJ12 = Oca.Session.BatchPackage.CheckExplicitRightDenyOutStructHelper.read(in_);
					new_one.Denied(anonymousOBJ12);
					break;
				}
				case 12:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolOutStruct anonymousOBJ13 = Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolOutStructHelper.read(in_);
					new_one.ExplicitBool(anonymousOBJ13);
					break;
				}
				case 13:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordOutStruct anonymousOBJ14 = Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordOutStructHelper.read(in_);
					new_one.ExplicitDWord(anonymousOBJ14);
					break;
				}
			}
			return new_one;
		}

		/// <summary>
		/// Writes one union as its discriminator followed by the member that discriminator selects;
		/// this layout must match read.
		/// </summary>
		public static void write(OutputStream out_, Oca.Session.BatchPackage.BatchOutChunk val)
		{
			// Throws BAD_OPERATION for a union with no branch set, before anything for that union
			// reaches out_.
			Oca.Session.BatchPackage.BatchOutTag disc = val.discriminator();
			Oca.Session.BatchPackage.BatchOutTagHelper.write(out_, disc);
			// Each case fetches the member through the getter for that tag, which rechecks the tag
			// before casting the stored value.
			switch (disc.value_Renamed())
			{
				case 0:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CallFailureOutStruct anonymousOBJ1 = val.CallFailure();
					Oca.Session.BatchPackage.CallFailureOutStructHelper.write(out_, anonymousOBJ1);
					break;
				}
				case 1:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.RightInfoOutStruct anonymousOBJ2 = val.RightInfo();
					Oca.Session.BatchPackage.RightInfoOutStructHelper.write(out_, anonymousOBJ2);
					break;
				}
				case 2:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheBoolOutStruct anonymousOBJ3 = val.LoadCacheBool();
					Oca.Session.BatchPackage.LoadCacheBoolOutStructHelper.write(out_, anonymousOBJ3);
					break;
				}
				case 3:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheDWordOutStruct anonymousOBJ4 = val.LoadCacheDWord();
					Oca.Session.BatchPackage.LoadCacheDWordOutStructHelper.write(out_, anonymousOBJ4);
					break;
				}
				case 4:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheStringOutStruct anonymousOBJ5 = val.LoadCacheString();
					Oca.Session.BatchPackage.LoadCacheStringOutStructHelper.write(out_, anonymousOBJ5);
					break;
				}
				case 5:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmRightInfoOutStruct anonymousOBJ6 = val.AdmRightInfo();
					Oca.Session.BatchPackage.AdmRightInfoOutStructHelper.write(out_, anonymousOBJ6);
					break;
				}
				case 6:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheBoolOutStruct anonymousOBJ7 = val.AdmLoadCacheBool();
					Oca.Session.BatchPackage.AdmLoadCacheBoolOutStructHelper.write(out_, anonymousOBJ7);
					break;
				}
				case 7:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheDWordOutStruct anonymousOBJ8 = val.AdmLoadCacheDWord();
					Oca.Session.BatchPackage.AdmLoadCacheDWordOutStructHelper.write(out_, anonymousOBJ8);
					break;
				}
				case 8:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheStringOutStruct anonymousOBJ9 = val.AdmLoadCacheString();
					Oca.Session.BatchPackage.AdmLoadCacheStringOutStructHelper.write(out_, anonymousOBJ9);
					break;
				}
				case 9:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsOutStruct anonymousOBJ10 = val.Principals();
					Oca.Session.BatchPackage.PrincipalsOutStructHelper.write(out_, anonymousOBJ10);
					break;
				}
				case 10:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStruct anonymousOBJ11 = val.Progids();
					Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStructHelper.write(out_, anonymousOBJ11);
					break;
				}
				case 11:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyOutStruct anonymousOBJ12 = val.Denied();
					Oca.Session.BatchPackage.CheckExplicitRightDenyOutStructHelper.write(out_, anonymousOBJ12);
					break;
				}
				case 12:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolOutStruct anonymousOBJ13 = val.ExplicitBool();
					Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolOutStructHelper.write(out_, anonymousOBJ13);
					break;
				}
				case 13:
				{
					BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordOutStruct anonymousOBJ14 = val.ExplicitDWord();
					Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordOutStructHelper.write(out_, anonymousOBJ14);
					break;
				}
			}
		}
	}
}
