namespace BusinessObjects.Enterprise.Infostore.Internal
{
	using IHelperFactory = BusinessObjects.Enterprise.OcaFramework.IHelperFactory;
	using Object = BusinessObjects.ThirdParty.OMG.CORBA.Object;
	using IStubHelper = BusinessObjects.Enterprise.OcaFramework.IStubHelper;
	using AbstractStubHelper = BusinessObjects.Enterprise.OcaFramework.AbstractStubHelper;
	using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;

	/// <summary>
	/// InfoStoreHelperFactory is responsible for creating the RootStubHelper that all
	/// OCA object are created with.
	/// </summary>
	internal class InfoStoreHelperFactory : IHelperFactory
	{
		/// <summary>InfoStoreHelperFactory constructors are empty.</summary>
		public InfoStoreHelperFactory() : base()
		{
		}

		/// <summary>
		/// Creates a RootStubHelper needed by OCA objects in order to handle
		/// query, commit requests, etc.
		/// </summary>
		public IStubHelper makeHelper()
		{
			// Each call returns a new helper instance.
			return new StubHelper();
		}

		/// <summary>
		/// narrow and release are paired. release casts to InfoStoreEx3Operations, so it accepts
		/// only objects that narrow produced.
		/// </summary>
		private class StubHelper : AbstractStubHelper
		{
			public override object narrow(Object obj)
			{
                // The narrowed stub is returned as a plain object.
                object stub = InfoStoreEx3Helper.narrow(obj);
				return (stub);
			}

			public override void release(object obj)
			{
                ((InfoStoreEx3Operations) obj).free();
			}
		}
	}
}
