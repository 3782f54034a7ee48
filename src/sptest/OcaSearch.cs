/*
 * Client-side CORBA support for an interface whose single operation sends one wide string and
 * returns another. The helper moves ISearch references in and out of Anys and streams and narrows
 * plain object references. When an object is not already an ISearch, the helper wraps its delegate
 * in a new stub. The holder carries one reference through the helper for out and inout parameters.
 * The stub either marshals the call and reads back the result, or calls a colocated servant
 * directly, and it repeats the call only on remarshal or a missing servant.
 */
using System;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.OCAsearch
{
	/// <summary> The ISearch class acts as a factory for the class ISearch
	/// and also contains information about  the class ISearch
	/// </summary>
	public sealed class ISearchHelper
	{
		/// <summary>
		/// Interface TypeCode, created on the first call to type() and then reused.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, ISearch val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			ISearchHelper.write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), ISearchHelper.type());
		} // insert
		
		/// <summary>
		/// Only an Any whose TypeCode is equivalent to this interface's is accepted; anything else
		/// throws BAD_OPERATION.
		/// </summary>
		public static ISearch extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			if (!any.type().equivalent(ISearchHelper.type()))
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return ISearchHelper.read(any.create_input_stream());
		} // extract
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				
				typeCode_ = orb.create_interface_tc(ISearchHelper.id(), "ISearch");
			}
			return typeCode_;
		} // type
		
		public static System.String id()
		{
			return "IDL:OCA/OCAsearch/ISearch:1.0";
		} // id
		
		/// <summary>
		/// A null reference yields null, an object that already implements ISearch is returned as
		/// is, and otherwise a new stub shares the delegate without asking the remote object for
		/// its type.
		/// </summary>
		public static ISearch read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();
			BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl dup;
			_ISearchStub stub;

			if (obj == null)
				return null;
			
			try
			{
				// A failed cast throws InvalidCastException, which is swallowed so control falls
				// through to wrapping.
				return (ISearch) obj;
			}
			catch (System.InvalidCastException)
			{
			}
			dup = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) obj;
			stub = new _ISearchStub();
			// Sharing the delegate makes the new stub talk to the same object as obj.
			stub._set_delegate(dup._get_delegate());
			return stub;
		} // read
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, ISearch val)
		{
			out_Renamed.write_Object(val);
		} // write
		
		/// <summary>
		/// Unlike read, this asks _is_a before wrapping and throws BAD_PARAM when the object does
		/// not support this id.
		/// </summary>
		public static ISearch narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl dup;
			_ISearchStub stub;

			if (val == null)
				return null;
			
			try
			{
				return (ISearch) val;
			}
			catch (System.InvalidCastException)
			{
			}
			if (val._is_a(id()))
			{
				stub = new _ISearchStub();
				dup = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) val;
				stub._set_delegate(dup._get_delegate());
				return stub;
			}
			throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
		} // narrow
	}
	
	/// <summary> Holder. *</summary>
	public sealed class ISearchHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		/// <summary>
		/// The reference that _read fills and _write sends through ISearchHelper.
		/// </summary>
		public ISearch value_Renamed;
		
		public ISearchHolder()
		{
		}
		
		public ISearchHolder(ISearch initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = ISearchHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			ISearchHelper.write(out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return ISearchHelper.type();
		}
	}
	
	/// <summary> The ISearch interface.
	/// </summary>
	public interface ISearch:ISearchOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	public interface ISearchOperations
	{
		/// <summary> pleaseDoIt operation *</summary>
		System.String pleaseDoIt(System.String _ob_a0);
	}
	
	/// <summary>   ISearch stub *</summary>
	class _ISearchStub:BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, ISearch
	{
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		private static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:OCA/OCAsearch/ISearch:1.0"};
		public static readonly System.Type _ob_opsClass = typeof(ISearchOperations);
		
		/// <summary>Constructor *</summary>
		public _ISearchStub()
		{
		}
		
		/// <summary> pleaseDoIt operation.</summary>
		public virtual System.String pleaseDoIt(System.String _ob_a0)
		{
			// There is no break: both paths return the result, so only remarshal or a null servant
			// runs the loop again.
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						// get OutputStream
						_output = _request("pleaseDoIt", true);
						// wstring
						_output.write_wstring(_ob_a0);
						// invoke
						_input = _invoke(_output);
						// read return param
						System.String _ob_rv;
						// The result is read before the finally block releases the reply stream.
						_ob_rv = _input.read_wstring();
						return _ob_rv;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _ob_userExName = _ex.Id;
						_input = _ex.InputStream;
						// The only declared user exception is oca_abuse, which is rethrown typed;
						// any other id becomes UNKNOWN.
						if (_ob_userExName.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
						{
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_input);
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
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("pleaseDoIt", _ob_opsClass);
					// A null servant restarts the loop, where _is_local is checked afresh.
					if (_so == null)
						continue;
					ISearchOperations _self = (ISearchOperations) _so.servant;
					try
					{
						// Returning from inside try still runs _servant_postinvoke before the
						// caller gets the string.
						return _self.pleaseDoIt(_ob_a0);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
			}
		}
	}
}
