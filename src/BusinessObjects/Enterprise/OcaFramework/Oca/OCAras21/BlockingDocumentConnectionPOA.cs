/*
 * Server-side base for BlockingDocumentConnection objects. The object adapter hands each incoming
 * request to _invoke, which finds the operation name and routes it to a private handler. That
 * handler unmarshals the arguments, calls the abstract free or post that a subclass supplies, and
 * marshals the reply. The servant reports only the repository id in _ob_ids_, and _this narrows
 * the activated object back to the typed interface.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21 {
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	using BusinessObjects.ThirdParty.OMG.PortableServer;
	
	
	abstract class BlockingDocumentConnectionPOA : BusinessObjects.ThirdParty.OMG.PortableServer.Servant, InvokeHandler, BlockingDocumentConnectionOperations
	{
		public abstract void  free();
		public abstract void  post(System.String param1, System.String param2, byte[] param3, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder param4, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder param5, SeqOctetHolder param6);
		
		public virtual BlockingDocumentConnection _this()
		{
			return BlockingDocumentConnectionHelper.narrow(_this_object());
		}
		
		public virtual BlockingDocumentConnection _this(ORB orb)
		{
			return BlockingDocumentConnectionHelper.narrow(_this_object(orb));
		}
		
		public override System.String[] _all_interfaces(POA poa, byte[] objectId)
		{
			return _ob_ids_;
		}
		internal static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:OCA/OCAras21/BlockingDocumentConnection:1.0"};
		
		public virtual OutputStream _invoke(System.String opName, InputStream in_Renamed, ResponseHandler handler)
		{
			int left;
			int right;
			
			// Must stay in ordinal sort order, because the loop below binary-searches it and the
			// switch maps each index to a handler. For "post", middle 1 matches at once and m
			// becomes 1. For "free", "post" compares greater, so right becomes 1, and then middle
			// 0 matches.
			System.String[] Methods = new System.String[]{"free", "post"};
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
			
			// m stays -1 when no name matched. For example, "zzz" moves left to 2 and ends the
			// loop, so the default case raises BAD_OPERATION.
			switch (m)
			{
				case 0: 
					return _OB_op_free(in_Renamed, handler);
				
				case 1: 
					return _OB_op_post(in_Renamed, handler);
				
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
		
		private OutputStream _OB_op_post(InputStream in_Renamed, ResponseHandler handler)
		{
			OutputStream out_Renamed = null;
			try
			{
				System.String aClientUUIDStr;
				System.String aDestCookie;
				byte[] aContents;
				BusinessObjects.ThirdParty.OMG.CORBA.StringHolder aClientUUIDStrOut = new BusinessObjects.ThirdParty.OMG.CORBA.StringHolder();
				BusinessObjects.ThirdParty.OMG.CORBA.StringHolder aDestCookieOut = new BusinessObjects.ThirdParty.OMG.CORBA.StringHolder();
				SeqOctetHolder aContentsOut = new SeqOctetHolder();
				// Arguments are read in the order and encodings the stub writes them: a narrow
				// string, then a wide string, then an octet sequence.
				aClientUUIDStr = WireObjectStrHelper.read(in_Renamed);
				aDestCookie = in_Renamed.read_wstring();
				aContents = SeqOctetHelper.read(in_Renamed);
				post(aClientUUIDStr, aDestCookie, aContents, aClientUUIDStrOut, aDestCookieOut, aContentsOut);
				out_Renamed = handler.createReply();
				WireObjectStrHelper.write(out_Renamed, aClientUUIDStrOut.value_Renamed);
				out_Renamed.write_wstring(aDestCookieOut.value_Renamed);
				SeqOctetHelper.write(out_Renamed, aContentsOut.value_Renamed);
			}
			catch (oca_abuse ex)
			{
				// Only oca_abuse is turned into a user-exception reply carrying the marshalled
				// exception; any other exception leaves this method.
				out_Renamed = handler.createExceptionReply();
				oca_abuseHelper.write(out_Renamed, ex);
			}
			return out_Renamed;
		}
	}
}
