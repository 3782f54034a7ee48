/*
 * Client-side stub for the plugin listener interface, exposing push, complete and free. Each call
 * first checks _is_local. A remote target gets a request marshalled, sent and its reply released.
 * A colocated target has the servant fetched, called directly and released. A RemarshalException
 * or a null servant sends control back around the while loop to try again.
 */
using System;

using BusinessObjects.ThirdParty;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage;
using BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics;
using OCADistribution = BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using OCADiagnostics = BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics;
using Helper = BusinessObjects.Enterprise.OcaFramework.Helper;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Distribution
{
	
internal class _PluginListenerStub:ObjectImpl, PluginListener
{
	#region PluginListenerOperations Members
	
	
	/// <summary>
	/// The single repository id this stub reports through _ids(). It names interface version 3.0.
	/// </summary>
	private static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:OCA/OCAd/PluginListener:3.0"};
	
	public override System.String[] _ids()
	{
		return _ob_ids_;
	}
	
	/// <summary>
	/// Passed to _servant_preinvoke so a colocated servant can be fetched as the operations
	/// interface and cast below.
	/// </summary>
	public static readonly System.Type _ob_opsClass = typeof(PluginListenerOperations);
	
	public virtual void push(byte[] a0)
	{
		// The loop exits only through return, break or an exception. Retried attempts rebuild the
		// request from scratch.
		while(true)
		{
			if (!(_is_local()))
			{
				OutputStream _output = null;
				InputStream _input = null;
				try
				{
					// The true argument asks for a reply, so _invoke waits for the call to
					// complete even though push returns nothing.
					_output = _request("push", true);
					// The byte array goes out as an octet sequence through SeqOctetHelper.
					SeqOctetHelper.write(_output, a0);
					_input = _invoke(_output);
					return ;
				}
				catch (RemarshalException)
				{
					// in ... rinse.. repeat...
					continue;
				}
				catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
				{
					System.String _id = _ex.Id;
					// Keeping the exception's reply stream lets the finally block release it.
					// Since push declares no user exceptions, any such reply is reported as
					// UNKNOWN carrying the exception id.
					_input = _ex.InputStream;
					throw new UNKNOWN("Unexpected User Exception: " + _id);
				}
				finally
				{
					// Runs on every remote attempt, including retries and failures, so each reply
					// stream is handed back. _input stays null if the request failed before a
					// reply arrived.
					_releaseReply(_input);
				}
			}
			else
			{
				// A null result means the colocated servant could not be obtained this time, and
				// the loop goes around again.
				ServantObject so = _servant_preinvoke("push", _ob_opsClass);
				if (so == null)
				{
					// in ... rinse.. repeat...
					continue;
				}
				PluginListenerOperations __opsObj = (PluginListenerOperations) so.servant;
				try
				{
					__opsObj.push(a0);
				}
				finally
				{
					// Pairs with the preinvoke above and runs even if the servant throws, whose
					// exception then propagates unchanged.
					_servant_postinvoke(so);
				}
				break;
			}
		}
	}

	public virtual void complete(int a0)
	{
		while(true)
		{
			if (!(_is_local()))
			{
				OutputStream _output = null;
				InputStream _input = null;
				try
				{
					_output = _request("complete", true);
					// The int argument is marshalled as a CORBA long, a 32-bit value.
					_output.write_long(a0);
					_input = _invoke(_output);
					return ;
				}
				catch (RemarshalException)
				{
					// in ... rinse.. repeat...
					continue;
				}
				catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
				{
					System.String _id = _ex.Id;
					_input = _ex.InputStream;
					throw new UNKNOWN("Unexpected User Exception: " + _id);
				}
				finally
				{
					_releaseReply(_input);
				}
			}
			else
			{
				ServantObject so = _servant_preinvoke("complete", _ob_opsClass);
				if (so == null)
				{
					// in ... rinse.. repeat...
					continue;
				}
				PluginListenerOperations __opsObj = (PluginListenerOperations) so.servant;
				try
				{
					// The local path calls the servant with the same int, without any marshalling.
					__opsObj.complete(a0);
				}
				finally
				{
					_servant_postinvoke(so);
				}
				break;
			}
		}
	}

	public virtual void free()
	{
		while(true)
		{
			if (!(_is_local()))
			{
				OutputStream _output = null;
				InputStream _input = null;
				try
				{
					// free takes no arguments, so the request is sent with nothing written after
					// its header.
					_output = _request("free", true);
					_input = _invoke(_output);
					return ;
				}
				catch (RemarshalException)
				{
					// in ... rinse.. repeat...
					continue;
				}
				catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
				{
					System.String _id = _ex.Id;
					_input = _ex.InputStream;
					throw new UNKNOWN("Unexpected User Exception: " + _id);
				}
				finally
				{
					_releaseReply(_input);
				}
			}
			else
			{
				ServantObject so = _servant_preinvoke("free", _ob_opsClass);
				if (so == null)
				{
					// in ... rinse.. repeat...
					continue;
				}
				PluginListenerOperations __opsObj = (PluginListenerOperations) so.servant;
				try
				{
					// After the servant returns, control reaches the postinvoke and then the break
					// below, which ends the loop.
					__opsObj.free();
				}
				finally
				{
					_servant_postinvoke(so);
				}
				break;
			}
		}
	}

	
	#endregion
} // class _PluginListenerStub
}
