/*
 * Holds at most one of fourteen batch result structures at a time, tagged by an integer from 0 to
 * 13, in the manner of a CORBA discriminated union. Each branch has a setter and a getter. The
 * setter stores the value, records the branch's tag and marks the union as set. The getter throws
 * BAD_OPERATION unless the union is set and the stored tag equals that branch's tag.
 * BatchOutChunkHelper writes the tag and then the matching branch, and reads them in the same
 * order, so the tag numbers here must stay equal to the case labels and type-code labels there.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{

	using BAD_OPERATION = BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION;
	using OutputStream = BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream;
	using InputStream = BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream;
	/// <summary>
	/// Generated from IDL definition of union "BatchOutChunk"
	/// </summary>

	internal class BatchOutChunk : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		/// <summary>
		/// The current branch value, kept as object and cast back by the getter whose tag matches;
		/// each setter call replaces it.
		/// </summary>
		internal object _ob_v_;
		/// <summary>
		/// False until the first setter call; while false, discriminator() and every getter throw
		/// BAD_OPERATION.
		/// </summary>
		internal bool _ob_i_;
		/// <summary>
		/// Tag of the branch last set, from 0 to 13; it has meaning only once _ob_i_ is true.
		/// </summary>
		internal int _ob_d_;

		/// <summary>
		/// Compares the stored tag with the tag a getter expects; each getter passes its own
		/// constant as d1.
		/// </summary>
		internal static bool _OB_check(int d0, int d1)
		{
			return d0 == d1;
		}

		/// <summary>
		/// A new union has no branch set, so it needs a setter call before it can be read or passed
		/// to BatchOutChunkHelper.write.
		/// </summary>
		public BatchOutChunk ()
		{
			_ob_i_ = false;
		}

		/// <summary>
		/// Converts the stored integer tag to a BatchOutTag through from_int; throws BAD_OPERATION
		/// when no branch has been set.
		/// </summary>
		public BatchOutTag discriminator()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			return BatchOutTag.from_int(_ob_d_);
		}
		/// <summary>
		/// Every getter follows this pattern: both checks must pass before the cast. Example: after
		/// RightInfo(x) the stored tag is 1, so this getter compares 1 with 0 and throws, while
		/// RightInfo() returns x.
		/// </summary>
		public Oca.Session.BatchPackage.CallFailureOutStruct CallFailure()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			if (!_OB_check(_ob_d_, 0))
				throw new BAD_OPERATION();
			return (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CallFailureOutStruct) _ob_v_;
		}

		/// <summary>
		/// Every setter follows this pattern: it sets the flag, tag and value together and discards
		/// whatever branch was held before; val is stored as given, with no check.
		/// </summary>
		public void CallFailure(Oca.Session.BatchPackage.CallFailureOutStruct val)
		{
			_ob_i_ = true;
			_ob_d_ = 0;
			_ob_v_ = val;
		}

		public Oca.Session.BatchPackage.RightInfoOutStruct RightInfo()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			if (!_OB_check(_ob_d_, 1))
				throw new BAD_OPERATION();
			return (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.RightInfoOutStruct) _ob_v_;
		}

		public void RightInfo(Oca.Session.BatchPackage.RightInfoOutStruct val)
		{
			_ob_i_ = true;
			_ob_d_ = 1;
			_ob_v_ = val;
		}

		public Oca.Session.BatchPackage.LoadCacheBoolOutStruct LoadCacheBool()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			if (!_OB_check(_ob_d_, 2))
				throw new BAD_OPERATION();
			return (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheBoolOutStruct) _ob_v_;
		}

		public void LoadCacheBool(Oca.Session.BatchPackage.LoadCacheBoolOutStruct val)
		{
			_ob_i_ = true;
			_ob_d_ = 2;
			_ob_v_ = val;
		}

		public Oca.Session.BatchPackage.LoadCacheDWordOutStruct LoadCacheDWord()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			if (!_OB_check(_ob_d_, 3))
				throw new BAD_OPERATION();
			return (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheDWordOutStruct) _ob_v_;
		}

		public void LoadCacheDWord(Oca.Session.BatchPackage.LoadCacheDWordOutStruct val)
		{
			_ob_i_ = true;
			_ob_d_ = 3;
			_ob_v_ = val;
		}

		public Oca.Session.BatchPackage.LoadCacheStringOutStruct LoadCacheString()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			if (!_OB_check(_ob_d_, 4))
				throw new BAD_OPERATION();
			return (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheStringOutStruct) _ob_v_;
		}

		public void LoadCacheString(Oca.Session.BatchPackage.LoadCacheStringOutStruct val)
		{
			_ob_i_ = true;
			_ob_d_ = 4;
			_ob_v_ = val;
		}

		public Oca.Session.BatchPackage.AdmRightInfoOutStruct AdmRightInfo()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			if (!_OB_check(_ob_d_, 5))
				throw new BAD_OPERATION();
			return (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmRightInfoOutStruct) _ob_v_;
		}

		public void AdmRightInfo(Oca.Session.BatchPackage.AdmRightInfoOutStruct val)
		{
			_ob_i_ = true;
			_ob_d_ = 5;
			_ob_v_ = val;
		}

		public Oca.Session.BatchPackage.AdmLoadCacheBoolOutStruct AdmLoadCacheBool()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			if (!_OB_check(_ob_d_, 6))
				throw new BAD_OPERATION();
			return (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheBoolOutStruct) _ob_v_;
		}

		public void AdmLoadCacheBool(Oca.Session.BatchPackage.AdmLoadCacheBoolOutStruct val)
		{
			_ob_i_ = true;
			_ob_d_ = 6;
			_ob_v_ = val;
		}

		public Oca.Session.BatchPackage.AdmLoadCacheDWordOutStruct AdmLoadCacheDWord()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			if (!_OB_check(_ob_d_, 7))
				throw new BAD_OPERATION();
			return (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheDWordOutStruct) _ob_v_;
		}

		public void AdmLoadCacheDWord(Oca.Session.BatchPackage.AdmLoadCacheDWordOutStruct val)
		{
			_ob_i_ = true;
			_ob_d_ = 7;
			_ob_v_ = val;
		}

		public Oca.Session.BatchPackage.AdmLoadCacheStringOutStruct AdmLoadCacheString()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			if (!_OB_check(_ob_d_, 8))
				throw new BAD_OPERATION();
			return (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheStringOutStruct) _ob_v_;
		}

		public void AdmLoadCacheString(Oca.Session.BatchPackage.AdmLoadCacheStringOutStruct val)
		{
			_ob_i_ = true;
			_ob_d_ = 8;
			_ob_v_ = val;
		}

		public Oca.Session.BatchPackage.PrincipalsOutStruct Principals()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			if (!_OB_check(_ob_d_, 9))
				throw new BAD_OPERATION();
			return (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsOutStruct) _ob_v_;
		}

		public void Principals(Oca.Session.BatchPackage.PrincipalsOutStruct val)
		{
			_ob_i_ = true;
			_ob_d_ = 9;
			_ob_v_ = val;
		}

		/// <summary>
		/// The accessor name differs from its structure's name; tag 10 is checked here, matching
		/// the "Progids" member name in the type code.
		/// </summary>
		public Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStruct Progids()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			if (!_OB_check(_ob_d_, 10))
				throw new BAD_OPERATION();
			return (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStruct) _ob_v_;
		}

		public void Progids(Oca.Session.BatchPackage.ProgIdsWithCustomRightsOutStruct val)
		{
			_ob_i_ = true;
			_ob_d_ = 10;
			_ob_v_ = val;
		}

		/// <summary>
		/// Tag 11; the member is named "Denied" in the type code, while its structure type is
		/// CheckExplicitRightDenyOutStruct.
		/// </summary>
		public Oca.Session.BatchPackage.CheckExplicitRightDenyOutStruct Denied()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			if (!_OB_check(_ob_d_, 11))
				throw new BAD_OPERATION();
			return (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyOutStruct) _ob_v_;
		}

		public void Denied(Oca.Session.BatchPackage.CheckExplicitRightDenyOutStruct val)
		{
			_ob_i_ = true;
			_ob_d_ = 11;
			_ob_v_ = val;
		}

		public Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolOutStruct ExplicitBool()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			if (!_OB_check(_ob_d_, 12))
				throw new BAD_OPERATION();
			return (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolOutStruct) _ob_v_;
		}

		public void ExplicitBool(Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolOutStruct val)
		{
			_ob_i_ = true;
			_ob_d_ = 12;
			_ob_v_ = val;
		}

		/// <summary>
		/// Highest tag, 13. Adding a branch would need a new tag plus matching changes to the
		/// member array size and both switch statements in BatchOutChunkHelper.
		/// </summary>
		public Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordOutStruct ExplicitDWord()
		{
			if (!_ob_i_)
				throw new BAD_OPERATION();
			if (!_OB_check(_ob_d_, 13))
				throw new BAD_OPERATION();
			return (BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordOutStruct) _ob_v_;
		}

		public void ExplicitDWord(Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordOutStruct val)
		{
			_ob_i_ = true;
			_ob_d_ = 13;
			_ob_v_ = val;
		}

	}
}
