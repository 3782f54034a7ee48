/*
 * Client-side CORBA proxies for two operation sets, a request sender and a reply listener,
 * together with the user exceptions a request or information call can raise and the helpers that
 * marshal them. Each proxy method runs a retry loop. If the target is remote, it writes the
 * arguments into a request stream in parameter order, invokes it, and maps any application
 * exception. If the target is local, it calls the servant directly between preinvoke and
 * postinvoke. DoRequest also passes a DTSReplyListener to the receiver. Each exception helper
 * writes and reads the same field order and caches its TypeCode after the first use.
 */
using System;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Dts
{
	/// <summary> The DTSReplyListener interface.
	/// </summary>
	public interface DTSReplyListener:DTSReplyListenerOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	/// <summary>
	/// Operation set shared by the stub and any colocated servant; the local path casts the servant
	/// to this type, so a servant has to implement it.
	/// </summary>
	public interface DTSReplyListenerOperations
	{
		/// <summary> connectionTerminated opertation
		/// </summary>
		void  connectionTerminated(abort_reason _ob_a0);
		
		/// <summary> free operation
		/// </summary>
		void  free();
		
		/// <summary> Reply operation
		/// </summary>
		void  Reply(int _ob_a0, property[] _ob_a1);
	}
	
	/// <summary>   DTSReplyListener stub
	/// </summary>
	class _DTSReplyListenerStub:BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, DTSReplyListener
	{
		/// <summary>
		/// Returns the repository ids this proxy claims; the ORB consults them for type checks on
		/// the reference.
		/// </summary>
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		private static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:img.galteto.com/OCA/OCAsa/DTSReplyListener:2.0"};
		/// <summary>
		/// Handed to _servant_preinvoke so a colocated servant is looked up for this operations
		/// type before the cast below.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(DTSReplyListenerOperations);
		
		/// <summary>Constructor *</summary>
		public _DTSReplyListenerStub()
		{
		}
		
		/// <summary> connectionTerminated operation.</summary>
		public virtual void  connectionTerminated(abort_reason _ob_a0)
		{
			// The loop only serves retries: a RemarshalException or a null servant restarts the
			// call from the top, and every other path returns, breaks or throws.
			while (true)
			{
				// The remote path marshals the argument and sends a request; the local path calls
				// the servant in-process with no marshalling.
				if (!_is_local())
				{
					// Both streams start as null so the finally block can pass _input to
					// _releaseReply even when _request or _invoke throws first.
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						// get OutputStream
						_output = _request("connectionTerminated", true);
						// The single argument is written by its type helper; the receiver reads
						// arguments in this same order.
						abort_reason_TYPEHelper.write(_output, _ob_a0);
						// invoke
						_input = _invoke(_output);
						// No result to read; returning still runs the finally block, which
						// releases the reply stream.
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						// The ORB asks for the request to be rebuilt and resent; the finally block
						// has already released the old reply, and the next pass builds a fresh
						// one.
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						// This operation declares no user exceptions, so any exception id becomes
						// CORBA UNKNOWN whose message is "Unexpected User Exception: " followed by
						// that id.
						System.String _ob_userExName = _ex.Id;
						// The exception body is kept in _input so the finally block releases it
						// like a normal reply.
						_input = _ex.InputStream;
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_userExName);
					}
					finally
					{
						// Runs on return, retry and throw alike; _input is still null if no reply
						// was produced.
						_releaseReply(_input);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("connectionTerminated", _ob_opsClass);
					// A null servant restarts the loop, where _is_local is asked again, so the
					// call may take the remote path next time.
					if (_so == null)
						continue;
					DTSReplyListenerOperations _self = (DTSReplyListenerOperations) _so.servant;
					try
					{
						_self.connectionTerminated(_ob_a0);
					}
					finally
					{
						// Paired with every successful preinvoke, even when the servant throws.
						_servant_postinvoke(_so);
					}
				}
				// The local call is done; leave the retry loop.
				break;
			}
			return ;
		}
		
		/// <summary> free operation.</summary>
		public virtual void  free()
		{
			// Same retry and dispatch pattern as connectionTerminated, except that the request
			// carries no arguments.
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						// get OutputStream
						_output = _request("free", true);
						// invoke
						_input = _invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _ob_userExName = _ex.Id;
						_input = _ex.InputStream;
						// No user exceptions are declared for free either, so every exception id
						// is reported as UNKNOWN.
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_userExName);
					}
					finally
					{
						_releaseReply(_input);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("free", _ob_opsClass);
					if (_so == null)
						continue;
					DTSReplyListenerOperations _self = (DTSReplyListenerOperations) _so.servant;
					try
					{
						_self.free();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
				break;
			}
			return ;
		}
		
		/// <summary> Reply operation.</summary>
		public virtual void  Reply(int _ob_a0, property[] _ob_a1)
		{
            // Prints to the console on every call before a path is chosen, so both remote and
            // local calls print it.
            System.Console.Out.WriteLine("in reply");
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						// get OutputStream
						_output = _request("Reply", true);
						// The request id goes first and the property sequence second, matching the
						// parameter order of Reply.
						RequestIdHelper.write(_output, _ob_a0);
						SeqPropertyHelper.write(_output, _ob_a1);
						// invoke
						_input = _invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _ob_userExName = _ex.Id;
						_input = _ex.InputStream;
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_userExName);
					}
					finally
					{
						_releaseReply(_input);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("Reply", _ob_opsClass);
					if (_so == null)
						continue;
					DTSReplyListenerOperations _self = (DTSReplyListenerOperations) _so.servant;
					try
					{
						_self.Reply(_ob_a0, _ob_a1);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
				break;
			}
			return ;
		}
	}
	
	/// <summary> The DTSRequest interface.
	/// </summary>
	public interface DTSRequest:DTSRequestOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	/// <summary>
	/// Operation set for the request side; DoRequest takes a listener reference through which the
	/// receiver can answer.
	/// </summary>
	public interface DTSRequestOperations
	{
		/// <summary> DoRequest operation
		/// </summary>
		void  DoRequest(int _ob_a0, property[] _ob_a1, DTSReplyListener _ob_a2);
		
		/// <summary> free operation
		/// </summary>
		void  free();
	}
	
	/// <summary>   DTSRequest stub
	/// </summary>
	class _DTSRequestStub:BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, DTSRequest
	{
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		/// <summary>
		/// The one id returned by _ids for this proxy.
		/// </summary>
		private static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:img.galteto.com/OCA/OCAsa/DTSRequest:2.0"};
		public static readonly System.Type _ob_opsClass = typeof(DTSRequestOperations);
		
		/// <summary>Constructor *</summary>
		public _DTSRequestStub()
		{
		}
		
		/// <summary> DoRequest operation.</summary>
		public virtual void  DoRequest(int _ob_a0, property[] _ob_a1, DTSReplyListener _ob_a2)
		{
			// Same retry loop as the listener stub: only remarshal or a missing local servant
			// repeats the call.
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						// get OutputStream
						_output = _request("DoRequest", true);
						// Arguments are written in declaration order: request id, then properties,
						// then the listener written by its own helper.
						RequestIdHelper.write(_output, _ob_a0);
						SeqPropertyHelper.write(_output, _ob_a1);
						DTSReplyListenerHelper.write(_output, _ob_a2);
						// invoke
						_input = _invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _ob_userExName = _ex.Id;
						_input = _ex.InputStream;
						// DoRequest declares only dts_request_abuse: a matching id selects a typed
						// rethrow read from the reply body, and any other id becomes UNKNOWN.
						if (_ob_userExName.Equals(DTSRequestPackage.dts_request_abuseHelper.id()))
						{
							// The helper's read expects the id string again at the head of the
							// stream and throws MARSHAL if it differs.
							throw DTSRequestPackage.dts_request_abuseHelper.read(_input);
						}
						else
						{
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_userExName);
						}
					}
					finally
					{
						_releaseReply(_input);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("DoRequest", _ob_opsClass);
					if (_so == null)
						continue;
					DTSRequestOperations _self = (DTSRequestOperations) _so.servant;
					try
					{
						_self.DoRequest(_ob_a0, _ob_a1, _ob_a2);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
				break;
			}
			return ;
		}
		
		/// <summary> free operation.</summary>
		public virtual void  free()
		{
			// Argument-free release call using the same remote or local dispatch as DoRequest.
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						// get OutputStream
						_output = _request("free", true);
						// invoke
						_input = _invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _ob_userExName = _ex.Id;
						_input = _ex.InputStream;
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_userExName);
					}
					finally
					{
						_releaseReply(_input);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("free", _ob_opsClass);
					if (_so == null)
						continue;
					DTSRequestOperations _self = (DTSRequestOperations) _so.servant;
					try
					{
						_self.free();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
				break;
			}
			return ;
		}
	}
}
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Dts.DTSInformationPackage
{
	using severity_TYPEHelper = BusinessObjects.Enterprise.OcaFramework.Oca.severity_TYPEHelper;
	/// <summary> The dts_information_abuse class.
	/// </summary>
	class dts_information_abuse : BusinessObjects.ThirdParty.OMG.CORBA.UserException
	{
		/// <summary>
		/// Marshalled by err_numHelper as the first field after the id string.
		/// </summary>
		public short errNum;
		/// <summary> severity field access</summary>
		public severity severity;
		/// <summary> string field access</summary>
		public System.String reason;
		
		// constructors
		public dts_information_abuse():base(dts_information_abuseHelper.id())
		{
		} // ctor
		
		/// <summary>
		/// The extra text only extends the base message, as id + " " + text; it is not among the
		/// fields write puts on the wire.
		/// </summary>
		public dts_information_abuse(System.String _reason, short errNum, severity severity, System.String reason):base(dts_information_abuseHelper.id() + " " + _reason)
		{
			this.errNum = errNum;
			this.severity = severity;
			this.reason = reason;
		} // ctor
		
		/// <summary>
		/// The base message is just the id; the three fields are the ones marshalled.
		/// </summary>
		public dts_information_abuse(short errNum, severity severity, System.String reason):base(dts_information_abuseHelper.id())
		{
			this.errNum = errNum;
			this.severity = severity;
			this.reason = reason;
		} // ctor
	} // class DTSInformationPackage.dts_information_abuse
	
	/// <summary>   dts_information_abuseHelper
	/// </summary>
	class dts_information_abuseHelper
	{
		// exception TypeCode
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		/// <summary>
		/// Accepts an Any only if its TypeCode is equivalent to type(); otherwise it throws
		/// BAD_OPERATION before any stream is read.
		/// </summary>
		public static dts_information_abuse extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		} // extract
		/// <summary>
		/// Written first by write, checked first by read, and matched against by extract through
		/// type().
		/// </summary>
		public static System.String id()
		{
			return "IDL:img.dalvetiasoftware.com/OCA/OCAsa/DTSInformation/dts_information_abuse:1.0";
		} // id
		
		/// <summary>
		/// Marshals val into a scratch output stream, then loads the Any from that stream tagged
		/// with type().
		/// </summary>
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, dts_information_abuse val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		} // insert
		
		/// <summary>
		/// The stream has to start with this exception's id; any other string throws MARSHAL before
		/// any field is read.
		/// </summary>
		public static dts_information_abuse read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			if (!(id().Equals(in_Renamed.read_string())))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
			
			// The parameterless constructor is used so the fields can be filled one by one in wire
			// order.
			dts_information_abuse _ex = new dts_information_abuse();
			_ex.errNum = err_numHelper.read(in_Renamed);
			_ex.severity = severity_TYPEHelper.read(in_Renamed);
			_ex.reason = in_Renamed.read_wstring();
			
			return _ex;
		} // read
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			// Built on the first call and kept in the static field; later calls return the same
			// TypeCode.
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				// Three members, in the same order and with the same types as the layout in read
				// and write.
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[3];
				
				_members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[0].name = "errNum";
				_members[0].type = err_numHelper.type();
				
				_members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[1].name = "severity";
				_members[1].type = severity_TYPEHelper.type();
				
				_members[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[2].name = "reason";
				// The wide-string TypeCode matches the write_wstring and read_wstring used for
				// reason.
				_members[2].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
				
				typeCode_ = orb.create_exception_tc(id(), "dts_information_abuse", _members);
			}
			return typeCode_;
		} // type
		
		/// <summary>
		/// Emits id, errNum, severity, reason; any change here must be mirrored in read and in the
		/// member list of type().
		/// </summary>
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, dts_information_abuse val)
		{
			out_Renamed.write_string(id());
			err_numHelper.write(out_Renamed, val.errNum);
			severity_TYPEHelper.write(out_Renamed, val.severity);
			out_Renamed.write_wstring(val.reason);
		} // write
	} // class dts_information_abuseHelper
	
	/// <summary>   dts_information_abuseHolder
	/// </summary>
	class dts_information_abuseHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
		{
			/// <summary>
			/// The value that _read fills and _write sends, for use as an out or inout parameter.
			/// </summary>
			public dts_information_abuse value_Renamed;
			
			public dts_information_abuseHolder()
			{
			}
			
			public dts_information_abuseHolder(dts_information_abuse initial)
			{
				value_Renamed = initial;
			}
			
			/// <summary>
			/// Replaces the held value with one decoded by the helper, including its id check.
			/// </summary>
			public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
			{
				value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Dts.DTSInformationPackage.dts_information_abuseHelper.read(in_Renamed);
			}
			
			public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
			{
				return BusinessObjects.Enterprise.OcaFramework.Oca.Dts.DTSInformationPackage.dts_information_abuseHelper.type();
			}
			
			public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
			{
				BusinessObjects.Enterprise.OcaFramework.Oca.Dts.DTSInformationPackage.dts_information_abuseHelper.write(out_Renamed, value_Renamed);
			}
		}
}
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Dts.DTSRequestPackage
{
	using severity_TYPEHelper = BusinessObjects.Enterprise.OcaFramework.Oca.severity_TYPEHelper;
	/// <summary> The dts_request_abuse class.
	/// </summary>
	class dts_request_abuse : BusinessObjects.ThirdParty.OMG.CORBA.UserException
	{
		/// <summary>
		/// Same three fields and wire layout as dts_information_abuse, under its own repository id.
		/// </summary>
		public short errNum;
		/// <summary> severity field access</summary>
		public severity severity;
		/// <summary> string field access</summary>
		public System.String reason;
		
		// constructors
		public dts_request_abuse():base(dts_request_abuseHelper.id())
		{
		} // ctor
		
		/// <summary>
		/// The extra text goes only into the base message after the id; it is not marshalled.
		/// </summary>
		public dts_request_abuse(System.String _reason, short errNum, severity severity, System.String reason):base(dts_request_abuseHelper.id() + " " + _reason)
		{
			this.errNum = errNum;
			this.severity = severity;
			this.reason = reason;
		} // ctor
		
		public dts_request_abuse(short errNum, severity severity, System.String reason):base(dts_request_abuseHelper.id())
		{
			this.errNum = errNum;
			this.severity = severity;
			this.reason = reason;
		} // ctor
	} // class DTSRequestPackage.dts_request_abuse
	
	/// <summary>   dts_request_abuseHelper
	/// </summary>
	class dts_request_abuseHelper
	{
		// exception TypeCode
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		/// <summary>
		/// Rejects an Any whose TypeCode differs from type() with BAD_OPERATION.
		/// </summary>
		public static dts_request_abuse extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		} // extract
		/// <summary>
		/// The id the DoRequest stub compares against to pick this exception.
		/// </summary>
		public static System.String id()
		{
			return "IDL:img.dalvetiasoftware.com/OCA/OCAsa/DTSRequest/dts_request_abuse:1.0";
		} // id
		
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, dts_request_abuse val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		} // insert
		
		/// <summary>
		/// Id check first, then errNum, severity and the wide-string reason, in write order.
		/// </summary>
		public static dts_request_abuse read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			if (!(id().Equals(in_Renamed.read_string())))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
			
			dts_request_abuse _ex = new dts_request_abuse();
			_ex.errNum = err_numHelper.read(in_Renamed);
			_ex.severity = severity_TYPEHelper.read(in_Renamed);
			_ex.reason = in_Renamed.read_wstring();
			
			return _ex;
		} // read
		
		/// <summary>
		/// Lazily built once; the member order mirrors the wire order in read and write.
		/// </summary>
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[3];
				
				_members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[0].name = "errNum";
				_members[0].type = err_numHelper.type();
				
				_members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[1].name = "severity";
				_members[1].type = severity_TYPEHelper.type();
				
				_members[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[2].name = "reason";
				_members[2].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
				
				typeCode_ = orb.create_exception_tc(id(), "dts_request_abuse", _members);
			}
			return typeCode_;
		} // type
		
		/// <summary>
		/// Field order must stay in step with read, or the receiver throws MARSHAL or misreads
		/// fields.
		/// </summary>
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, dts_request_abuse val)
		{
			out_Renamed.write_string(id());
			err_numHelper.write(out_Renamed, val.errNum);
			severity_TYPEHelper.write(out_Renamed, val.severity);
			out_Renamed.write_wstring(val.reason);
		} // write
	} // class dts_request_abuseHelper
	
	/// <summary>   dts_request_abuseHolder
	/// </summary>
	class dts_request_abuseHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
		{
			/// <summary>
			/// The held exception that _read and _write pass through the helper.
			/// </summary>
			public dts_request_abuse value_Renamed;
			
			public dts_request_abuseHolder()
			{
			}
			
			public dts_request_abuseHolder(dts_request_abuse initial)
			{
				value_Renamed = initial;
			}
			
			public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
			{
				value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Dts.DTSRequestPackage.dts_request_abuseHelper.read(in_Renamed);
			}
			
			public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
			{
				return BusinessObjects.Enterprise.OcaFramework.Oca.Dts.DTSRequestPackage.dts_request_abuseHelper.type();
			}
			
			public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
			{
				BusinessObjects.Enterprise.OcaFramework.Oca.Dts.DTSRequestPackage.dts_request_abuseHelper.write(out_Renamed, value_Renamed);
			}
		}
}
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	/// <summary> The S_OK fields.
	/// </summary>
	struct S_OK_Fields
	{
		/// <summary>
		/// Success status value, 0.
		/// </summary>
		public static readonly int S_OK = 0;
	}
}
