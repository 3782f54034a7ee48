/*
 * Client-side proxy for the OcaEvent interface, exposing its two read-only attributes. Each getter
 * loops until it gets a result. When the target is remote, it sends a request named after the
 * attribute and decodes the reply. When the target is in the same process, it obtains the servant
 * through _servant_preinvoke and calls it directly. A remarshal request or a missing servant
 * starts the loop again, and an application exception becomes UNKNOWN. _ob_opsClass names the
 * operations interface that the local path casts the servant to.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	using System;	
	using System.Runtime.InteropServices;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;

	[ComVisible(false),System.CLSCompliant(false)]
	internal class _OCAEventStub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, OcaEvent
	{
		#region Repository ID Info
        /// <summary>
        /// The single repository id that _ids reports for this proxy.
        /// </summary>
        private static readonly string[] _ob_ids_ = new string[] { "IDL:img.galteto.com/OCA/OCAEvent:3.2" };
		public override string[] _ids()
		{
			return _ob_ids_;
		}
		#endregion		
				
		#region Attribute getters / setters		
				/// <summary>
				/// Returns the value of the timecode attribute;
		        /// 
		        /// </summary>
		public virtual int timecode()
		{
			// The loop exists only for retries. Every successful path returns from inside it, and
			// continue re-runs the whole call.
			while (true)
			{
				if (!_is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						// The attribute read goes out as the operation "_get_timecode", and true
						// asks for a reply.
						_output = _request("_get_timecode", true);
						
						
						_input = _invoke(_output);
						
						int __result;
						__result = _input.read_long();
						return __result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						// A RemarshalException means the request must be sent again, so the loop
						// restarts with a new request.
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax)
					{
						string _id = _ax.Id;
						// No user exceptions are expected here, so any application exception is
						// rethrown as UNKNOWN carrying its repository id.
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						// This runs on return, on exception and on continue, so each attempt's
						// reply is released before the next one.
						_releaseReply(_input);
					}
				}
				else
				{
					// The local path passes the plain attribute name, unlike the remote "_get_"
					// form, together with the operations type the servant must implement.
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("timecode", _ob_opsClass);
					// A null ServantObject sends control back to the top of the loop, where
					// _is_local() is checked again.
					if (_so == null)
						continue;
					BusinessObjects.Enterprise.OcaFramework.Oca.OcaEventOperations _self = (BusinessObjects.Enterprise.OcaFramework.Oca.OcaEventOperations)_so.servant;
					try
					{
						return _self.timecode();
					}
					finally
					{
						// Each successful preinvoke is paired with a postinvoke, even when the
						// servant throws.
						_servant_postinvoke(_so);
					}
				}
			}
		}
				
		/// <summary>
		/// Returns the value of the parent attribute;
        /// 
        /// </summary>
		public virtual BusinessObjects.Enterprise.OcaFramework.Oca.OcaEvent parent()
		{
			while (true)
			{
				if (!_is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						// The request mirrors timecode(), but the reply is decoded as an object
						// reference by OcaEventHelper.read.
						_output = _request("_get_parent", true);
						
						
						_input = _invoke(_output);
						
						BusinessObjects.Enterprise.OcaFramework.Oca.OcaEvent __result;
						__result = BusinessObjects.Enterprise.OcaFramework.Oca.OcaEventHelper.read(_input);
						return __result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax)
					{
						string _id = _ax.Id;
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_input);
					}
				}
				else
				{
					// The local call follows the same preinvoke, cast and postinvoke sequence as
					// timecode().
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("parent", _ob_opsClass);
					if (_so == null)
						continue;
					BusinessObjects.Enterprise.OcaFramework.Oca.OcaEventOperations _self = (BusinessObjects.Enterprise.OcaFramework.Oca.OcaEventOperations)_so.servant;
					try
					{
						return _self.parent();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
			}
		}
			#endregion

        /// <summary>Defines the type of the Events class.</summary>
		public static readonly System.Type _ob_opsClass = typeof(BusinessObjects.Enterprise.OcaFramework.Oca.OcaEventOperations);
	}
}
