/*
 * An abstract CORBA servant skeleton for ReplyStartTimePolicy: a subclass supplies the four
 * abstract methods, and the ORB calls _invoke with an operation name. _invoke finds that name by
 * binary search in a sorted name array and hands the request to a private helper. Each helper
 * calls the subclass implementation, asks the ResponseHandler for a reply stream and writes any
 * result into it with the matching Helper class. _all_interfaces reports the repository ids this
 * servant answers to, and _this narrows the servant's object reference to the typed interface.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.PortableServer;

namespace BusinessObjects.ThirdParty.OMG.Messaging
{
    // Referenced classes of package BusinessObjects.ThirdParty.OMG.Messaging:
    // ReplyStartTimePolicyOperations

    #region ReplyStartTimePolicyPOA Class
    /// <summary>
    /// The following IDL item was translated to C# class BusinessObjects.ThirdParty.OMG.Messaging.ReplyStartTimePolicyPOA
    /// <br/>Derived from IDL:omg.org/Messaging/ReplyStartTimePolicy:1.0
    /// </summary>
    internal abstract class ReplyStartTimePolicyPOA : 
        Servant,
        InvokeHandler,
        ReplyStartTimePolicyOperations,
        PolicyOperations
    {
        /// <summary>
        /// These four are what a subclass implements; policy_type and start_time are reached
        /// through the "_get_" attribute names in _invoke.
        /// </summary>
        public abstract int policy_type();
        public abstract Policy copy();
        public abstract void destroy();
        public abstract ThirdParty.OMG.TimeBase.UtcT start_time();

        /// <summary>
        /// Narrows the reference from _this_object to the typed ReplyStartTimePolicy interface; the
        /// overload below does the same through a given ORB.
        /// </summary>
        public virtual ReplyStartTimePolicy _this()
        {
            return ReplyStartTimePolicyHelper.narrow(_this_object());
        }

        public virtual ReplyStartTimePolicy _this(ORB orb)
        {
            return ReplyStartTimePolicyHelper.narrow(_this_object(orb));
        }

        /// <summary>
        /// The poa and objectId arguments are ignored, so every object of this servant reports the
        /// same id list.
        /// </summary>
        public override String [] _all_interfaces(POA poa, byte [] objectId)
        {
            return _ob_ids_;
        }

        public virtual OutputStream _invoke(string opName, InputStream in_Renamed, ResponseHandler handler)
        {
            // The binary search below depends on this array staying sorted in the order
            // string.CompareTo gives; its indexes must match the switch cases.
            string[] mArray = new string[] {
                "_get_policy_type", 
                "_get_start_time", 
                "copy", 
                "destroy"};

            System.Int32 left = 0;
            System.Int32 right = mArray.Length;
            // Stays -1 when no name matches, which no switch case handles.
            System.Int32 mIndex = -1;

            do
            {
                // Addition binds tighter than the shift, so this is (left + right) / 2; for
                // "destroy", the first probe is 2 ("copy" < "destroy", so left becomes 3), and the
                // next probe is 3, a match.
                System.Int32 m = left + right >> 1;
                System.Int32 res = mArray[m].CompareTo(opName);

                if (res == 0)
                {
                    mIndex = m;
                    break;
                }
                else if (res > 0)
                {
                    // The probed name sorts after opName, so the search continues in the lower
                    // half, excluding m.
                    right = m;
                }
                else
                {
                    left = m + 1;
                }
            }
            while (left < right);

            switch (mIndex)
            {
                case 0:  // _get_policy_type
                    {
                        return this._OB_att_get_policy_type(in_Renamed, handler);
                    }

                case 1:  // _get_start_time
                    {
                        return this._OB_att_get_start_time(in_Renamed, handler);
                    }

                case 2:  // copy
                    {
                        return this._OB_op_copy(in_Renamed, handler);
                    }

                case 3:  // destroy
                    {
                        return this._OB_op_destroy(in_Renamed, handler);
                    }
            }

            // Reached for any operation name not in the array.
            throw new BAD_OPERATION();
        }

        // helper methods
        // attributes and operations

        // IDL:omg.org/Messaging/ReplyStartTimePolicy/_get_policy_type:1.0
        private OutputStream _OB_att_get_policy_type(InputStream in_Renamed, ResponseHandler handler)
        {
            // get the value from the lobject implementation
            int _ob_r = policy_type();

            // create reply
            OutputStream _ob_os = handler.createReply();

            // write the result
            PolicyTypeHelper.write(_ob_os, _ob_r);
            // The returned stream carries the marshalled policy type back to the caller through
            // the ORB.
            return _ob_os;
        }

        // IDL:omg.org/Messaging/ReplyStartTimePolicy/_get_start_time:1.0
        private OutputStream _OB_att_get_start_time(InputStream in_Renamed, ResponseHandler handler)
        {
            // get the value from the lobject implementation
            ThirdParty.OMG.TimeBase.UtcT _ob_r = start_time();

            // create reply
            OutputStream _ob_os = handler.createReply();

            // write the result
            ThirdParty.OMG.TimeBase.UtcTHelper.write(_ob_os, _ob_r);
            return _ob_os;
        }

        #region Java Comment
        // IDL:omg.org/Messaging/ReplyStartTimePolicy/copy:1.0
        #endregion
        private OutputStream _OB_op_copy(InputStream in_Renamed, ResponseHandler handler)
        {
            // If copy() throws, no reply is created, and the exception leaves this method.
            OutputStream _ob_os = null;
            // call the method implementation
            Policy _ob_r = copy();

            // create a reply
            _ob_os = handler.createReply();
            // write the results
            PolicyHelper.write(_ob_os, _ob_r);

            return _ob_os;
        }

        #region Java Comment
        // IDL:omg.org/Messaging/ReplyStartTimePolicy/destroy:1.0
        #endregion
        private OutputStream _OB_op_destroy(InputStream in_Renamed, ResponseHandler handler)
        {
            OutputStream _ob_os = null;
            // call the method implementation
            destroy();

            // create a reply
            _ob_os = handler.createReply();
            // destroy returns nothing, so the reply stream carries no body.
            return _ob_os;
        }

        // Data members

        #region Java Comment
        //  ids for which this servant supports 
        #endregion
        internal static readonly string[] _ob_ids_ = {
            "IDL:omg.org/Messaging/ReplyStartTimePolicy:1.0",
            "IDL:omg.org/CORBA/Policy:1.0"			
		};

        /// <summary>
        /// Protected, so only subclasses that implement the abstract operations can be constructed.
        /// </summary>
        protected ReplyStartTimePolicyPOA() : base()
        {
            // none 
        }
    } // class ReplyStartTimePolicyPOA
    #endregion
}
