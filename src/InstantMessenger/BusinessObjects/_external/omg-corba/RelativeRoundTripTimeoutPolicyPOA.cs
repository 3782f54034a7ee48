/*
 * Server-side skeleton for a CORBA object with one read-only attribute, relative_expiry, which a
 * subclass must supply. The object adapter calls _invoke with the requested operation name.
 * _invoke looks that name up in a sorted table, and the matching handler calls the abstract getter
 * and marshals the value into a reply stream obtained from the response handler. _this turns the
 * servant's object reference into the typed interface, and _all_interfaces reports the single
 * repository ID this servant answers to.
 */
namespace BusinessObjects.ThirdParty.OMG.Messaging
{
	internal abstract class RelativeRoundTripTimeoutPolicyPOA:BusinessObjects.ThirdParty.OMG.PortableServer.Servant, BusinessObjects.ThirdParty.OMG.CORBA.portable.InvokeHandler, RelativeRoundTripTimeoutPolicyOperations
	{
		public abstract long relative_expiry();

		public virtual RelativeRoundTripTimeoutPolicy _this()
		{
			// The reference from _this_object is passed through the helper's narrow, so callers
			// get the typed interface rather than a plain object reference.
			return RelativeRoundTripTimeoutPolicyHelper.narrow(_this_object());
		}
		
		public virtual RelativeRoundTripTimeoutPolicy _this(BusinessObjects.ThirdParty.OMG.CORBA.ORB orb)
		{
			return RelativeRoundTripTimeoutPolicyHelper.narrow(_this_object(orb));
		}
		
		/// <summary> Delegated Methods</summary>
		
		public override string[] _all_interfaces(BusinessObjects.ThirdParty.OMG.PortableServer.POA poa, byte[] objectId)
		{
			// Returns the shared static array itself, so a caller that modifies it changes the ID
			// list for every instance; poa and objectId are ignored.
			return _ob_ids_;
		}
		
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _invoke(string opName, BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed, BusinessObjects.ThirdParty.OMG.CORBA.portable.ResponseHandler handler)
		{
			
			// The search below relies on this table being in CompareTo order, and each index must
			// match a case label in the switch.
			string[] ops = new string[]{"_get_relative_expiry"};
			
			int begin = 0;
			int end = ops.Length;
			int opsIndex = - 1;
			
			// With one entry the loop runs at most once: begin 0, end 1, mid 0. A match sets
			// opsIndex to 0; anything else moves begin or end past mid, so the loop exits with
			// opsIndex still -1.
			while (begin < end)
			{
				
				int mid = (begin + end) / 2;
				int compareResult = ops[mid].CompareTo(opName);
				if (compareResult == 0)
				{
					opsIndex = mid;
					break;
				}
				if (compareResult > 0)
				{
					end = mid;
				}
				else
				{
					begin = mid + 1;
				}
			}
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream result;
			switch (opsIndex)
			{
				
				case 0:  {
					result = _OB_att_get_relative_expiry(in_Renamed, handler);
					break;
				}
				
				// Reached for any name not in the table, including the -1 left by a failed search;
				// no reply stream is created.
				default: 
					throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
				
			}
			return result;
		}

        private BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _OB_att_get_relative_expiry(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream @in, BusinessObjects.ThirdParty.OMG.CORBA.portable.ResponseHandler handler)
		{
			// The request stream is not read because the getter takes no arguments; the value is
			// written with the TimeT helper.
			long result = relative_expiry();
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = handler.createReply();
			BusinessObjects.ThirdParty.OMG.TimeBase.TimeTHelper.write(out_Renamed, result);
			return out_Renamed;
		}
		// _get_relative_expiry
		
		// This object's IDs
		internal static readonly string[] _ob_ids_ = new string[]{"IDL:omg.org/Messaging/RelativeRoundTripTimeoutPolicy:1.0"};
	} // abstract class RelativeRoundTripTimeoutPolicyPOA
}
