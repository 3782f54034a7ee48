/*
 * Server-side skeleton for a servant that serves both ReplyPriorityPolicy and the base CORBA
 * Policy interface, with four abstract members left to a subclass. _invoke finds the operation
 * name by binary search over a sorted table, and the resulting index selects one private handler.
 * Each handler calls the matching abstract member, then creates a reply from the response handler
 * and writes any result into it. _all_interfaces reports both repository IDs.
 */
namespace BusinessObjects.ThirdParty.OMG.Messaging
{
	internal abstract class ReplyPriorityPolicyPOA:BusinessObjects.ThirdParty.OMG.PortableServer.Servant, BusinessObjects.ThirdParty.OMG.CORBA.portable.InvokeHandler, ReplyPriorityPolicyOperations, BusinessObjects.ThirdParty.OMG.CORBA.PolicyOperations
	{
		public abstract int policy_type();
		public abstract BusinessObjects.ThirdParty.OMG.CORBA.Policy copy();
		public abstract void  destroy();
		public abstract PriorityRange priority_range();

		public virtual ReplyPriorityPolicy _this()
		{
			// The reference from _this_object is narrowed so callers receive the typed
			// ReplyPriorityPolicy interface.
			return ReplyPriorityPolicyHelper.narrow(_this_object());
		}
		
		public virtual ReplyPriorityPolicy _this(BusinessObjects.ThirdParty.OMG.CORBA.ORB orb)
		{
			return ReplyPriorityPolicyHelper.narrow(_this_object(orb));
		}
		
		/// <summary> Delegated Methods</summary>
		
		public override string[] _all_interfaces(BusinessObjects.ThirdParty.OMG.PortableServer.POA poa, byte[] objectId)
        {
			// Both IDs are returned whatever poa and objectId are; the array is the shared static
			// field, not a copy.
			return _ob_ids_;
		}
		
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _invoke(string opName, BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed, BusinessObjects.ThirdParty.OMG.CORBA.portable.ResponseHandler handler)
		{
			
			// The table must stay in CompareTo order because the search halves the range on it,
			// and each position must equal a case label below. Adding an operation means
			// re-sorting the table and renumbering the cases together.
			string[] ops = new string[]{"_get_policy_type", "_get_priority_range", "copy", "destroy"};
			
			int begin = 0;
			int end = ops.Length;
			int opsIndex = - 1;
			
			while (begin < end)
			{
				
				// Example for "destroy": begin 0, end 4, mid 2 gives "copy", which compares below
				// "destroy", so begin becomes 3. The next mid is 3, which matches, so opsIndex is
				// 3.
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
					result = _OB_att_get_policy_type(in_Renamed, handler);
					break;
				}
				
				case 1:  {
					result = _OB_att_get_priority_range(in_Renamed, handler);
					break;
				}
				
				case 2:  {
					result = _OB_op_copy(in_Renamed, handler);
					break;
				}
				
				case 3:  {
					result = _OB_op_destroy(in_Renamed, handler);
					break;
				}
				
				// Any name not found, including the -1 left by a failed search, raises
				// BAD_OPERATION before a reply is created.
				default: 
					throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
				
			}
			return result;
		}
		
		private BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _OB_att_get_policy_type(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream @in, BusinessObjects.ThirdParty.OMG.CORBA.portable.ResponseHandler handler)
		{
			int result = policy_type();
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = handler.createReply();
			// The int is written through PolicyTypeHelper, the marshaller for the PolicyType
			// alias, rather than as a bare integer.
			BusinessObjects.ThirdParty.OMG.CORBA.PolicyTypeHelper.write(out_Renamed, result);
			return out_Renamed;
		}
		// _get_policy_type
		
		private BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _OB_att_get_priority_range(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream @in, BusinessObjects.ThirdParty.OMG.CORBA.portable.ResponseHandler handler)
		{
			PriorityRange result = priority_range();
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = handler.createReply();
			PriorityRangeHelper.write(out_Renamed, result);
			return out_Renamed;
		}
		// _get_priority_range
		
		private BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _OB_op_copy(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream @in, BusinessObjects.ThirdParty.OMG.CORBA.portable.ResponseHandler handler)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = null;
			// copy runs before the reply is created, so an exception from copy leaves the handler
			// before any reply stream exists.
			BusinessObjects.ThirdParty.OMG.CORBA.Policy _OB_result = copy();
			out_Renamed = handler.createReply();
			BusinessObjects.ThirdParty.OMG.CORBA.PolicyHelper.write(out_Renamed, _OB_result);
			return out_Renamed;
		}
		
		private BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _OB_op_destroy(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream @in, BusinessObjects.ThirdParty.OMG.CORBA.portable.ResponseHandler handler)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = null;
			// destroy returns nothing, so the reply created afterwards has nothing written into it
			// here.
			destroy();
			out_Renamed = handler.createReply();
			return out_Renamed;
		}
		// _OB_op_destroy
		
		// This object's IDs
		internal static readonly string[] _ob_ids_ = new string[]{"IDL:omg.org/Messaging/ReplyPriorityPolicy:1.0", "IDL:omg.org/CORBA/Policy:1.0"};
	} // abstract class ReplyPriorityPolicyPOA
}
