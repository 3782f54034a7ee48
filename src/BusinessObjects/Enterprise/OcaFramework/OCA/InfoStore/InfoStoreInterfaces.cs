// The signature and operations interfaces of the IDL interfaces of this module, as their stubs implement them.
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	/// <summary>
	/// Each IDL interface is split in two: an empty signature interface that joins the operations
	/// interface with the CORBA Object and IDLEntity markers, and the operations interface that
	/// lists the calls.
	/// </summary>
	internal interface InfoStore : InfoStoreOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface InfoStoreOperations
	{
		/// <summary>
		/// Parameters named _ob_ah are CORBA holders: the call fills the holder's value, and the
		/// caller reads the result from it after the call returns.
		/// </summary>
		int query(int _ob_a0, string _ob_a1, InfoWireObjectsHolder _ob_ah2);
		int register_query(int _ob_a0, string _ob_a1, int _ob_a2, InfoCollectionListener _ob_a3);
		void unregister_query(int _ob_a0);
		int commit(int _ob_a0, info_wire_ob[] _ob_a1, InfoWireObjectsHolder _ob_ah2);
		int prepare_commit(int _ob_a0, InfoWireObjectIDsHolder _ob_ah1);
		void free();
	}
	/// <summary>
	/// The Ex, Ex2 and Ex3 interfaces each extend the previous level, so an InfoStoreEx3 reference
	/// also offers every InfoStore, InfoStoreEx and InfoStoreEx2 operation.
	/// </summary>
	internal interface InfoStoreEx : InfoStoreExOperations, InfoStore
	{
	}
	internal interface InfoStoreExOperations : InfoStoreOperations
	{
		/// <summary>
		/// queryEx adds an iterator holder next to the objects holder; the InfoObjectWireIterator
		/// it yields hands out further batches.
		/// </summary>
		int queryEx(int _ob_a0, string _ob_a1, InfoWireObjectsHolder _ob_ah2, InfoObjectWireIteratorHolder _ob_ah3);
	}
	internal interface InfoStoreEx2 : InfoStoreEx2Operations, InfoStoreEx
	{
	}
	internal interface InfoStoreEx2Operations : InfoStoreExOperations
	{
		int prepare_commitEx2(int arg0, InfoWireObjectIDExsHolder arg1);
		void getUIDs(int arg0, UIDsHolder arg1);
	}
	internal interface InfoStoreEx3 : InfoStoreEx3Operations, InfoStoreEx2
	{
	}
	internal interface InfoStoreEx3Operations : InfoStoreEx2Operations
	{
		int queryEx3(int _ob_a0, int _ob_a1, string _ob_a2, InfoWireObjects3Holder _ob_ah3, InfoObjectWireIteratorEx3Holder _ob_ah4);
		int commitEx3(int _ob_a0, int _ob_a1, info_wire_ob3[] _ob_a2, InfoWireObjects3Holder _ob_ah3);
		int prepare_commitEx3(int _ob_a0, int _ob_a1, InfoWireObjectIDExsHolder _ob_ah2);
		void freeEx3(int _ob_a0);
		void getUIDsEx3(int _ob_a0, int _ob_a1, UIDsHolder _ob_ah2);
	}
	internal interface InfoObjectWireIterator : InfoObjectWireIteratorOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface InfoObjectWireIteratorOperations
	{
		string getQueryString();
		/// <summary>
		/// getNextBatch returns its batch through the objects holder and a flag through the
		/// BooleanHolder; the Ex3 variant takes an extra int first.
		/// </summary>
		int getNextBatch(InfoWireObjectsHolder _ob_ah0, BusinessObjects.ThirdParty.OMG.CORBA.BooleanHolder _ob_ah1);
		bool moreData();
		void free();
	}
	internal interface InfoObjectWireIteratorEx3 : InfoObjectWireIteratorEx3Operations, InfoObjectWireIterator
	{
	}
	internal interface InfoObjectWireIteratorEx3Operations : InfoObjectWireIteratorOperations
	{
		int getNextBatchEx3(int _ob_a0, InfoWireObjects3Holder _ob_ah1, BusinessObjects.ThirdParty.OMG.CORBA.BooleanHolder _ob_ah2);
	}
	internal interface InfoCollectionListener : InfoCollectionListenerOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	/// <summary>
	/// Callback passed to register_query; push delivers an int and an array of wire objects to it.
	/// </summary>
	internal interface InfoCollectionListenerOperations
	{
		void push(int _ob_a0, info_wire_ob[] _ob_a1);
		void free();
	}
}
