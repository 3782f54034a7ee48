/*
 * Declarations for the CORBA interfaces Pinger, PingerEx, Components and OSCAFactory, along with
 * the helpers that marshal them. Helper classes turn values into stream data and back, and holder
 * classes pass a value through the Streamable interface by calling those helpers. Stub classes
 * forward each interface operation to a remote object over a request/reply stream, or to a servant
 * in the same process when one is found. A helper's type code is built by its first type() call,
 * kept in a static field and reused after that. insert and extract depend on that type code to tag
 * an Any and to check it.
 */
using System;
using System.Web;
using System.CodeDom.Compiler;
using BusinessObjects.ThirdParty;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Helper;
using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;

#region IDL2CS generated code
namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary>
	/// Static marshalling functions for Pinger object references, with the repository id returned
	/// by id() as its identity.
	/// </summary>
	internal class PingerHelper
	{
		/// <summary>
		/// Starts as null. The first type() call fills it, and later calls return the same
		/// instance.
		/// </summary>
		private static TypeCode typeCode_;
		
		/// <summary>
		/// Writes the reference into a fresh output stream from the Any, then reads that data back
		/// into the Any under the Pinger type code, so the Any holds the value and its type
		/// together.
		/// </summary>
		public static void insert(Any any, Pinger val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		/// <summary>
		/// Succeeds only when the Any's type code is equivalent to Pinger's; any other content
		/// raises BAD_OPERATION and nothing is read.
		/// </summary>
		public static Pinger extract(Any any)
		{
			Pinger result;
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BAD_OPERATION();
			}
			return result;
		}
		
		/// <summary>
		/// Builds an interface type code from id() and the name "Pinger" through ORB.init(). Once
		/// created it is never rebuilt.
		/// </summary>
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				typeCode_ = orb.create_interface_tc(id(), "Pinger");
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:Pinger:1.0";
		}
		
		/// <summary>
		/// A null reference on the stream comes back as null. An object that already implements
		/// Pinger is returned as it is; any other object is wrapped in a stub.
		/// </summary>
		public static Pinger read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();
			if (obj == null)
				return null;
			try
			{
				return (Pinger) obj;
			}
			catch (System.InvalidCastException)
			{
			}		
			// Reached only when the cast failed. The object is cast to ObjectImpl, and the new
			// stub takes over its delegate, so calls go to the same target through Pinger's
			// operations.
			BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) obj;
			_PingerStub stub = new _PingerStub();
			stub._set_delegate(impl._get_delegate());
			return stub;
		}
		
		/// <summary>
		/// The reference is written as a plain object reference; the stream carries no
		/// Pinger-specific framing.
		/// </summary>
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, Pinger val)
		{
			out_Renamed.write_Object(val);
		}
		
		/// <summary>
		/// Returns null for null input. If val can be cast to Pinger it is returned unchanged, so
		/// no new stub is created.
		/// </summary>
		public static Pinger narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			if (val != null)
			{
				try
				{
					return (Pinger) val;
				}
				catch (System.InvalidCastException)
				{
				}
				// The object is asked whether it supports the Pinger repository id. If so, a stub
				// sharing its delegate is returned in its place.
				if (val._is_a(id()))
				{
					_PingerStub stub = new _PingerStub();
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) val;
					stub._set_delegate(impl._get_delegate());
					return stub;
				}
				// A non-null object that is neither a Pinger nor reports the Pinger id is rejected
				// with BAD_PARAM instead of being returned as null.
				throw new BAD_PARAM();
			}
			return null;
		}
	}

	/// <summary>
	/// Holds a Pinger in a public field so it can be read and written through the Streamable
	/// interface; each method defers to PingerHelper.
	/// </summary>
	internal class PingerHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public Pinger value_Renamed;
		
		public PingerHolder()
		{
		}
		
		public PingerHolder(Pinger initial)
		{
			value_Renamed = initial;
		}
		
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = PingerHelper.read(in_Renamed);
		}
		
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			PingerHelper.write(out_Renamed, value_Renamed);
		}
		
		public TypeCode _type()
		{
			return PingerHelper.type();
		}
	}

	/// <summary>
	/// Marshals a string array under the alias SeqSessionIds. On the stream it is a length followed
	/// by that many wide strings.
	/// </summary>
	internal class SeqSessionIdsHelper
	{
		private static TypeCode typeCode_;
		
		public static void insert(Any any, System.String[] val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static System.String[] extract(Any any)
		{
			System.String[] result;
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BAD_OPERATION();
			}
			return result;
		}
		
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				// The alias wraps an unbounded sequence (bound 0) of wstring elements. Alias and
				// element type codes come from the same ORB instance.
				typeCode_ = orb.create_alias_tc(id(), "SeqSessionIds", orb.create_sequence_tc(0, orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring)));
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:SeqSessionIds:1.0";
		}
		
		/// <summary>
		/// Reads the element count first and then fills the array in order. For example, a stream
		/// holding 2, "a", "b" yields a two-element array {"a", "b"}, and a count of 0 yields an
		/// empty array.
		/// </summary>
		public static System.String[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			System.String[] result;
			int _len0 = in_Renamed.read_ulong();
			result = new System.String[_len0];
			for (int _o1 = 0; _o1 < _len0; ++_o1)
				result[_o1] = in_Renamed.read_wstring();
			return result;
		}
		
		/// <summary>
		/// val must be non-null, because its Length is written before any element. Elements are
		/// written in index order, which matches the order read expects.
		/// </summary>
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, System.String[] val)
		{
			out_Renamed.write_ulong(val.Length);
			for (int _i0 = 0; _i0 < val.Length; ++_i0)
				out_Renamed.write_wstring(val[_i0]);
		}
	}

	/// <summary>
	/// Holds a session id array for Streamable use; _read replaces the field with a new array from
	/// SeqSessionIdsHelper.read.
	/// </summary>
	internal class SeqSessionIdsHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public System.String[] value_Renamed;
		
		public SeqSessionIdsHolder()
		{
		}
		
		public SeqSessionIdsHolder(System.String[] initial)
		{
			value_Renamed = initial;
		}
		
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = SeqSessionIdsHelper.read(in_Renamed);
		}
		
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			SeqSessionIdsHelper.write(out_Renamed, value_Renamed);
		}
		
		public TypeCode _type()
		{
			return SeqSessionIdsHelper.type();
		}
	}

	/// <summary>
	/// Client-side proxy for Pinger. It sends Ping through its delegate, or calls a local servant
	/// directly when the delegate reports the object as local.
	/// </summary>
	internal class _PingerStub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, Pinger
	{
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		/// <summary>
		/// The loop repeats until one of the two paths returns or throws. Each path can send
		/// control back to the top, so one call may be attempted more than once.
		/// </summary>
		public virtual void Ping(int _ob_a0)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						// A response-expected flag of false marks Ping as a call with no reply
						// data to read, so nothing is taken from the returned input.
						_output = this._request("Ping", false);
						_output.write_long(_ob_a0);
						_input = this._invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						// A RemarshalException asks for the request to be built and sent again, so
						// the loop restarts and checks locality anew.
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						// Ping declares no user exceptions, so every application exception id
						// becomes UNKNOWN. _input is set to the exception stream first so the
						// finally block releases it.
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						// Runs on success, retry and exception alike, handing back whatever reply
						// stream was received, including null.
						this._releaseReply(_input);
					}
				}
				// Local path: asks the delegate for a servant that must be of type
				// PingerOperations.
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("Ping", _ob_opsClass);
				// A null result means no local servant could be used for this attempt. The loop
				// starts over, which can take the remote path instead.
				if (_so == null)
					continue;
				PingerOperations _localServant = (PingerOperations) _so.servant;
				try
				{
					_localServant.Ping(_ob_a0);
					return ;
				}
				finally
				{
					// Must pair with every non-null preinvoke result, even when the servant
					// throws, so it sits in finally.
					_servant_postinvoke(_so);
				}
			} /* end while */
		}

		/// <summary>
		/// Repository ids this stub reports through _ids(); here just the Pinger id.
		/// </summary>
		private static readonly string[] _ob_ids_ = new string[]{"IDL:Pinger:1.0"};
		/// <summary>
		/// Type passed to _servant_preinvoke so that a local servant is only handed over if it
		/// implements PingerOperations.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(PingerOperations);

		public _PingerStub()
		{
		}
	}

	/// <summary>
	/// Proxy for PingerEx, offering PingEx plus the inherited Ping. Both use the same retry and
	/// local-servant pattern as _PingerStub.
	/// </summary>
	internal class _PingerExStub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, PingerEx
	{
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		/// <summary>
		/// Sends the session id array with SeqSessionIdsHelper.write, so the argument must not be
		/// null. Like Ping, it is sent with no reply expected.
		/// </summary>
		public virtual void PingEx(System.String[] _ob_a0)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("PingEx", false);
						SeqSessionIdsHelper.write(_output, _ob_a0);
						_input = this._invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("PingEx", _ob_opsClass);
				if (_so == null)
					continue;
				PingerExOperations _localServant = (PingerExOperations) _so.servant;
				try
				{
					_localServant.PingEx(_ob_a0);
					return ;
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			} /* end while */
		}

		/// <summary>
		/// Same steps as _PingerStub.Ping, but a local servant is looked up against
		/// PingerExOperations, since this stub's _ob_opsClass is that type.
		/// </summary>
		public virtual void Ping(int _ob_a0)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("Ping", false);
						_output.write_long(_ob_a0);
						_input = this._invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("Ping", _ob_opsClass);
				if (_so == null)
					continue;
				// The local servant is used through PingerExOperations, which includes Ping, so
				// one servant answers both operations.
				PingerExOperations _localServant = (PingerExOperations) _so.servant;
				try
				{
					_localServant.Ping(_ob_a0);
					return ;
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			} /* end while */
		}

		/// <summary>
		/// Lists the PingerEx id first and the Pinger id second, so the stub reports both
		/// interfaces.
		/// </summary>
		private static readonly string[] _ob_ids_ = new string[]{"IDL:PingerEx:3.0", "IDL:Pinger:1.0"};
		public static readonly System.Type _ob_opsClass = typeof(PingerExOperations);

		public _PingerExStub()
		{
		}
	}

	/// <summary>
	/// Proxy for Components, whose operations all expect a reply and can raise the oca_abuse user
	/// exception.
	/// </summary>
	internal class _ComponentsStub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, Components
	{
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		public virtual nameValuePair[] GetAll()
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						// true means the caller waits for the reply, which carries GetAll's result
						// sequence.
						_output = this._request("GetAll", true);
						_input = this._invoke(_output);
						// The reply is decoded inside the try, so the finally block releases the
						// stream only after SeqNVPairHelper.read has consumed it.
						return BusinessObjects.Enterprise.OcaFramework.Oca.SeqNVPairHelper.read(_input);
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						// Only the oca_abuse id is turned back into its typed exception, read from
						// the reply stream; every other id is reported as UNKNOWN.
						if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("GetAll", _ob_opsClass);
				if (_so == null)
					continue;
				ComponentsOperations _localServant = (ComponentsOperations) _so.servant;
				try
				{
					// The local path returns the servant's array directly, with no marshalling
					// step.
					return _localServant.GetAll();
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			} /* end while */
		}
		
		/// <summary>
		/// Marshals a single pair with nameValuePair_TYPEHelper. Apart from the operation name and
		/// argument encoding, it follows the same steps as GetAll.
		/// </summary>
		public virtual void Add(nameValuePair _ob_a0)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("Add", true);
						BusinessObjects.Enterprise.OcaFramework.Oca.nameValuePair_TYPEHelper.write(_output, _ob_a0);
						_input = this._invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("Add", _ob_opsClass);
				if (_so == null)
					continue;
				ComponentsOperations _localServant = (ComponentsOperations) _so.servant;
				try
				{
					_localServant.Add(_ob_a0);
					return ;
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			} /* end while */
		}
		
		/// <summary>
		/// The name is sent as a wide string. Like Add, this operation returns no result but still
		/// waits for a reply.
		/// </summary>
		public virtual void Delete(System.String _ob_a0)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("Delete", true);
						_output.write_wstring(_ob_a0);
						_input = this._invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("Delete", _ob_opsClass);
				if (_so == null)
					continue;
				ComponentsOperations _localServant = (ComponentsOperations) _so.servant;
				try
				{
					_localServant.Delete(_ob_a0);
					return ;
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			} /* end while */
		}
		
		/// <summary>
		/// Batch form of Add: the whole pair array goes out in one request through SeqNVPairHelper.
		/// </summary>
		public virtual void Adds(nameValuePair[] _ob_a0)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("Adds", true);
						BusinessObjects.Enterprise.OcaFramework.Oca.SeqNVPairHelper.write(_output, _ob_a0);
						_input = this._invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("Adds", _ob_opsClass);
				if (_so == null)
					continue;
				ComponentsOperations _localServant = (ComponentsOperations) _so.servant;
				try
				{
					_localServant.Adds(_ob_a0);
					return ;
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			} /* end while */
		}
		
		/// <summary>
		/// Batch form of Delete. The names are encoded with SeqNamesHelper, not
		/// SeqSessionIdsHelper, even though both carry string arrays.
		/// </summary>
		public virtual void Deletes(System.String[] _ob_a0)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("Deletes", true);
						BusinessObjects.Enterprise.OcaFramework.Oca.SeqNamesHelper.write(_output, _ob_a0);
						_input = this._invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("Deletes", _ob_opsClass);
				if (_so == null)
					continue;
				ComponentsOperations _localServant = (ComponentsOperations) _so.servant;
				try
				{
					_localServant.Deletes(_ob_a0);
					return ;
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			} /* end while */
		}

		/// <summary>
		/// Single repository id reported by _ids() for Components stubs.
		/// </summary>
		private static readonly string[] _ob_ids_ = new string[]{"IDL:Components:1.0"};
		public static readonly System.Type _ob_opsClass = typeof(ComponentsOperations);

		public _ComponentsStub()
		{
		}
	}
}

namespace BusinessObjects.Enterprise.OcaFramework.ImplServ
{
	/// <summary>
	/// Static Int16 values tied to OSCAFactory. They are readonly fields, not constants, so each is
	/// computed by SupportClassEBUS.Identity when the type is initialized.
	/// </summary>
	internal struct OSCAFactory_Fields
	{
		/// <summary>
		/// The long result is narrowed to Int16 by an explicit cast.
		/// </summary>
		public static readonly System.Int16 interface_num = (System.Int16) SupportClassEBUS.Identity(4L);
		public static readonly System.Int16 ERR_UNDEFINED = (System.Int16) SupportClassEBUS.Identity(1024L);
		public static readonly System.Int16 ERR_SERVICE_NOT_IMPL = (System.Int16) SupportClassEBUS.Identity(1025L);
		public static readonly System.Int16 ERR_TOO_MANY_PROCS = (System.Int16) SupportClassEBUS.Identity(1026L);
		public static readonly System.Int16 ERR_SERVICE_DISABLED = (System.Int16) SupportClassEBUS.Identity(1027L);
	}

	/// <summary>
	/// Marshalling functions for OSCAFactory references. Same pattern as PingerHelper, with the ORB
	/// taken from ORBHelper.init().
	/// </summary>
	internal class OSCAFactoryHelper
	{
		private static TypeCode typeCode_;
		
		public static void insert(Any any, OSCAFactory val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		/// <summary>
		/// Returns straight from the branch. An Any of any other type raises BAD_OPERATION.
		/// </summary>
		public static OSCAFactory extract(Any any)
		{
			if (any.type().equivalent(type()))
			{
				return read(any.create_input_stream());
			}
			throw new BAD_OPERATION();
		}
		
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				// The ORB comes from ORBHelper.init() rather than ORB.init(), so the type code is
				// built by whatever ORB that helper supplies.
				ORB orb = ORBHelper.init();
				typeCode_ = orb.create_interface_tc(id(), "OSCAFactory");
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:img.galteto.com/ImplServ/OSCAFactory:3.1";
		}
		
		/// <summary>
		/// Null reads as null. A non-OSCAFactory object is wrapped in an _OSCAFactoryStub inside
		/// the catch block, which needs the object to be an ObjectImpl.
		/// </summary>
		public static OSCAFactory read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();
			if (obj == null)
				return null;
			try
			{
				return (OSCAFactory) obj;
			}
			catch (System.InvalidCastException)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) obj;

				_OSCAFactoryStub stub = new _OSCAFactoryStub();
				stub._set_delegate(impl._get_delegate());
				return stub;
			}
		}
		
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, OSCAFactory val)
		{
			out_Renamed.write_Object(val);
		}
		
		public static OSCAFactory narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			if (val != null)
			{
				try
				{
					// The is test comes before the cast, so a non-matching object skips the cast
					// and falls through to the _is_a check.
					if (val is OSCAFactory)
						return (OSCAFactory) val;
				}
				catch (System.InvalidCastException)
				{
				}
				if (val._is_a(id()))
				{
					_OSCAFactoryStub stub = new _OSCAFactoryStub();
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) val;
					stub._set_delegate(impl._get_delegate());
					return stub;
				}
				// Non-null objects that fail both checks are rejected with BAD_PARAM.
				throw new BAD_PARAM();
			}
			return null;
		}
	}

	/// <summary>
	/// Holds an OSCAFactory reference for Streamable use, reading and writing it through
	/// OSCAFactoryHelper and reporting its type code.
	/// </summary>
	internal class OSCAFactoryHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public OSCAFactory value_Renamed;
		
		public OSCAFactoryHolder()
		{
		}
		
		public OSCAFactoryHolder(OSCAFactory initial)
		{
			value_Renamed = initial;
		}
		
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = OSCAFactoryHelper.read(in_Renamed);
		}
		
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			OSCAFactoryHelper.write(out_Renamed, value_Renamed);
		}
		
		public TypeCode _type()
		{
			return OSCAFactoryHelper.type();
		}
	}
}
#endregion
