/*
 * Server-side base for BlockingDocumentConnectionRepository objects. _invoke matches the incoming
 * operation name to free or getBlockingDocumentConnection and calls the matching private handler.
 * That handler unmarshals the arguments, calls the abstract method a subclass implements, then
 * writes the reply. getBlockingDocumentConnection hands back a connection through a
 * BlockingDocumentConnectionHolder out parameter, whose value is marshalled into the reply.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21 {
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	using BusinessObjects.ThirdParty.OMG.PortableServer;
	
	
	abstract class BlockingDocumentConnectionRepositoryPOA : BusinessObjects.ThirdParty.OMG.PortableServer.Servant, InvokeHandler, BlockingDocumentConnectionRepositoryOperations
	{
		public abstract void  free();
		public abstract void  getBlockingDocumentConnection(System.String param1, byte[] param2, BlockingDocumentConnectionHolder param3);
		
		public virtual BlockingDocumentConnectionRepository _this()
		{
			return BlockingDocumentConnectionRepositoryHelper.narrow(_this_object());
		}
		
		public virtual BlockingDocumentConnectionRepository _this(ORB orb)
		{
			return BlockingDocumentConnectionRepositoryHelper.narrow(_this_object(orb));
		}
		
		public override System.String[] _all_interfaces(POA poa, byte[] objectId)
		{
			return _ob_ids_;
		}
		internal static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:OCA/OCAras21/BlockingDocumentConnectionRepository:1.0"};
		
		public virtual OutputStream _invoke(System.String opName, InputStream in_Renamed, ResponseHandler handler)
		{
			int left;
			int right;
			
			// Ordinal order must be kept ("free" sorts before "getBlockingDocumentConnection"
			// because 'f' < 'g'), since the binary search below depends on it and each index is a
			// case in the switch.
			System.String[] Methods = new System.String[]{"free", "getBlockingDocumentConnection"};
			left = 0;
			right = Methods.Length;
			int m = - 1;
			while (left < right)
			{
				int middle = (left + right) / 2;
				int res = System.String.CompareOrdinal(Methods[middle], opName);
				if (res == 0)
				{
					m = middle;
					break;
				}
				else if (res > 0)
					right = middle;
				else
					left = middle + 1;
			}
			
			switch (m)
			{
				case 0: 
					return _OB_op_free(in_Renamed, handler);
				
				case 1: 
					return _OB_op_getBlockingDocumentConnection(in_Renamed, handler);
				
				default: 
					throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
				
			}
		}
		// _invoke
		
		// helper methods
		private OutputStream _OB_op_free(InputStream in_Renamed, ResponseHandler handler)
		{
			OutputStream out_Renamed = null;
			free();
			out_Renamed = handler.createReply();
			return out_Renamed;
		}
		
		private OutputStream _OB_op_getBlockingDocumentConnection(InputStream in_Renamed, ResponseHandler handler)
		{
			OutputStream out_Renamed = null;
			try
			{
				System.String aClientUUIDStr;
				byte[] anInCookie;
				// Starts empty. The subclass sets value_Renamed, and whatever the holder contains
				// when the call returns, null included, is written to the reply.
				BlockingDocumentConnectionHolder anOutConn = new BlockingDocumentConnectionHolder();
				aClientUUIDStr = WireObjectStrHelper.read(in_Renamed);
				anInCookie = SeqOctetHelper.read(in_Renamed);
				getBlockingDocumentConnection(aClientUUIDStr, anInCookie, anOutConn);
				out_Renamed = handler.createReply();
				BlockingDocumentConnectionHelper.write(out_Renamed, anOutConn.value_Renamed);
			}
			catch (oca_abuse ex)
			{
				// An oca_abuse from the servant becomes a user-exception reply, which the stub
				// maps back to oca_abuse by its repository id.
				out_Renamed = handler.createExceptionReply();
				oca_abuseHelper.write(out_Renamed, ex);
			}
			return out_Renamed;
		}
	}
}
