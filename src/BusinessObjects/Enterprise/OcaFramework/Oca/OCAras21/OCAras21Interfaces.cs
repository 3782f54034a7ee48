// The signature and operations interfaces of the IDL interfaces of this module, as their stubs implement them.
namespace BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21
{
	/// <summary>
	/// Joins the operations with the CORBA Object and IDLEntity interfaces.
	/// </summary>
	internal interface BlockingDocumentConnection : BlockingDocumentConnectionOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface BlockingDocumentConnectionOperations
	{
		/// <summary>
		/// Three inputs go in: two strings and a byte array. Three results come back through the
		/// holders, two StringHolders and a SeqOctetHolder, whose values the call sets.
		/// </summary>
		void post(string _ob_a0, string _ob_a1, byte[] _ob_a2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah4, SeqOctetHolder _ob_ah5);
		void free();
	}
	internal interface BlockingDocumentConnectionRepository : BlockingDocumentConnectionRepositoryOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface BlockingDocumentConnectionRepositoryOperations
	{
		/// <summary>
		/// The method is void, and the connection comes back through the
		/// BlockingDocumentConnectionHolder instead.
		/// </summary>
		void getBlockingDocumentConnection(string _ob_a0, byte[] _ob_a1, BlockingDocumentConnectionHolder _ob_ah2);
		void free();
	}
}
